using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// A criterion built from several selected items whose element sets are combined by union
    /// (any item) or intersection (all items).
    /// </summary>
    public class MultipleItemsCriterion<T> : FilterCriterion<T> where T : ProjectLibraryObject
    {
        /// <summary>
        /// Creates the criterion.
        /// </summary>
        /// <param name="term">Term combining the items' element sets.</param>
        /// <param name="items">The selected items.</param>
        /// <param name="resultEntityType">Entity type of the filtered elements.</param>
        /// <param name="filterSetOperation">How the items' sets are combined in <paramref name="term"/>.</param>
        /// <param name="unionHeading">Description when combined by union.</param>
        /// <param name="intersectionHeading">Description when combined by intersection.</param>
        /// <param name="createAlternativeAction">Builds the same criterion with the other set operation.</param>
        /// <param name="hasFilterOptions">Whether the set operation can be switched by the user.</param>
        /// <param name="isInverted">Whether the criterion passes the elements outside the term's result.</param>
        public MultipleItemsCriterion(
            TermComponent<T> term,
            IEnumerable<ProjectLibraryObject> items,
            EntityType resultEntityType,
            FilterSetOperation filterSetOperation,
            UiString unionHeading,
            UiString intersectionHeading,
            Func<FilterCriterion<T>> createAlternativeAction,
            bool hasFilterOptions,
            bool isInverted)
            : base(term, resultEntityType)
        {
            this.Items = items;
            this.FilterSetOperation = filterSetOperation;
            this.UnionHeading = unionHeading;
            this.IntersectionHeading = intersectionHeading;
            this.CreateAlternativeAction = createAlternativeAction;
            this.HasFilterOptions = hasFilterOptions;
            this.IsInverted = isInverted;
        }

        /// <summary>
        /// The selected items.
        /// </summary>
        public IEnumerable<ProjectLibraryObject> Items { get; }

        /// <summary>
        /// How the items' element sets are combined.
        /// </summary>
        public FilterSetOperation FilterSetOperation { get; }

        /// <summary>
        /// Description when combined by union.
        /// </summary>
        public UiString UnionHeading { get; }

        /// <summary>
        /// Description when combined by intersection.
        /// </summary>
        public UiString IntersectionHeading { get; }

        /// <summary>
        /// Builds the same criterion with the other set operation; null when it cannot be switched.
        /// </summary>
        public Func<FilterCriterion<T>> CreateAlternativeAction { get; }

        /// <summary>
        /// Whether the set operation can be switched by the user.
        /// </summary>
        public bool HasFilterOptions { get; }

        /// <summary>
        /// Whether the elements outside the term's result pass instead.
        /// </summary>
        public bool IsInverted { get; }

        /// <inheritdoc/>
        public override Predicate<object> GetPredicate()
        {
            Predicate<object> inTerm = base.GetPredicate();
            if (!this.IsInverted)
            {
                return inTerm;
            }
            return item => item is T && !inTerm(item);
        }
    }
}
