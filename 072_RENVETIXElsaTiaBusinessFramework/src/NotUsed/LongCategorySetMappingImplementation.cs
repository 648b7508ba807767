using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

using System.Numerics;
using RENVETIX.ElsaTia.Common;

/// <summary>
/// Class that can convert a <see cref="CategorySet{TCategory}"/> to an unsigned
/// 64-element binary mask. A set with a given mask will always equal the
/// mask value provided <see cref="GetMask"/> is invoked with the same set
/// instance or an instance with the same set of categories.
/// </summary>
/// <typeparam name="TCategory"></typeparam>
/// <remarks>
/// This class supports a maximum of 64 categories.
/// Once attempting to encode more, creating the mask fails. Use BigIntCategorySetMappingImplementation
/// in such cases.
/// </remarks>
internal sealed class LongCategorySetMappingImplementation<TCategory> :
    CategorySetMappingImplementation<TCategory, ulong>
{
    /// <inheritdoc cref="CategorySetMappingImplementation(Dictionary{TCategory, int}, Dictionary{TMask, int}, List{TMask})"/>
    public LongCategorySetMappingImplementation(
        Dictionary<TCategory, int> categoryIndexMap,
        Dictionary<ulong, int> setIndexMap,
        List<ulong> indexSetMap)
        : base(categoryIndexMap, setIndexMap, indexSetMap)
    {
    }

    // Create set mask
    protected override bool GetMask(IEnumerable<TCategory> categorySet, out ulong mask)
    {
        mask = 0;

        foreach (var c in categorySet)
        {
            var id = GetCategory(c);

            // Bits 0..63 are the only ones a ulong can hold. Returning false signals that a
            // BigInteger mapping is needed.
            if (id >= 64) // sizeof(long) * 8
            {
                return false;
            }

            mask |= (ulong)1 << id;
        }

        return true;
    }

    /// <summary>
    /// 1UL matters here: with an int 1, a shift of 32 or more would wrap around to the wrong bit.
    /// </summary>
    protected override ulong GetMask(int bitIndex) => 1UL << bitIndex;

    protected override int BitCount(ulong mask)
    {
        int count = 0;
        while (mask != 0)
        {
            // Clears the lowest set bit, so the loop runs once per set bit.
            mask &= mask - 1;
            count++;
        }
        return count;
    }

    /// <summary>
    /// When both sets are empty and the special rule applies, 1 marks them as intersecting, and 0
    /// is never returned in that case.
    /// </summary>
    protected override ulong Intersect(ulong c, ulong k, bool emptySetSpecialRule) =>
        emptySetSpecialRule && c == 0 && k == 0 ? 1U : c & k;

    /// <summary>
    /// Converts every stored mask to BigInteger while keeping its index, so previously assigned set
    /// indices still resolve.
    /// </summary>
    public override CategorySetMappingImplementation<TCategory> IncreaseCapacity()
    {
        var bigSetIndexMap = new Dictionary<BigInteger, int>();
        bigSetIndexMap.AddRange(SetIndexMap.Select(p => new KeyValuePair<BigInteger, int>(p.Key, p.Value)));

        var bigIndexSetMap = new List<BigInteger>();
        bigIndexSetMap.AddRange(IndexSetMap.Select(v => (BigInteger)v));

        return new BigIntCategorySetMappingImplementation<TCategory>(
            CategoryBitMaskIndexMap,
            bigSetIndexMap,
            bigIndexSetMap);
    }
}
