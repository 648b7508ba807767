/*
 * Represents category sets as 64-bit masks, with one bit for each category index, and takes over
 * the tables handed in through the constructor. Masks are built, counted and intersected in the
 * same way as the 32-bit mapping. When an index reaches 64, building the mask fails, and
 * IncreaseCapacity moves the tables into a BigInteger-keyed mapping.
 */
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
    #region using directives

    #endregion

    internal sealed class LongCategorySetMappingImplementation<TCategory> : CategorySetMappingImplementation<TCategory, ulong>
    {
        #region Constructors/destructors

        public LongCategorySetMappingImplementation(Dictionary<TCategory, int> categoryIndexMap, Dictionary<ulong, int> setIndexMap, List<ulong> indexSetMap)
            : base(categoryIndexMap, setIndexMap, indexSetMap)
        {
        }

        #endregion

        #region properties

        #endregion

        #region Delegates and events

        #endregion

        #region Interface implementations

        #endregion

        #region Methods

        #endregion

        protected override bool GetMask(IEnumerable<TCategory> categorySet, out ulong mask)
        {
            mask = 0;
            foreach (var category in categorySet)
            {
                var categoryIndex = GetCategory(category);
                // Bit positions end at 63, so a higher index returns false with a partial mask.
                if (categoryIndex >= 64)
                {
                    return false;
                }
                // The shift uses a long literal so that positions 32 to 63 get their own bit. An
                // int shift would mask the count, so 1 << 40 would equal 1 << 8.
                mask = mask | (ulong)(1L << categoryIndex);
            }
            return true;
        }

        protected override ulong GetMask(int bitIndex)
        {
            return (ulong)(1L << bitIndex);
        }

        protected override int BitCount(ulong mask)
        {
            var result = 0;
            while (mask != 0)
            {
                mask &= mask - 1;
                result++;
            }
            return result;
        }

        protected override ulong Intersect(ulong c, ulong k, bool emptySetSpecialRule)
        {
            // Under the rule, two empty sets give 1 rather than 0 and are not treated as disjoint.
            // Otherwise this is a plain AND.
            if (emptySetSpecialRule && c == 0 && k == 0)
            {
                return 1;
            }
            return c & k;
        }

        public override CategorySetMappingImplementation<TCategory> IncreaseCapacity()
        {
            // Converts each ulong key and entry to BigInteger with unchanged indexes, so set
            // numbering carries over to the unbounded mapping.
            var setIndexMap = new Dictionary<BigInteger, int>();
            setIndexMap.AddRange(SetIndexMap.Select(p => new KeyValuePair<BigInteger, int>(p.Key, p.Value)));

            var indexSetMap = new List<BigInteger>();
            indexSetMap.AddRange(IndexSetMap.Select(v => (BigInteger)v));
            return new BigIntCategorySetMappingImplementation<TCategory>(CategoryBitMaskIndexMap, setIndexMap, indexSetMap);
        }
    }
}
