namespace RENVETIX.ElsaTia.Common;

/// <summary>
/// Builds a <see cref="Range"/> from an int start, as <see cref="LongRangeExtensions"/> does for longs.
/// </summary>
public static class RangeExtensions
{
    /// <summary>
    /// The end is included: 5.RangeTo(7) has Length 3.
    /// </summary>
    public static Range RangeTo(this int self, int end)
    {
        return Range.StartEnd(self, end);
    }

    public static Range RangeWithLength(this int self, int length)
    {
        return Range.StartLength(self, length);
    }
}
