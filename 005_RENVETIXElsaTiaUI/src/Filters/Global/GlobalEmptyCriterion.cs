/*
 * Hidden global row for a model empty-set criterion. It matches no item, applies to T and its
 * subtypes, has no description text, and removing it asks the model filter to clear its term.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Filters;

namespace RENVETIX.ElsaTia.UI.Filters.Global
{
    public class GlobalEmptyCriterion<T> : FilterCriterionViewModel where T : ProjectLibraryObject
    {
        private readonly EmptySetCriterion<T> Criterion;

        public GlobalEmptyCriterion(EmptySetCriterion<T> criterion)
        {
            Contract.RequiresNotNull(criterion, nameof(criterion));

            IsVisible = false;
            Criterion = criterion;
        }

        public override bool IsGlobal => true;

        /// <summary>
        /// Returns false for every item, so anything this predicate is applied to is filtered out.
        /// </summary>
        protected internal override Predicate<object> GetPredicate()
        {
            return new Predicate<object>((item) => false);
        }

        protected override void Remove_Execute()
        {
            Criterion?.Filter?.ClearFilterTerm();
        }

        public override bool AffectsType(Type type)
        {
            return typeof(T).IsAssignableFrom(type);
        }

        public override string GetDescriptionText()
        {
            return null;
        }
    }
}
