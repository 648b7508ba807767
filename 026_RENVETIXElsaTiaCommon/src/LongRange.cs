/*
 * Inclusive range of long values stored as Start and Length, with End derived as Start + Length -
 * 1. It can be compared, ordered, tested for containment and overlap, clamped in place, and
 * enumerated value by value.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common;

public struct LongRange : IComparable<LongRange>, IEquatable<LongRange>, IEnumerable<long>
{
    /// <summary>
    /// Length 0 gives End = Start - 1 = -1, so Empty enumerates no values.
    /// </summary>
    public static readonly LongRange Empty = new(0, 0);

    private LongRange(long start, long length) : this()
    {
        Start = start;
        Length = length;
    }

    /// <summary>
    /// Accepts the bounds in either order, so Absolute(9, 2) gives 2..9 with Length 8.
    /// </summary>
    public static LongRange Absolute(long value1, long value2)
    {
        return StartEnd(Math.Min(value1, value2), Math.Max(value1, value2));
    }

    /// <summary>
    /// End is inclusive: StartEnd(3, 7) has Length 5.
    /// </summary>
    public static LongRange StartEnd(long start, long end)
    {
        return new LongRange(start, (end - start) + 1);
    }

    public static LongRange StartLength(long start, long length)
    {
        return new LongRange(start, length);
    }

    public long Start { get; private set; }

    public long End => Start + Length - 1;

    public long Length { get; private set; }

    public bool Contains(LongRange other)
    {
        return Contains(other.Start)
               && Contains(other.End);
    }

    public bool Contains(long value)
    {
        return value.IsExactlyBetween(Start, End);
    }

    /// <summary>
    /// Checking endpoints in both directions also catches one range lying wholly inside the other.
    /// For example, 1..10 against 4..5 matches through the second check.
    /// </summary>
    public bool OverlapsWith(LongRange other)
    {
        if (Contains(other.Start)
            || Contains(other.End))
        {
            return true;
        }

        if (other.Contains(Start)
            || other.Contains(End))
        {
            return true;
        }

        return false;
    }

    public override string ToString()
    {
        return string.Format("{0}..{1}".NlsNeutral(), Start, End);
    }

    public override int GetHashCode()
    {
        return Start.GetHashCode() ^ Length.GetHashCode();
    }

    public bool Equals(LongRange other)
    {
        return Start.Equals(other.Start)
               && Length.Equals(other.Length);
    }

    public static bool operator ==(LongRange left, LongRange right)
    {
        return left.Equals(right);
    }

    public static bool operator !=(LongRange left, LongRange right)
    {
        return !left.Equals(right);
    }

    public static bool operator <(LongRange left, LongRange right)
    {
        return left.CompareTo(right) < 0;
    }

    public static bool operator >(LongRange left, LongRange right)
    {
        return left.CompareTo(right) > 0;
    }

    public override bool Equals(object? obj)
    {
        if (!(obj is LongRange))
        {
            return false;
        }

        return Equals((LongRange)obj);
    }

    /// <summary>
    /// Orders by Start first and breaks ties by Length, so 3..4 sorts before 3..9.
    /// </summary>
    public int CompareTo(LongRange other)
    {
        int result = Start.CompareTo(other.Start);
        if (result != 0)
        {
            return result;
        }

        result = Length.CompareTo(other.Length);
        if (result != 0)
        {
            return result;
        }

        return 0;
    }

    /// <summary>
    /// <para>Limits this range to stay between <paramref name="min"/> and <paramref name="max"/>.<br/>
    /// <i>Attention: Will change values of this <seealso cref="LongRange"/> instance.</i></para>
    /// </summary>
    /// <param name="min">Lower bound. Values under this bound will be raised to the bound.</param>
    /// <param name="max">Upper bound. Values above this bound will be lowered down to the bound.</param>
    public void Limit(long min, long max)
    {
        if (max < min)
        {
            throw new ArgumentException("Maximum limiter may not be less than minimum limiter.".NlsNeutral());
        }

        // Both endpoints are clamped into [min, max] and Length is recomputed. For example, 5..20
        // with Limit(10, 15) becomes Start 10, End 15, Length 6.
        long end = Math.Min(Math.Max(End, min), max);
        Start = Math.Min(Math.Max(Start, min), max);
        Length = end - Start + 1;
    }

    public IEnumerator<long> GetEnumerator()
    {
        // Yields Start through End inclusive, one value at a time, without allocating a list.
        for (long i = Start; i <= End; i++)
        {
            yield return i;
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
