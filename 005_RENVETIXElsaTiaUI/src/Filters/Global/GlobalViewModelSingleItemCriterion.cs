/*
 * Adapts a model-level SingleItemCriterion into a global filter criterion for view models. It
 * takes the item from the criterion, and the heading too unless that is null, in which case the
 * given heading is used. A view model is tested by applying the criterion's predicate to its
 * Entity. Removing the criterion clears the term on the underlying filter.
 */
using RENVETIX.ElsaTia.Model.Core;
using System;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Filters.Global
{
    public class GlobalViewModelSingleItemCriterion<TEntity> : SingleItemCriterionViewModel<ProjectLibraryObject, IFilterableViewModel> where TEntity : Model.CoreModel.Entity
    {
        private readonly SingleItemCriterion<TEntity> Criterion;

        public GlobalViewModelSingleItemCriterion(SingleItemCriterion<TEntity> criterion, Model.CoreModel.EntityType resultType, UiString heading)
        {
            Contract.RequiresNotNull(criterion, nameof(criterion));
            CanEnableOrDisable = true;
            ResultEntityType = resultType;
            DisplayMember = "Name";
            Heading = criterion.Heading == UiString.Null ? heading : criterion.Heading;
            Item = criterion.Item;

            Criterion = criterion;
        }


        protected override Predicate<IFilterableViewModel> GetCandidatePredicate()
        {
            Predicate<object> predicate = Criterion.GetPredicate();
            // A criterion without a predicate gives a null candidate predicate.
            return predicate is null
                ? default
                : candidate => predicate(candidate.Entity);
        }

        protected override void Remove_Execute()
        {
            Criterion?.Filter?.ClearFilterTerm();
        }

        public override bool IsGlobal => true;

        public override bool AffectsType(Type type)
        {
            // True for TEntity itself and for any type assignable to it, such as a derived type.
            return typeof(TEntity).IsAssignableFrom(type);
        }
    }
}
