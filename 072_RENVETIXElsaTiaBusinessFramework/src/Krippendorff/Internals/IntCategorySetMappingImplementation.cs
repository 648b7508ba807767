/*
 * Represents sets of categories as 32-bit masks, with one bit for each category index, for the
 * category-set mapping base class. Masks are built from a category sequence, counted and
 * intersected here. When a category index does not fit into 32 bits, building the mask fails, and
 * IncreaseCapacity copies the existing set tables into a 64-bit mapping.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
    #region using directives

    #endregion

    internal sealed class IntCategorySetMappingImplementation<TCategory> : CategorySetMappingImplementation<TCategory, uint>
    {
        #region Constructors/destructors

        public IntCategorySetMappingImplementation(Dictionary<TCategory, int> categoryIndexMap)
            : base(categoryIndexMap, new Dictionary<uint, int>(), new List<uint>())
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

        protected override bool GetMask(IEnumerable<TCategory> categorySet, out uint mask)
        {
            mask = 0;
            foreach (var category in categorySet)
            {
                var categoryIndex = GetCategory(category);
                // A uint has no bit for index 32 or above, so the build stops with false and mask
                // keeps only the bits set so far.
                if (categoryIndex >= 32)
                {
                    return false;
                }
                mask = (uint)(mask | (1 << categoryIndex));
            }
            return true;
        }

        protected override uint GetMask(int bitIndex)
        {
            return (uint)(1 << bitIndex);
        }

        /// <summary>
        /// Counts set bits by clearing the lowest one on each pass: 0b1100 becomes 0b1000, then 0,
        /// giving 2.
        /// </summary>
        protected override int BitCount(uint mask)
        {
            var result = 0;
            while (mask != 0)
            {
                mask = (uint)(mask & (mask - 1));
                result++;
            }
            return result;
        }

        protected override uint Intersect(uint c, uint k, bool emptySetSpecialRule)
        {
            // With the rule on, two empty sets return 1 instead of 0, so they count as
            // overlapping. Otherwise the result is the bitwise AND, e.g. 0b0101 and 0b0110 give
            // 0b0100.
            if (emptySetSpecialRule && c == 0 && k == 0)
            {
                return 1;
            }
            return (uint)(c & k);
        }

        public override CategorySetMappingImplementation<TCategory> IncreaseCapacity()
        {
            // Widens every stored set key and list entry to ulong and keeps their int indexes, so
            // existing set numbering stays valid in the 64-bit mapping.
            var setIndexMap = new Dictionary<ulong, int>();
            setIndexMap.AddRange(SetIndexMap.Select(p => new KeyValuePair<ulong, int>(p.Key, p.Value)));

            var indexSetMap = new List<ulong>();
            indexSetMap.AddRange(IndexSetMap.Select(v => (ulong)v));
            return new LongCategorySetMappingImplementation<TCategory>(CategoryBitMaskIndexMap, setIndexMap, indexSetMap);
        }

        #endregion
    }
}
