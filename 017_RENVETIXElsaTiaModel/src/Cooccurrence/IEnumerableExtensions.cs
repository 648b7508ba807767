/*
 * Adds Cooccurrence to any entity sequence, building a CooccurrenceCalculator over the entities
 * and the optional quotation filter.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Cooccurrence
{
    public static class IEnumerableExtensions
    {
        public static ICooccurrenceAnalysis Cooccurrence(this IEnumerable<Entity> collection, Predicate<Quotation> filterPredicate = null)
        {
            return new CooccurrenceCalculator(collection, filterPredicate, null);
        }
    }
}
