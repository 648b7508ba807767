/*
 * Maps offsets in the Markdown built by AtextMarkdownSerializer back to source code units, using a
 * binary search over segment start positions that depends on the segments being in ascending
 * MarkdownStart order, as they are when emitted in output order.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

/// <summary>
/// A stretch of Length characters copied unchanged, starting at MarkdownStart in the Markdown and
/// at CodeUnitStart in the source.
/// </summary>
public readonly record struct MarkdownOffsetSegment( int MarkdownStart, int CodeUnitStart, int Length );

public sealed class MarkdownOffsetMap
{
    private readonly IReadOnlyList<MarkdownOffsetSegment> _segments;

    internal MarkdownOffsetMap(IReadOnlyList<MarkdownOffsetSegment> segments)
    {
        _segments = segments;
    }

    /// <summary>
    /// Example with segments (0, 10, 1) and (2, 11, 2): offset 3 maps to 12; offset 1, the escape
    /// backslash, falls in a gap and maps to the next segment's start, 11; offset 9 lies past the
    /// end and maps to 13. An offset before the first segment gives that segment's start, and with
    /// no segments the offset is returned unchanged.
    /// </summary>
    public int ToCodeUnit(int offset)
    {
        if ( _segments.Count == 0 )
            return offset;

        int lo = 0, hi = _segments.Count - 1, candidate = -1;
        while ( lo <= hi )
        {
            int mid = ( lo + hi ) / 2;
            if ( _segments[mid].MarkdownStart <= offset )
            {
                candidate = mid;
                lo = mid + 1;
            }
            else
            {
                hi = mid - 1;
            }
        }

        if ( candidate == -1 )
            return _segments[0].CodeUnitStart;

        var s      = _segments[candidate];
        int delta  = offset - s.MarkdownStart;
        if ( delta < s.Length )
            return s.CodeUnitStart + delta;

        if ( candidate + 1 < _segments.Count )
            return _segments[candidate + 1].CodeUnitStart;

        return s.CodeUnitStart + s.Length;
    }

    public IReadOnlyList<MarkdownOffsetSegment> Segments => _segments;
}
