/*
 * Tests how two index intervals, each given by its start and end, relate: enclosing, partly
 * overlapping, or following within a distance. Each test has an int overload and a long overload
 * with the same logic.
 */
namespace RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using RENVETIX.ElsaTia.Common;


public static class IntervalProximity {
    /// <summary>
    /// Both ends of the second interval must pass IsBetween against the first interval's bounds.
    /// </summary>
    public static bool Encloses(int firstStart, int firstEnd, int secondStart, int secondEnd) => secondStart.IsBetween(firstStart, firstEnd) && secondEnd.IsBetween(firstStart, firstEnd);
    public static bool Encloses(long firstStart, long firstEnd, long secondStart, long secondEnd) => secondStart.IsBetween(firstStart, firstEnd) && secondEnd.IsBetween(firstStart, firstEnd);

    /// <summary>
    /// True only when the first interval starts at or after the second's start and no later than
    /// its end, and ends past the second's end. For example, first [5,12] with second [3,8]
    /// overlaps, while first [3,8] with second [5,12] does not.
    /// </summary>
    public static bool Overlaps(int firstStart, int firstEnd, int secondStart, int secondEnd) {
        return !(firstEnd < secondStart) &&
               !(firstStart > secondEnd) &&
               !(firstStart < secondStart) &&
               !(firstEnd <= secondEnd) &&
               firstStart.IsBetween(secondStart, secondEnd) &&
               firstEnd > secondEnd;
    }

    public static bool Overlaps(long firstStart, long firstEnd, long secondStart, long secondEnd) {
        return !(firstEnd < secondStart) &&
               !(firstStart > secondEnd) &&
               !(firstStart < secondStart) &&
               !(firstEnd <= secondEnd) &&
               firstStart.IsBetween(secondStart, secondEnd) &&
               firstEnd > secondEnd;
    }

    /// <summary>
    /// The gap is firstStart - secondEnd - 1. If the second ends at 10, a first start of 11 gives a
    /// gap of 0 and a start of 14 gives 3; the gap is then checked against 0..maxDistance.
    /// </summary>
    public static bool Follows(int firstStart, int firstEnd, int secondStart, int secondEnd, int maxDistance) => (firstStart - secondEnd - 1).IsBetween(0, maxDistance);
    public static bool Follows(long firstStart, long firstEnd, long secondStart, long secondEnd, int maxDistance) => (firstStart - secondEnd - 1).IsBetween(0L, (long)maxDistance);
}
