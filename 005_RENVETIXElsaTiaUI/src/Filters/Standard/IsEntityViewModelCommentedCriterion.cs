/*
 * View-model form of the commented-entity criterion. Each IEntityViewModel candidate is reduced to
 * its Entity, and that entity's HasComments flag decides the match. The constructors forward the
 * normal and inverted headings, given as UiString or Span.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsEntityViewModelCommentedCriterion : InvertableSimpleCriterionViewModel<IEntityViewModel>
    {
        #region Constructors

        public IsEntityViewModelCommentedCriterion()
        { }

        public IsEntityViewModelCommentedCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsEntityViewModelCommentedCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<IEntityViewModel> GetItemPredicate()
        {
            // Reads HasComments through the view model's Entity property. Whether the entity has
            // comments is left entirely to that flag.
            return new Predicate<IEntityViewModel>(viewModel =>
            {
                return viewModel.Entity.HasComments;
            });
        }

        #endregion Methods
    }
}
