/*
 * Invertable criterion over tag view models that keeps free tags. IsFreeTag decides for the
 * unwrapped Tag model from its EffectiveType and its query elements. The constructors forward the
 * normal and inverted headings.
 */
using System;
using System.Linq;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsTagViewModelFreeCodeCriterion : InvertableSimpleCriterionViewModel<EntityViewModel<Tag>>
    {
        #region Constructors

        public IsTagViewModelFreeCodeCriterion()
        { }

        public IsTagViewModelFreeCodeCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsTagViewModelFreeCodeCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<EntityViewModel<Tag>> GetItemPredicate()
        {
            return new Predicate<EntityViewModel<Tag>>(viewModel =>
            {
                return IsFreeTag(viewModel.Model);
            });
        }

        /// <summary>
        /// Links play no part here. A Regular or Comfort tag is free whenever AllQueryElements is
        /// empty, even if it links to other tags. Any other EffectiveType is never free, and
        /// &amp;&amp; skips the query-element check for it.
        /// </summary>
        private bool IsFreeTag(Tag tag)
        {
            return (tag.EffectiveType == EffectiveType.Regular || tag.EffectiveType == EffectiveType.Comfort) &&
                    !tag.AllQueryElements.Any();
        }

        #endregion Methods
    }
}
