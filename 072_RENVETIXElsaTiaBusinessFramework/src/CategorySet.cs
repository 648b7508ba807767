/*
 * Holds one category set with its index in the owning CategorySetMapping and answers membership
 * and intersection-size queries. Equality comes from the owner's comparer, or the default comparer
 * when that is null. For large sets with the same owner, intersection sizes come from the owner's
 * bit masks instead of element-by-element counting.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	/// <summary>
	/// Immutable
	/// </summary>
	public class CategorySet<TCategory>
	{
		private readonly CategorySetMapping<TCategory> Owner;

		public int Cardinality => Categories.Length;
		public bool IsEmptySet => Categories.Length == 0;
		public int Index { get; }
		public TCategory[] Categories { get; }

		internal CategorySet(int index, IEnumerable<TCategory> categories, CategorySetMapping<TCategory> owner)
		{
			Contract.RequiresNotNull(categories, nameof(categories));
			Contract.RequiresNotNull(owner, nameof(owner));
			this.Index = index;
			this.Owner = owner;
			// Copied with ToArray, so later changes to the source sequence do not affect the set.
			this.Categories = categories.ToArray();
		}

		public bool ContainingCategory(TCategory category)
		{
			var comparer = this.Owner.Comparer ?? EqualityComparer<TCategory>.Default;
			for (int i = 0; i < this.Categories.Length; ++i)
			{
				if (comparer.Equals(this.Categories[i], category))
				{
					return true;
				}
			}
			return false;
		}

		public int IntersectionCardinality(CategorySet<TCategory> other)
		{
			Contract.RequiresNotNull(other, nameof(other));
			// If either side has more than 10 elements and both share an owner, the owner's mask
			// intersection is used. Neither set is empty on that path, so the owner's empty-set
			// rule does not apply.
			if (this.Categories.Length > 10 || other.Categories.Length > 10)
			{
				if (ReferenceEquals(this.Owner, other.Owner))
				{
					return this.Owner.IntersectionCardinality(this.Index, other.Index);
				}
			}
			int count = 0;
			var comparer = this.Owner.Comparer ?? EqualityComparer<TCategory>.Default;
			var counted = new HashSet<TCategory>(comparer);
			for (int i = 0; i < this.Categories.Length; ++i)
			{
				TCategory category = this.Categories[i];
				if (!counted.Add(category))
				{
					continue;
				}
				for (int j = 0; j < other.Categories.Length; ++j)
				{
					// Each distinct category is counted at most once, even when either array
					// contains duplicates.
					if (comparer.Equals(other.Categories[j], category))
					{
						++count;
						break;
					}
				}
			}
			return count;
		}
	}
}
