/*
 * Fluent shortcuts on long for building a LongRange, where 3L.RangeTo(5) covers 3, 4 and 5.
 */
namespace RENVETIX.ElsaTia.Common;

public static class LongRangeExtensions
{
    public static LongRange RangeTo(this long self, long end)
    {
        return LongRange.StartEnd(self, end);
    }

    public static LongRange RangeWithLength(this long self, long length)
    {
        return LongRange.StartLength(self, length);
    }
}
