using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Filters
{
    /// <summary>
    /// Adapts a delegate taking an item into an invertible criterion for items of type TItem:
    /// the normal heading keeps the items the delegate accepts, the inverted one the others.
    /// </summary>
    public class GenericInvertableSimpleCriterion<TItem> : InvertableSimpleCriterionViewModel<TItem>
    {
        public Func<TItem, bool> Predicate { get; set; }

        public GenericInvertableSimpleCriterion()
        {
        }

        public GenericInvertableSimpleCriterion(UiString normalHeading, UiString invertedHeading, Func<TItem, bool> predicate)
            : base(normalHeading, invertedHeading)
        {
            Predicate = predicate;
        }

        protected override Predicate<TItem> GetItemPredicate()
        {
            var p = Predicate;
            // With no delegate set, no predicate is produced.
            if (p == null)
                return null;
            return item => p(item);
        }
    }
}
