using System.Runtime.CompilerServices;
using System;

namespace RENVETIX.ElsaTia.Common.Text.Analytics;

/// <summary>
/// Stores a bookmark id with the range it covers, expressed in JavaScript code unit indexed character positions.
/// </summary>
public readonly struct BookmarkRange : IComparable<BookmarkRange>
{
    public readonly int BookmarkId;
    internal readonly int CodeUnitIndex;
    internal readonly int CodeUnitLength;

    /// <summary>
    /// Gets the range of the piece this BookmarkRange represents in JavaScript code units.
    /// </summary>
    public Range CodeUnitRange => Range.StartLength(CodeUnitIndex, CodeUnitLength);

    /// <summary>
    /// One past the last covered code unit; a zero-length bookmark yields CodeUnitIndex itself.
    /// </summary>
    private int NextCodeUnitIndex => CodeUnitIndex + CodeUnitLength;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal BookmarkRange(int bookmarkId, int codeUnitIndex, int codeUnitLength)
    {
        BookmarkId = bookmarkId;
        CodeUnitIndex = codeUnitIndex;
        CodeUnitLength = codeUnitLength;
    }

    internal int CodeUnitIndexForLocation(int offset, bool treamAsAtomic)
    {
        if (treamAsAtomic)
        {
            // Atomic bookmarks snap to the nearer edge, ties going to the start: with length 5,
            // offsets 0 to 2 map to the start and 3 or more to the end.
            return offset <= CodeUnitLength / 2 // snap to nearest
                ? CodeUnitIndexForLocation(RelativePosition.AtStart)
                : CodeUnitIndexForLocation(RelativePosition.AtEnd);
        }

        // Offsets past the bookmark are clamped to its end, so the result never leaves the range.
        return CodeUnitIndex + offset.AtMost(CodeUnitLength);
    }

    internal int CodeUnitIndexForLocation(RelativePosition relativePosition)
    {
        return relativePosition == RelativePosition.AtStart ? CodeUnitIndex : NextCodeUnitIndex;
    }

    /// <summary>
    /// Ordering looks at the id only, so two ranges with the same id compare equal whatever
    /// positions they cover.
    /// </summary>
    int IComparable<BookmarkRange>.CompareTo(BookmarkRange other)
    {
        return BookmarkId.CompareTo(other.BookmarkId);
    }

    public override string ToString() => $"#{BookmarkId}: {CodeUnitRange}";
}
