using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.Cooccurrence
{
    /// <summary>
    /// Keeps one overlapping cache per document.
    /// </summary>
    internal class DocumentQuotationCache
    {
        /// <summary>
        /// One overlap cache per document. The concurrent dictionary makes adding a document safe
        /// across threads, but the inner caches use plain collections.
        /// </summary>
        private ConcurrentDictionary<Source, OverlappingQuotationCache> Cache = new ConcurrentDictionary<Source, OverlappingQuotationCache>();

        internal void AddDocument(Source source)
        {
            Cache.TryAdd(source, new OverlappingQuotationCache());
        }

        /// <summary>
        /// Overlaps are tracked only within one document; a pair from different sources is silently
        /// dropped.
        /// </summary>
        internal void AddOverlapping(Quotation first, Quotation second)
        {
            Source source = first.Source;
            if (source != second.Source)
            {
                return;
            }

            // GetOrAdd builds a new cache argument on every call even when the source already has
            // one; only the stored instance is used.
            Cache.GetOrAdd(source, new OverlappingQuotationCache()).AddOverlapping(first, second);
        }

        /// <summary>
        /// Returns whether the quotations are overlapping.
        /// Note that this checks the cache 
        /// and returns false if q1 or q2 is unknown (i.e. the same cache was not asked for the pair already).
        /// </summary>
        internal bool IsOverlapping(Quotation first, Quotation second)
        {
            Source source = first.Source;
            
            // Quotations from different sources never count as overlapping, whatever the cache
            // holds.
            if (source != second.Source)
            {
                return false;
            }
            OverlappingQuotationCache cache;
            Cache.TryGetValue(source, out cache);
            if (cache == null)
            {
                return false;
            }
            else
            {
                return cache.IsOverlapping(first, second);
            }
        }

        /// <summary>
        /// True when at least one of the given quotations has any cached overlap; false for an
        /// empty sequence.
        /// </summary>
        internal bool AnyOverlapping(IEnumerable<Quotation> quotations) => quotations.Any(q => IsOverlapping(q));

        /// <summary>
        /// Checks whether the quotation is overlapping.  Only checks the cache; returns false if nothing is known.
        /// </summary>
        internal bool IsOverlapping(Quotation quotation)
        {
            return GetOverlapping(quotation).Any();
        }

        internal ISet<Quotation> GetOverlapping(Quotation quotation)
        {
            Source source = quotation.Source;
            OverlappingQuotationCache cache;
            Cache.TryGetValue(source, out cache);

            if (cache == null)
            {
                return new HashSet<Quotation>();
            }

            return cache.GetOverlapping(quotation);
        }

        /// <summary>
        /// Creates and stores an empty cache for the source if none exists yet, unlike
        /// GetOverlapping, which never stores anything.
        /// </summary>
        internal OverlappingQuotationCache GetOverlappingCache(Source source)
        {
            return Cache.GetOrAdd(source, new OverlappingQuotationCache());
        }
    }
}
