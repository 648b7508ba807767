/*
 * Typed layer over the non-generic invertible criterion. Subclasses supply a predicate over TItem,
 * and GetPredicate wraps it so it accepts any object, rejects non-TItem objects and negates the
 * result while IsInverted is set.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters
{
    public abstract class InvertableSimpleCriterionViewModel<TItem> : InvertableSimpleCriterionViewModel
    {
        protected abstract Predicate<TItem> GetItemPredicate();

        public InvertableSimpleCriterionViewModel()
        {
        }

        public InvertableSimpleCriterionViewModel(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        {
        }

        public InvertableSimpleCriterionViewModel(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        {
        }

        protected internal override Predicate<object> GetPredicate()
        {
            var predicate = GetItemPredicate();
            if (predicate == null) return null;
            // IsInverted is captured once here, so toggling it later needs a fresh GetPredicate
            // call; the base class calls RequestRefresh on every toggle.
            var isInverted = IsInverted;
            return obj =>
            {
                // The type check comes before inversion, so non-TItem objects fail in both modes
                // instead of passing when inverted.
                if (!(obj is TItem))
                    return false;
                var value = (TItem)obj;
                if (isInverted)
                    return !predicate(value);
                return predicate(value);
            };
        }

        public override bool AffectsType(Type type)
        {
            return typeof(TItem).IsAssignableFrom(type);
        }
    }
}
