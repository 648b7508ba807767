using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Cooccurrence
{
    /// <summary>
    /// Co-occurrence queries between entities, answered from the calculated analysis.
    /// </summary>
    public interface ICooccurrenceAnalysis
    {
        /// <summary>
        /// This is not a nice method, there is not garanteed to be "source" in the analysis, and it calls CachedCooccurrance, which would result that this also serves the port.
        /// That's why it's not in IAnalysis.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        bool HasCooccurring(Entity source);

        /// <summary>
        /// Returns cooccurring entities.  Does not call again for the analysis, but queries the cache.  This is how the port does it.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        IEnumerable<Entity> FindCooccurring(Entity source);

        IEnumerable<Quotation> GetCooccurrentQuotations(Entity first, Entity second);

        /// <summary>
        /// A null predicate means no additional quotation filter.
        /// </summary>
        IEnumerable<Quotation> GetQuotationsWithIdentity(Entity column, Entity row, Predicate<Quotation> filterPredicate = null);
        CooccurrenceValue CalculateQuotationIdentity(Entity rowTag, Entity columnTag, Predicate<Quotation> filterPredicate = null);
        CooccurrenceValue GetCooccurrence(Entity first, Entity second);
        /// <summary>
        /// Also returns the quotations that make up the co-occurrence.
        /// </summary>
        CooccurrenceValue GetCooccurrence(Entity first, Entity second, out ISet<Quotation> quotations);
    }
}
