/*
 * Shows a model multiple-items criterion as a global filter row. The constructors copy its
 * headings, items, set operation, result type and options into the base view model. Matching is
 * delegated to the model criterion's own predicate. Choosing a different union or intersection
 * option replaces the filter's criterion with an alternative built by the model, and removing the
 * row clears the filter term.
 */
using System;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.UI.Filters.Global
{
    public class GlobalMultipleItemsCriterion<T> : MultipleItemsCriterionViewModel<ProjectLibraryObject, T>
        where T : ProjectLibraryObject
    {
        private readonly QueryCollection<T> Elements;
        private readonly MultipleItemsCriterion<T> Criterion;

        public override bool IsGlobal => true;

        /// <summary>
        /// Same as the other constructor, but it also keeps the element collection. The observer's
        /// built-in mapping uses the single-argument form.
        /// </summary>
        public GlobalMultipleItemsCriterion(QueryCollection<T> elements, MultipleItemsCriterion<T> criterion)
        {
            Contract.RequiresNotNull(criterion, nameof(criterion));

            Elements = elements;

            CanEnableOrDisable = true;

            // Items display through their Name property, the string that nameof yields here.
            DisplayMember = $"{nameof(Entity.Name)}";

            FilterSetOperation = criterion.FilterSetOperation;

            UnionHeading = criterion.UnionHeading;
            IntersectionHeading = criterion.IntersectionHeading;
            Items = criterion.Items;
            ResultEntityType = criterion.ResultEntityType;
            HasFilterOptions = criterion.HasFilterOptions;

            Criterion = criterion;
        }

        public GlobalMultipleItemsCriterion(MultipleItemsCriterion<T> criterion)
        {
            Contract.RequiresNotNull(criterion, nameof(criterion));

            CanEnableOrDisable = true;

            DisplayMember = $"{nameof(Entity.Name)}";

            FilterSetOperation = criterion.FilterSetOperation;

            UnionHeading = criterion.UnionHeading;
            IntersectionHeading = criterion.IntersectionHeading;
            Items = criterion.Items;
            HasFilterOptions = criterion.HasFilterOptions;

            Criterion = criterion;

            ResultEntityType = criterion.ResultEntityType;
        }

        protected internal override Predicate<object> GetPredicate()
        {
            return Criterion.GetPredicate();
        }

        /// <summary>
        /// This row offers no candidate test; filtering relies on GetPredicate and the model
        /// criterion.
        /// </summary>
        protected override Func<T, ProjectLibraryObject, bool> GetCandidatePredicate()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A null newValue counts as Undefined, and picking the operation already in force does
        /// nothing. For example, with Union current and Intersection picked,
        /// CreateAlternativeAction builds the replacement and it is assigned to Filter.Criterion.
        /// The observer watches that property to rebuild the row.
        /// </summary>
        protected override void SelectedOptionChanged(DisplayOption<FilterSetOperation> oldValue, DisplayOption<FilterSetOperation> newValue)
        {
            if (Criterion is null) return;

            var newOperation = newValue?.Option ?? FilterSetOperation.Undefined;
            if (Criterion.FilterSetOperation == newOperation) return;

            if (Criterion.CreateAlternativeAction is null) return;
            if (Criterion.Filter is null) return;

            var result = Criterion.CreateAlternativeAction();
            Criterion.Filter.Criterion = result;
        }

        protected override void Remove_Execute()
        {
            Criterion?.Filter?.ClearFilterTerm();
        }
    }
}
