/*
 * Maps category sets using BigInteger masks of unlimited width, so every set can be mapped and the
 * capacity loop in CategorySetMapping never needs to grow past it.
 */
using System.Collections.Generic;
using System.Numerics;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed
{
	internal sealed class BigIntCategorySetMappingImplementation<TCategory> : CategorySetMappingImplementation<TCategory, BigInteger>
	{
		public BigIntCategorySetMappingImplementation(Dictionary<TCategory, int> categoryIndexMap, Dictionary<BigInteger, int> setIndexMap, List<BigInteger> indexSetMap) : base(categoryIndexMap, setIndexMap, indexSetMap)
		{

		}

		protected override bool GetMask(IEnumerable<TCategory> categorySet, out BigInteger mask)
		{
			mask = 0;

			foreach (var category in categorySet)
			{
				int bitIndex = GetCategory(category);
				// Each category sets its own bit, and repeated categories set the same bit.
				mask |= BigInteger.One << bitIndex;
			}

			return true;
		}

		protected override BigInteger GetMask(int bitIndex)
		{
			return BigInteger.One << bitIndex;
		}

		protected override int BitCount(BigInteger mask)
		{
			int count = 0;

			// Each pass clears the lowest set bit, so 0b1011 takes three passes.
			while (mask != 0)
			{
				mask &= (mask - 1);
				count++;
			}
			return count;
		}

		protected override BigInteger Intersect(BigInteger c, BigInteger k, bool emptySetSpecialRule)
		{
			if (emptySetSpecialRule)
			{
				// Two empty masks intersect to 1, giving cardinality 1.
				if (c == 0 && k == 0)
				{
					return 1;
				}
			}
			return c & k;
		}

		public override CategorySetMappingImplementation<TCategory> IncreaseCapacity()
		{
			// There is no wider implementation to switch to.
			throw new System.InvalidOperationException();
		}
	}
}
