using System;
namespace RENVETIX.ElsaTia.Common.Geometry;

public static class DoubleUtil
{
    /// <summary>
    /// Equal to 2^-52, the gap between 1.0 and the next larger double.
    /// </summary>
    public const double Epsilon = 2.220446049250313e-16;

    public static readonly double Zero = 0;

    /// <summary>
    /// Relative tolerance with a +10 floor. Near zero, values count as close if they differ by less
    /// than about 2.2e-15.
    /// </summary>
    public static bool AreClose(double value1, double value2)
    {
        //in case they are Infinities (then epsilon check does not work)
        if (value1 == value2) return true;
        // This computes (|value1-value2| / (|value1| + |value2| + 10.0)) < DBL_EPSILON
        double eps = (Math.Abs(value1) + Math.Abs(value2) + 10.0) * Epsilon;
        double delta = value1 - value2;
        return (-eps < delta) && (eps > delta);
    }
    /// <summary>
    /// Tolerance is 10 * Epsilon, about 2.2e-15.
    /// </summary>
    public static bool IsZero(double value)
    {
        return Math.Abs(value) < 10.0 * Epsilon;
    }
}
