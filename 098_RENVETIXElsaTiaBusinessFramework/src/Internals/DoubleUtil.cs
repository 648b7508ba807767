using System;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
    internal
    static class DoubleUtil
    {
        internal const double DBL_EPSILON = 2.220446049250313E-16;

        public static bool AreClose(double value1, double value2)
        {
            //in case they are Infinities (then epsilon check does not work)
            if (value1 == value2) return true;
            // This computes (|value1-value2| / (|value1| + |value2| + 10.0)) < DBL_EPSILON
            double eps = (Math.Abs(value1) + Math.Abs(value2) + 10.0) * DBL_EPSILON;
            double delta = value1 - value2;
            // The bounds are strict. NaN is never close. For example, 1.0 and 1.0+1e-15 give eps ≈
            // 2.66e-15, so they count as close.
            return (-eps < delta) && (eps > delta);
        }

        public static readonly double Zero = 0;
    }
}
