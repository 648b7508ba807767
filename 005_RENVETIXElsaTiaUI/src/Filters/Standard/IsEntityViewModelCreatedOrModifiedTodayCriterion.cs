/*
 * Keeps entity view models whose entity's creation or modification timestamp falls on the local
 * current date. The predicate captures DateTime.Today once and compares each timestamp's date part
 * with it for equality.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsEntityViewModelCreatedOrModifiedTodayCriterion : InvertableSimpleCriterionViewModel<IEntityViewModel>
    {
        #region Constructors

        public IsEntityViewModelCreatedOrModifiedTodayCriterion()
        { }

        public IsEntityViewModelCreatedOrModifiedTodayCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsEntityViewModelCreatedOrModifiedTodayCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<IEntityViewModel> GetItemPredicate()
        {
            // A predicate built before midnight keeps testing against that earlier date. Build a
            // new one to follow the calendar.
            DateTime today = DateTime.Today;
            return new Predicate<IEntityViewModel>(viewModel =>
            {
                // Example: with today captured as D, a timestamp of D 08:15 matches, while one of
                // D-1 23:59 does not.
                return viewModel.Entity.CreationOrModificationTimestamp.Date == today;
            });
        }

        #endregion Methods
    }
}
