/*
 * Describes one bookmark as an ID plus a span of code units in the document text, and turns
 * positions relative to that span into absolute code-unit indices.
 */
namespace RENVETIX.ElsaTia.Common.Text.Analytics
{
	using System;


	public struct BookmarkRange : IComparable<BookmarkRange>
	{
		public readonly int BookmarkId;

		internal readonly int CodeUnitIndex;
		internal readonly int CodeUnitLength;

		public Range CodeUnitRange
		{
			get
			{
				return Range.StartLength(start: this.CodeUnitIndex, length: this.CodeUnitLength);
			}
		}

		/// <summary>
		/// This is the index just past the span, which is what AtEnd resolves to.
		/// </summary>
		private int NextCodeUnitIndex
		{
			get
			{
				return this.CodeUnitIndex + this.CodeUnitLength;
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		internal BookmarkRange(int bookmarkId, int codeUnitIndex, int codeUnitLength)
		{
			this.BookmarkId = bookmarkId;
			this.CodeUnitIndex = codeUnitIndex;
			this.CodeUnitLength = codeUnitLength;
		}

		/// <summary>
		/// With treamAsAtomic the span snaps to its nearer edge. For length 5, 5 / 2 is 2, so
		/// offsets 0 to 2 give the start and 3 or more give the end. Otherwise the start index is
		/// added to the offset passed through AtMost with the span length.
		/// </summary>
		internal int CodeUnitIndexForLocation(int offset, bool treamAsAtomic)
		{
			if (treamAsAtomic)
			{
				if (offset <= (this.CodeUnitLength / 2))
					return this.CodeUnitIndexForLocation(RelativePosition.AtStart);

				return this.CodeUnitIndexForLocation(RelativePosition.AtEnd);
			}

			return this.CodeUnitIndex + offset.AtMost(this.CodeUnitLength);
		}

		internal int CodeUnitIndexForLocation(RelativePosition relativePosition)
		{
			if (relativePosition == RelativePosition.AtStart)
				return this.CodeUnitIndex;

			return this.NextCodeUnitIndex;
		}


		/// <summary>
		/// Orders by BookmarkId alone, so sorting puts bookmarks in ID order, not in text order.
		/// </summary>
		int IComparable<BookmarkRange>.CompareTo(BookmarkRange other)
		{
			return this.BookmarkId.CompareTo(other.BookmarkId);
		}

		public override string ToString()
		{
			return string.Format("#{0}: {1}", this.BookmarkId, this.CodeUnitRange);
		}
	}
}
