using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Cooccurrence
{
    /// <summary>
    /// Keeps a Cache of overlapping relations, so you can check very fast if two quotations are overlapping
    /// </summary>
    internal class OverlappingQuotationCache
    {
        /// <summary>
        /// Maps a quotation to every quotation recorded as overlapping it; pairs are stored in both
        /// directions so lookups need no ordering.
        /// </summary>
        private Dictionary<Quotation, HashSet<Quotation>> Cache = new Dictionary<Quotation, HashSet<Quotation>>();

        /// <summary>
        /// Registers the pair symmetrically: afterwards IsOverlapping(first, second) and
        /// IsOverlapping(second, first) both return true. Adding the same pair twice has no effect
        /// because the sets ignore duplicates.
        /// </summary>
        internal void AddOverlapping(Quotation first, Quotation second)
        {
            HashSet<Quotation> overlappingOfFirst;
            Cache.TryGetValue(first, out overlappingOfFirst);
            if (overlappingOfFirst == null)
            {
                overlappingOfFirst = new HashSet<Quotation>();
                Cache[first] = overlappingOfFirst;
            }

            HashSet<Quotation> overlappingOfSecond;
            Cache.TryGetValue(second, out overlappingOfSecond);
            if (overlappingOfSecond == null)
            {
                overlappingOfSecond = new HashSet<Quotation>();
                Cache[second] = overlappingOfSecond;
            }

            // Both sets must be updated, or the reverse lookup would miss the pair.
            overlappingOfFirst.Add(second);
            overlappingOfSecond.Add(first);
        }

        /// <summary>
        /// Returns whether the quotations are overlapping.
        /// Note that this checks the cache 
        /// and returns false if it is not known 
        /// (i.e. the same cache was not asked for the pair already).
        /// </summary>
        internal bool IsOverlapping(Quotation first, Quotation second)
        {
            HashSet<Quotation> overlappingOfFirst;
            Cache.TryGetValue(first, out overlappingOfFirst);
            if (overlappingOfFirst == null)
            {
                return false;
            }
            else
            {
                return overlappingOfFirst.Contains(second);
            }
        }

        /// <summary>
        /// Returns the live set held by the cache when one exists, so callers that change it change
        /// the cache. An unknown quotation gets a fresh empty set that is not stored.
        /// </summary>
        internal ISet<Quotation> GetOverlapping(Quotation quotation)
        {
            HashSet<Quotation> overlapping;
            Cache.TryGetValue(quotation, out overlapping);
            if (overlapping == null)
            {
                return new HashSet<Quotation>();
            }

            return overlapping;
        }
    }
}
