/*
 * Invertable criterion over tag view models that keeps abstract tags. IsAbstract decides for the
 * unwrapped Tag. Only Regular or Comfort tags qualify, and they must also have no query elements
 * and no links in either direction. This is stricter than the link-only test used for plain tags.
 */
using System;
using System.Linq;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsTagViewModelAbstractCodeCriterion : InvertableSimpleCriterionViewModel<EntityViewModel<Tag>>
    {
        #region Constructors

        public IsTagViewModelAbstractCodeCriterion()
        { }

        public IsTagViewModelAbstractCodeCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsTagViewModelAbstractCodeCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<EntityViewModel<Tag>> GetItemPredicate()
        {
            return new Predicate<EntityViewModel<Tag>>(viewModel =>
            {
                return IsAbstract(viewModel.Model);
            });
        }

        /// <summary>
        /// Example: a Regular tag with no query elements and no links returns true. The same tag
        /// with one incoming link returns false, and so does a tag of any other EffectiveType.
        /// </summary>
        private bool IsAbstract(Tag tag)
        {
            // The type check comes first, so tags of other effective types are rejected without
            // their collections being read.
            if(tag.EffectiveType == EffectiveType.Regular || tag.EffectiveType == EffectiveType.Comfort)
            {
                if (tag.AllQueryElements.Any()) // first test if we have quotation links at all.
                    return false;
                // Then check if there are outgoing and incoming relations.
                return !tag.OutgoingLinks.Any() && !tag.IncomingLinks.Any();
            }
            // Reached for every EffectiveType other than Regular and Comfort.
            return false;
        }

        #endregion Methods
    }
}
