/*
 * Assigns a dense index to each distinct category set, in order of first appearance. Categories
 * get bit positions, a set becomes a mask of those bits, and equal masks share an index, so order
 * and repeats within a set do not matter. Work is delegated to a replaceable implementation. When
 * MapSet returns -1, it is swapped for the one IncreaseCapacity returns and the set is mapped
 * again. CategorySet objects are cached per index.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	internal class CategorySetMapping<TCategory>
	{
		private CategorySetMappingImplementation<TCategory> Implementation;
		private readonly Dictionary<int, CategorySet<TCategory>> CategorySetMap = new Dictionary<int, CategorySet<TCategory>>();

		public int Count => Implementation.Count;
		public int EmptySetIndex => this.Implementation.EmptySetIndex;
		public IEqualityComparer<TCategory> Comparer { get; }

		public CategorySetMapping(IComparableData<TCategory> data, EmptySet emptySetMapping)
			: this(data?.Comparer, emptySetMapping == EmptySet.AlwaysMap)
		{
			Contract.RequiresNotNull(data, nameof(data));
		}

		/// <summary>
		/// Creates the mapping for the data of Krippendorff's alpha.
		/// </summary>
		public CategorySetMapping(Krippendorff.IData<TCategory> data, Krippendorff.Internals.EmptySet emptySetMapping)
			: this(data?.Comparer, emptySetMapping == Krippendorff.Internals.EmptySet.AlwaysMap)
		{
			Contract.RequiresNotNull(data, nameof(data));
		}

		private CategorySetMapping(IEqualityComparer<TCategory> comparer, bool mapEmptySet)
		{
			this.Comparer = comparer;
			Dictionary<TCategory, int> categoryIndexMap = new Dictionary<TCategory, int>(comparer);
			//We always start with a simple implementation. If it becomes insufficient, we replace it with another one which
			//can deal with larger sets.
			this.Implementation = new IntCategorySetMappingImplementation<TCategory>(categoryIndexMap);
			// Mapping the empty set first gives it index 0 under AlwaysMap; otherwise it gets an
			// index only when an empty observation arrives.
			if (mapEmptySet)
			{
				this.MapCategorySet(Array.Empty<TCategory>());
			}
		}

		public int MapCategorySet(IEnumerable<TCategory> categorySet)
		{
			CategorySet<TCategory> set = GetCategorySet(categorySet);
			// A null set maps to -1, which CAlphaNominalMultiValue treats as an uncoded entry.
			return set?.Index ?? -1;
		}

		public CategorySet<TCategory> GetCategorySet(IEnumerable<TCategory> categorySet)
		{
			if (categorySet == null)
			{
				return null;
			}
			// Retries with each replacement implementation until one accepts the set; the
			// BigInteger one always does.
			for (;;)
			{
				int index = Implementation.MapSet(categorySet);
				if (index != -1)
				{
					// The cached CategorySet keeps the categories of the first sequence mapped to
					// this index. categorySet is enumerated again here, so a lazy sequence must
					// yield the same items each time.
					return CategorySetMap.GetOrAddValue(index, i => new CategorySet<TCategory>(i, categorySet, this));
				}
				Implementation = Implementation.IncreaseCapacity();
			}
		}

		public int Cardinality(int c)
		{
			// A raw cardinality of 0 is reported as 1, so the empty set weighs like a singleton in
			// alpha sums; IsEmptySet reads the raw value.
			return Implementation.Cardinality(c).AtLeast(1);
		}

		public bool IsEmptySet(int c)
		{
			return Implementation.Cardinality(c) == 0;
		}

		public int IntersectionCardinality(int c, int k)
		{
			return Implementation.IntersectionCardinality(c, k);
		}

		public IEnumerable<int> SetsContainingCategory(TCategory category)
		{
			return Implementation.SetsContainingCategory(category);
		}

		public IEnumerable<TCategory> GetCategories(int c)
		{
			return Implementation.GetCategories(c);
		}
	}

	internal abstract class CategorySetMappingImplementation<TCategory>
	{
		public abstract int Count { get; }

		/// <summary>
		/// Maps each category to its bit position; GetCategory hands out positions 0, 1, 2, ... in
		/// arrival order.
		/// </summary>
		protected readonly Dictionary<TCategory, int> CategoryBitMaskIndexMap;

		/// <summary>
		/// Stays -1 until a set with no bits is mapped.
		/// </summary>
		public int EmptySetIndex { get; protected set; } = -1;

		public CategorySetMappingImplementation(Dictionary<TCategory, int> categoryIndexMap)
		{
			this.CategoryBitMaskIndexMap = categoryIndexMap;
		}

		protected int GetCategory(TCategory category)
		{
			if (this.CategoryBitMaskIndexMap.TryGetValue(category, out int index))
			{
				return index;
			}
			index = this.CategoryBitMaskIndexMap.Count;
			this.CategoryBitMaskIndexMap.Add(category, index);
			return index;
		}

		public abstract int MapSet(IEnumerable<TCategory> categorySet);
		public abstract int Cardinality(int c);
		public abstract int IntersectionCardinality(int c, int k);
		public abstract CategorySetMappingImplementation<TCategory> IncreaseCapacity();

		public abstract IEnumerable<int> SetsContainingCategory(TCategory category);
		public abstract IEnumerable<TCategory> GetCategories(int c);
	}

	internal abstract class CategorySetMappingImplementation<TCategory, TBitMask> : CategorySetMappingImplementation<TCategory>
	{
		protected readonly Dictionary<TBitMask, int> SetIndexMap;
		protected readonly List<TBitMask> IndexSetMap;
		public override int Count => this.SetIndexMap.Count;

		protected abstract bool GetMask(IEnumerable<TCategory> categorySet, out TBitMask mask);
		protected abstract TBitMask GetMask(int bitIndex);
		protected abstract int BitCount(TBitMask mask);
		protected abstract TBitMask Intersect(TBitMask c, TBitMask k, bool emptySetSpecialRule);

		public CategorySetMappingImplementation(Dictionary<TCategory, int> categoryIndexMap, Dictionary<TBitMask, int> setIndexMap, List<TBitMask> indexSetMap) : base(categoryIndexMap)
		{
			this.SetIndexMap = setIndexMap;
			this.IndexSetMap = indexSetMap;
		}

		public override int MapSet(IEnumerable<TCategory> categorySet)
		{
			if (!GetMask(categorySet, out TBitMask mask))
			{
				return -1;
			}
			// Equal masks reuse the existing index. A new mask takes the next index and is
			// appended to IndexSetMap, so Count, indices and list positions stay aligned.
			if (SetIndexMap.TryGetValue(mask, out int index))
			{
				return index;
			}
			index = this.SetIndexMap.Count;
			SetIndexMap.Add(mask, index);
			IndexSetMap.Add(mask);
			if (EmptySetIndex < 0 && BitCount(mask) == 0)
			{
				EmptySetIndex = index;
			}
			return index;
		}

		public override int Cardinality(int c)
		{
			return BitCount(this.IndexSetMap[c]);
		}

		public override int IntersectionCardinality(int c, int k)
		{
			// With the special rule, two empty masks intersect in one element in the BigInteger
			// implementation, so empty against empty gives 1·1 - 1² = 0.
			TBitMask intersection = Intersect(this.IndexSetMap[c], this.IndexSetMap[k], emptySetSpecialRule: true);
			return this.BitCount(intersection);
		}

		public override IEnumerable<int> SetsContainingCategory(TCategory category)
		{
			// The Dictionary indexer throws KeyNotFoundException for a category never mapped.
			int categoryIndex = this.CategoryBitMaskIndexMap[category];
			var categoryMask = this.GetMask(categoryIndex);
			// Indices are yielded in ascending order.
			for (int i = 0; i < IndexSetMap.Count; ++i)
			{
				var setMask = this.IndexSetMap[i];
				TBitMask intersection = Intersect(setMask, categoryMask, emptySetSpecialRule: false);
				if (BitCount(intersection) != 0)
				{
					yield return i;
				}
			}
		}

		public override IEnumerable<TCategory> GetCategories(int c)
		{
			// The empty set yields no categories; EmptySetIndex is -1 while no empty set is
			// mapped.
			if (c == EmptySetIndex)
            {
				yield break;
            }
			var setMask = this.IndexSetMap[c];
			// Order follows the dictionary's enumeration, not the set's original order.
			foreach (var categoryAndIndex in this.CategoryBitMaskIndexMap)
            {
				TBitMask mask = this.GetMask(categoryAndIndex.Value);
				TBitMask intersection = Intersect(setMask, mask, emptySetSpecialRule: false);
				if (BitCount(intersection) != 0)
				{
					yield return categoryAndIndex.Key;
				}
			}
		}
	}
}
