using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common;

/// <summary>
/// Inclusive range of ints, the int-valued sibling of <see cref="LongRange"/>: End is
/// Start + Length - 1, so 3..7 has Length 5 and Length 0 gives End Start - 1. Limit mutates the
/// struct, which changes only the copy it is called on.
/// </summary>
public struct Range : IComparable<Range>, IEquatable<Range>
{
    /// <summary>
    /// Start 0, Length 0.
    /// </summary>
    public static readonly Range Empty = new(0, 0);

    private Range(int start, int length) : this()
    {
        Start = start;
        Length = length;
    }

    /// <summary>
    /// Argument order does not matter: Absolute(7, 3) equals StartEnd(3, 7).
    /// </summary>
    public static Range Absolute(int start, int end)
    {
        return StartEnd(Math.Min(start, end), Math.Max(start, end));
    }

    /// <summary>
    /// The end is included: StartEnd(3, 7) has Length 5.
    /// </summary>
    public static Range StartEnd(int start, int end)
    {
        return new Range(start, (end - start) + 1);
    }

    public static Range StartLength(int start, int length)
    {
        return new Range(start, length);
    }

    /// <summary>
    /// Sorts the ranges (by Start, then Length) and joins every two that overlap into one that
    /// covers both. With <paramref name="mergeAdjacent"/>, ranges that only touch (3..5 and 6..8)
    /// are joined as well, giving 3..8.
    /// </summary>
    public static IReadOnlyList<Range> SortAndMergeOverlapping(IEnumerable<Range> ranges, bool mergeAdjacent)
    {
        var result = new List<Range>();
        foreach (Range range in ranges.OrderBy(r => r))
        {
            if (result.Count > 0)
            {
                Range last = result[result.Count - 1];
                int reach = mergeAdjacent ? last.End + 1 : last.End;
                if (range.Start <= reach)
                {
                    result[result.Count - 1] = StartEnd(last.Start, Math.Max(last.End, range.End));
                    continue;
                }
            }

            result.Add(range);
        }

        return result;
    }

    public int Start { get; private set; }

    public int End => Start + Length - 1;

    public int Length { get; private set; }

    public bool Contains(Range other)
    {
        return Contains(other.Start)
               && Contains(other.End);
    }

    public bool Contains(int value)
    {
        return value >= Start && value <= End;
    }

    /// <summary>
    /// True when either range holds an endpoint of the other, which also covers one range lying
    /// fully inside the other.
    /// </summary>
    public bool OverlapsWith(Range other)
    {
        return Contains(other.Start)
               || Contains(other.End)
               || other.Contains(Start)
               || other.Contains(End);
    }

    public override string ToString()
    {
        return string.Format("{0}..{1}", Start, End);
    }

    public override int GetHashCode()
    {
        return Start.GetHashCode() ^ Length.GetHashCode();
    }

    public bool Equals(Range other)
    {
        return Start == other.Start
               && Length == other.Length;
    }

    public override bool Equals(object obj)
    {
        return obj is Range other && Equals(other);
    }

    public static bool operator ==(Range left, Range right)
    {
        return left.Equals(right);
    }

    public static bool operator !=(Range left, Range right)
    {
        return !left.Equals(right);
    }

    public static bool operator <(Range left, Range right)
    {
        return left.CompareTo(right) < 0;
    }

    public static bool operator >(Range left, Range right)
    {
        return left.CompareTo(right) > 0;
    }

    /// <summary>
    /// Orders by Start, then by Length.
    /// </summary>
    public int CompareTo(Range other)
    {
        int result = Start.CompareTo(other.Start);
        return result != 0 ? result : Length.CompareTo(other.Length);
    }

    /// <summary>
    /// <para>Limits this range to stay between <paramref name="min"/> and <paramref name="max"/>.<br/>
    /// <i>Attention: Will change values of this <seealso cref="Range"/> instance.</i></para>
    /// </summary>
    /// <param name="min">Lower bound. Values under this bound will be raised to the bound.</param>
    /// <param name="max">Upper bound. Values above this bound will be lowered down to the bound.</param>
    public void Limit(int min, int max)
    {
        if (max < min)
        {
            throw new ArgumentException("Maximum limiter may not be less than minimum limiter.");
        }

        // Example: 5..20 limited to 0..10 gives 5..10, Length 6.
        int end = Math.Min(Math.Max(End, min), max);
        Start = Math.Min(Math.Max(Start, min), max);
        Length = end - Start + 1;
    }
}
