/*
 * Invertable criterion keeping entities whose creation or modification timestamp falls on or after
 * the first day of the current week. That first day comes from the FirstDayOfWeek extension,
 * applied to the local time at which the predicate is built.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsEntityCreatedOrModifiedThisWeekCriterion : InvertableSimpleCriterionViewModel<Entity>
    {
        #region Constructors

        public IsEntityCreatedOrModifiedThisWeekCriterion()
        { }

        public IsEntityCreatedOrModifiedThisWeekCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsEntityCreatedOrModifiedThisWeekCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<Entity> GetItemPredicate()
        {
            // The week start is computed once per call, not once per entity. A predicate kept
            // across a week boundary keeps comparing against the earlier week.
            DateTime firstDay = DateTime.Now.FirstDayOfWeek();
            return new Predicate<Entity>(entity =>
            {
                // The timestamp's time of day is dropped before comparing, so only its calendar
                // date counts.
                return entity.CreationOrModificationTimestamp.Date >= firstDay;
            });
        }

        #endregion Methods
    }
}
