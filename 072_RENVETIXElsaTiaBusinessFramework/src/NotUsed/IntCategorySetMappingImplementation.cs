using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

using RENVETIX.ElsaTia.Common;

/// <summary>
/// Class that can convert a <see cref="CategorySet{TCategory}"/> to an unsigned
/// 32-element binary mask. A set with a given mask will always equal the
/// mask value provided <see cref="GetMask"/> is invoked with the same set
/// instance or an instance with the same set of categories.
/// </summary>
/// <typeparam name="TCategory"></typeparam>
/// <remarks>
/// This class supports a maximum of 32 categories.
/// Once attempting to encode more, creating the mask fails.
/// </remarks>
internal sealed class IntCategorySetMappingImplementation<TCategory> : CategorySetMappingImplementation<TCategory, uint>
{
    public IntCategorySetMappingImplementation(Dictionary<TCategory, int> categoryIndexMap)
        : base(categoryIndexMap, new Dictionary<uint, int>(), [])
    {
    }

    // Create set mask
    protected override bool GetMask(IEnumerable<TCategory> categorySet, out uint mask)
    {
        mask = 0;

        foreach (var c in categorySet)
        {
            var id = GetCategory(c);

            // Bits 0..31 are the only ones a uint can hold. Returning false lets the caller switch
            // to IncreaseCapacity.
            if (id >= 32) // sizeof(int) * 8
            {
                return false;
            }

            // Duplicate categories set the same bit, so the mask ignores repetition.
            mask |= (uint)1 << id;
        }

        return true;
    }

    protected override uint GetMask(int bitIndex) => (uint)1 << bitIndex;

    protected override int BitCount(uint mask)
    {
        int count = 0;
        while (mask != 0)
        {
            // Each step clears the lowest set bit, so the loop runs once per set bit. Example:
            // 0b1011 takes 3 steps.
            mask &= mask - 1;
            count++;
        }
        return count;
    }

    /// <summary>
    /// With the special rule, two empty sets count as intersecting, and a nonzero 1 is returned in
    /// place of 0.
    /// </summary>
    protected override uint Intersect(uint c, uint k, bool emptySetSpecialRule) =>
        emptySetSpecialRule && c == 0 && k == 0 ? 1U : c & k;

    /// <summary>
    /// Existing masks and their indices are copied unchanged, so set indices stay stable after
    /// widening to 64 bits.
    /// </summary>
    public override CategorySetMappingImplementation<TCategory> IncreaseCapacity()
    {
        var longSetIndexMap = new Dictionary<ulong, int>();
        longSetIndexMap.AddRange(SetIndexMap.Select(p => new KeyValuePair<ulong, int>(p.Key, p.Value)));

        var longIndexSetMap = new List<ulong>();
        longIndexSetMap.AddRange(IndexSetMap.Select(v => (ulong)v));

        return new LongCategorySetMappingImplementation<TCategory>(
            CategoryBitMaskIndexMap,
            longSetIndexMap,
            longIndexSetMap);
    }
}
