/*
 * Filters entity view models by one chosen User. GetCandidatePredicate takes the selected Item and
 * returns a predicate that compares the Author of each view model's Entity with it. If no user is
 * selected, no predicate is produced at all.
 */
using System;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsEntityViewModelCreatedOrModifiedByUserCriterion : InvertableSingleItemCriterionViewModel<User, IEntityViewModel>
    {
        #region Constructors

        public IsEntityViewModelCreatedOrModifiedByUserCriterion()
        { }

        public IsEntityViewModelCreatedOrModifiedByUserCriterion(UiString normailHeading, UiString invertedHeading)
            : base(normailHeading, invertedHeading)
        { }

        public IsEntityViewModelCreatedOrModifiedByUserCriterion(UiString normailHeading, UiString invertedHeading,
                                                                 User item)
            : base(normailHeading, invertedHeading, item)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<IEntityViewModel> GetCandidatePredicate()
        {
            // The user is copied into a local variable so that the closure keeps the selection
            // current when the predicate was built, unaffected by later changes to Item.
            User user = Item;
            if (user == null)
            {
                // Null here means there is no user-based test. An empty user selection does not
                // become a predicate that rejects everything.
                return null;
            }

            return new Predicate<IEntityViewModel>(viewModel =>
            {
                return viewModel.Entity.Author == user;
            });
        }

        #endregion Methods
    }
}
