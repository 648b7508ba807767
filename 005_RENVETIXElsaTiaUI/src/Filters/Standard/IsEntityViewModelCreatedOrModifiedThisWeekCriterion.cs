/*
 * Keeps entity view models whose entity was created or modified on or after the first day of the
 * current week. The week start is taken once from FirstDayOfWeek on the local time, and then
 * compared with the date part of each entity's timestamp.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsEntityViewModelCreatedOrModifiedThisWeekCriterion : InvertableSimpleCriterionViewModel<IEntityViewModel>
    {
        #region Constructors

        public IsEntityViewModelCreatedOrModifiedThisWeekCriterion()
        { }

        public IsEntityViewModelCreatedOrModifiedThisWeekCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsEntityViewModelCreatedOrModifiedThisWeekCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<IEntityViewModel> GetItemPredicate()
        {
            // Evaluated when the predicate is built, not per candidate. A long-lived predicate can
            // therefore still refer to an earlier week.
            DateTime firstDay = DateTime.Now.FirstDayOfWeek();
            return new Predicate<IEntityViewModel>(viewModel =>
            {
                // Only the calendar date of the timestamp is used. Any time on the first day is
                // therefore included.
                return viewModel.Entity.CreationOrModificationTimestamp.Date >= firstDay;
            });
        }

        #endregion Methods
    }
}
