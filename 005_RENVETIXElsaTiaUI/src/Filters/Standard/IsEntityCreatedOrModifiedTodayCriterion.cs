/*
 * Invertable criterion keeping entities whose creation or modification timestamp falls on the
 * local current date. The date is taken once, when the predicate is built.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsEntityCreatedOrModifiedTodayCriterion : InvertableSimpleCriterionViewModel<Entity>
    {
        #region Constructors

        public IsEntityCreatedOrModifiedTodayCriterion()
        { }

        public IsEntityCreatedOrModifiedTodayCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsEntityCreatedOrModifiedTodayCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<Entity> GetItemPredicate()
        {
            // Captured once, so a predicate built on day D keeps matching D after midnight. An
            // entity stamped D 23:59 matches; one stamped D+1 00:01 does not.
            DateTime today = DateTime.Today;
            return new Predicate<Entity>(entity =>
            {
                // The timestamp is cut to its date before the equality test, so any time of day on
                // the same date counts.
                return entity.CreationOrModificationTimestamp.Date == today;
            });
        }

        #endregion Methods
    }
}
