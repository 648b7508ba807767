/*
 * Same color-definition test as for plain tags, applied to tag view models. The predicate unwraps
 * each EntityViewModel<Tag> to its Model first. The constructors pass the normal and inverted
 * headings through to the invertable base.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class HasTagViewModelColorDefinitionCriterion : InvertableSimpleCriterionViewModel<EntityViewModel<Tag>>
    {
        #region Constructors

        public HasTagViewModelColorDefinitionCriterion()
        { }

        public HasTagViewModelColorDefinitionCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public HasTagViewModelColorDefinitionCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<EntityViewModel<Tag>> GetItemPredicate()
        {
            // A view model matches when its Tag model has a non-null ColorDefinition. The
            // definition's values play no part.
            return new Predicate<EntityViewModel<Tag>>(viewModel =>
            {
                return viewModel.Model.ColorDefinition != null;
            });
        }

        #endregion Methods
    }
}
