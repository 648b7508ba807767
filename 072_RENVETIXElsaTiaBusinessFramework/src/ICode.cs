using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	/// <summary>
	/// A code.
	/// </summary>
	public abstract class Code : NotifiableObject
	{
		/// <summary>
		/// Determine whether two codes are identical a.k.a same.
		/// </summary>
		public abstract bool IsSame(Code other);

		/// <summary>
		/// Clone this instance.
		/// </summary>
		/// <returns>A clone.</returns>
		protected internal abstract Code Clone();
	}

	/// <summary>
	/// Accumulates ranges that a code has been applied to.
	/// </summary>
	public sealed class Codings : NotifiableObject
	{
		private List<Range> _Ranges = new List<Range>();
		/// <summary>
		/// The codings. Ranges are automatically merged if they overlap.
		/// </summary>
		public IReadOnlyList<Range> Ranges => _Ranges;
		/// <summary>
		/// The total apply count.
		/// </summary>
		public int ApplyCount { get; private set; }

		internal void AcceptCoding(Range range)
		{
			// Ranges are appended without merging; overlap only disappears after
			// NormalizeCodingRanges, and ApplyCount keeps counting every applied range.
			_Ranges.Add(range);
			ApplyCount++;
		}

		/// <summary>
		/// Normalize the code ranges. 
		/// </summary>
		/// <param name="mergeAdjacent">If set to <c>true</c> adjacent ranges are merged as well.</param>
		internal void NormalizeCodingRanges(bool mergeAdjacent)
		{
			// Sorting and merging shrinks Ranges but leaves ApplyCount as it was.
			_Ranges = Range.SortAndMergeOverlapping(Ranges, mergeAdjacent).ToList();
		}

		/// <summary>
		/// Copy codings.
		/// </summary>
		internal void CopyRanges(Codings codings)
		{
			foreach (var range in codings.Ranges)
				AcceptCoding(range);
		}
	}
}
