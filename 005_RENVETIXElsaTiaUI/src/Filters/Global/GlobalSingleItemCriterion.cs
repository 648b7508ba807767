/*
 * Shows a model single-item criterion as a global filter row. The constructors copy its heading,
 * chosen item and result type, and items display by Name. Matching uses the model criterion's
 * predicate, candidate predicates are not supported, and removing the row clears the model
 * filter's term.
 */
using System;
using System.Windows.Controls;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.UI.Filters.Global
{
    public class GlobalSingleItemCriterion<T> : SingleItemCriterionViewModel<ProjectLibraryObject, T>
        where T : ProjectLibraryObject
    {
        private readonly QueryCollection<T> Elements;
        private readonly SingleItemCriterion<T> Criterion;

        public override bool IsGlobal => true;

        /// <summary>
        /// Only this form keeps the element collection. The observer's built-in mapping calls the
        /// single-argument constructor.
        /// </summary>
        public GlobalSingleItemCriterion(QueryCollection<T> elements, SingleItemCriterion<T> criterion)
        {
            Contract.RequiresNotNull(criterion, nameof(criterion));

            CanEnableOrDisable = true;

            DisplayMember = $"{nameof(Entity.Name)}";

            Elements = elements;
            Criterion = criterion;

            this.Heading = criterion.Heading;

            this.Item = criterion.Item;

            ResultEntityType = criterion.ResultEntityType;
        }

        public GlobalSingleItemCriterion(SingleItemCriterion<T> criterion)
        {
            Contract.RequiresNotNull(criterion, nameof(criterion));

            CanEnableOrDisable = true;

            DisplayMember = $"{nameof(Entity.Name)}";

            Criterion = criterion;

            this.Heading = criterion.Heading;

            this.Item = criterion.Item;

            ResultEntityType = criterion.ResultEntityType;
        }

        protected internal override Predicate<object> GetPredicate()
        {
            return Criterion.GetPredicate();
        }

        /// <summary>
        /// This row offers no candidate test; filtering relies on GetPredicate.
        /// </summary>
        protected override Predicate<T> GetCandidatePredicate()
        {
            throw new NotSupportedException();
        }

        protected override void Remove_Execute()
        {
            Criterion?.Filter?.ClearFilterTerm();
        }
    }
}
