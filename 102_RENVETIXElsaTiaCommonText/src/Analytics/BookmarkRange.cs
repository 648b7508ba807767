/*
 * Records which bookmark covers which run of code units, as a start index and length, and maps an
 * offset within that run to an absolute code-unit index. Ranges are ordered by bookmark id alone.
 */
using System;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common.Text.Analytics
{
	public struct BookmarkRange : IComparable<BookmarkRange>
	{
		#region Public fields
		public readonly int BookmarkId;
		#endregion
		#region Public properties
		public Range CodeUnitRange => Range.StartLength(CodeUnitIndex, CodeUnitLength);
		#endregion
		#region Private properties
		private int NextCodeUnitIndex => CodeUnitIndex + CodeUnitLength;
		#endregion
		#region Constructor
		internal readonly int CodeUnitIndex, CodeUnitLength;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal BookmarkRange(int bookmarkId, int codeUnitIndex, int codeUnitLength)
		{
			BookmarkId = bookmarkId;
			CodeUnitIndex = codeUnitIndex;
			CodeUnitLength = codeUnitLength;
		}
		#endregion
		#region Private methods
		/// <summary>
		/// When treamAsAtomic is set, the offset snaps to one end. An offset past half the length
		/// (integer division) maps to the end, and any other offset maps to the start. For example,
		/// with length 5, 5 / 2 = 2, so offset 3 gives the end and offset 2 gives the start.
		/// Otherwise the offset is capped at the length by AtMost and added to the start index.
		/// </summary>
		internal int CodeUnitIndexForLocation(int offset, bool treamAsAtomic)
		{
			if (treamAsAtomic)
				return CodeUnitIndexForLocation(CodeUnitLength / 2 < offset ? RelativePosition.AtEnd : RelativePosition.AtStart);
			else
				return CodeUnitIndex + offset.AtMost(CodeUnitLength);
		}

		internal int CodeUnitIndexForLocation(RelativePosition relativePosition)
			=> relativePosition == RelativePosition.AtStart ? CodeUnitIndex : NextCodeUnitIndex;
		#endregion
		#region Interface implementations
		/// <summary>
		/// Only BookmarkId is compared, so sorting orders ranges by id, not by position in the
		/// text.
		/// </summary>
		int IComparable<BookmarkRange>.CompareTo(BookmarkRange other) => BookmarkId.CompareTo(other.BookmarkId);
		#endregion
		#region System.Object methods implementation
		public override string ToString() => $"#{BookmarkId}: {CodeUnitRange}";
		#endregion
	}
}
