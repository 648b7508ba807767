/*
 * Shows a model multiple-items criterion over entities as a global row whose candidates are
 * filterable view models rather than entities. Each candidate is tested by unwrapping its Entity
 * and passing it to the model criterion's predicate. Picking another set operation swaps the
 * filter's criterion for the model's alternative, and removing the row clears the filter term.
 */
using System;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;

namespace RENVETIX.ElsaTia.UI.Filters.Global
{
    public class GlobalViewModellMultipleItemsCriterion<TEntity> : MultipleItemsCriterionViewModel<ProjectLibraryObject, IFilterableViewModel>
        where TEntity : Entity
    {
        protected readonly MultipleItemsCriterion<TEntity> Criterion;

        public override bool IsGlobal => true;

        public GlobalViewModellMultipleItemsCriterion(MultipleItemsCriterion<TEntity> criterion, EntityType resultType, UiString unionHeading, UiString intersectionHeading)
        {
            Contract.RequiresNotNull(criterion, nameof(criterion));

            CanEnableOrDisable = true;

            ResultEntityType = resultType;

            FilterSetOperation = criterion.FilterSetOperation;

            DisplayMember = $"{nameof(Entity.Name)}";

            // A heading the model leaves as UiString.Null falls back to the one passed in; a
            // heading set on the model wins.
            UnionHeading = criterion.UnionHeading == UiString.Null ? unionHeading : criterion.UnionHeading;
            IntersectionHeading = criterion.IntersectionHeading == UiString.Null ? intersectionHeading : criterion.IntersectionHeading;
            Items = criterion.Items;
            HasFilterOptions = criterion.HasFilterOptions;

            Criterion = criterion;
        }

        protected override void Remove_Execute()
        {
            Criterion?.Filter?.ClearFilterTerm();
        }

        /// <summary>
        /// A null model predicate yields null. Otherwise the group argument is ignored, so a
        /// candidate passes exactly when its Entity satisfies the model predicate.
        /// </summary>
        protected override Func<IFilterableViewModel, ProjectLibraryObject, bool> GetCandidatePredicate()
        {
            var predicate = Criterion.GetPredicate();
            if (predicate is null) return null;

            return (candidate, group) => predicate(candidate.Entity);
        }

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

        /// <summary>
        /// Matches TEntity and its subtypes: a type derived from TEntity counts, a base type does
        /// not.
        /// </summary>
        public override bool AffectsType(Type type)
        {
            return typeof(TEntity).IsAssignableFrom(type);
        }
    }
}
