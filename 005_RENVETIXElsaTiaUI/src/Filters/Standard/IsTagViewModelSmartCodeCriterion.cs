/*
 * Invertable criterion over tag view models that selects by the IsSmart flag of the wrapped Tag.
 * The constructors pass the normal and inverted headings, as UiString or Span, to the base class.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsTagViewModelSmartCodeCriterion : InvertableSimpleCriterionViewModel<EntityViewModel<Tag>>
    {
        #region Constructors

        public IsTagViewModelSmartCodeCriterion()
        { }

        public IsTagViewModelSmartCodeCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsTagViewModelSmartCodeCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods
        
        protected override Predicate<EntityViewModel<Tag>> GetItemPredicate()
        {
            // Unwraps the view model to its Tag model and returns that model's IsSmart flag
            // unchanged.
            return new Predicate<EntityViewModel<Tag>>(viewModel =>
            {
                return viewModel.Model.IsSmart;
            });
        }

        #endregion Methods
    }
}
