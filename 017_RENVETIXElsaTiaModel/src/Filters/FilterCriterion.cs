using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// The condition of a <see cref="Filter{T}"/>: a query term whose result set holds the
    /// elements that pass.
    /// </summary>
    public abstract class FilterCriterion<T> where T : ProjectLibraryObject
    {
        /// <summary>
        /// Creates a criterion for the elements that <paramref name="term"/> evaluates to.
        /// </summary>
        protected FilterCriterion(TermComponent<T> term, EntityType resultEntityType)
        {
            Contract.RequiresNotNull(term, nameof(term));

            this.Term = term;
            this.ResultEntityType = resultEntityType;
        }

        /// <summary>
        /// The query term that selects the passing elements.
        /// </summary>
        public TermComponent<T> Term { get; }

        /// <summary>
        /// The entity type of the elements this criterion filters.
        /// </summary>
        public EntityType ResultEntityType { get; }

        /// <summary>
        /// The filter that holds this criterion; set when the criterion is assigned to a filter.
        /// </summary>
        public Filter<T> Filter { get; internal set; }

        /// <summary>
        /// Returns a test that passes the elements of the term's result. The term is evaluated once,
        /// when the test is made; objects that are not <typeparamref name="T"/> never pass.
        /// </summary>
        public virtual Predicate<object> GetPredicate()
        {
            ISet<T> elements = QueryProcessor<T>.EvaluateTerm(this.Term);
            return item => item is T element && elements.Contains(element);
        }
    }
}
