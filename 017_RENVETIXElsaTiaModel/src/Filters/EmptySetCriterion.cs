using System;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// A criterion that no element passes, used when a filter was set from an empty selection.
    /// </summary>
    public class EmptySetCriterion<T> : FilterCriterion<T> where T : ProjectLibraryObject
    {
        /// <summary>
        /// Creates the criterion from an (empty) term.
        /// </summary>
        public EmptySetCriterion(TermComponent<T> term, EntityType resultEntityType) : base(term, resultEntityType)
        {
        }

        /// <inheritdoc/>
        public override Predicate<object> GetPredicate()
        {
            return _ => false;
        }
    }
}
