using System.Collections.Generic;

namespace System
{
    /// <summary>
    /// Bounds, range tests and rounding for numbers and any other <see cref="IComparable{T}"/>
    /// value (such as a twip length). All bounds are inclusive.
    /// </summary>
    public static class MathExtensions
    {
        #region Bounds

        /// <summary>
        /// The larger of the two: 3.AtLeast(5) is 5, 7.AtLeast(5) is 7.
        /// </summary>
        public static T AtLeast<T>(this T self, T minimum) where T : IComparable<T>
            => self.CompareTo(minimum) < 0 ? minimum : self;

        /// <summary>
        /// The smaller of the two: 7.AtMost(5) is 5, 3.AtMost(5) is 3.
        /// </summary>
        public static T AtMost<T>(this T self, T maximum) where T : IComparable<T>
            => self.CompareTo(maximum) > 0 ? maximum : self;

        /// <summary>
        /// Raises the value to <paramref name="minimum"/> or lowers it to <paramref name="maximum"/>:
        /// 12.Clamp(0, 10) is 10. When the maximum is below the minimum, the minimum wins.
        /// </summary>
        public static T Clamp<T>(this T self, T minimum, T maximum) where T : IComparable<T>
            => self.AtMost(maximum).AtLeast(minimum);

        /// <summary>
        /// True when the value lies between the two bounds, both included, in either order:
        /// 5.IsBetween(1, 9) and 5.IsBetween(9, 1) are both true.
        /// </summary>
        public static bool IsBetween<T>(this T self, T bound1, T bound2) where T : IComparable<T>
            => bound1.CompareTo(bound2) <= 0
                ? self.IsExactlyBetween(bound1, bound2)
                : self.IsExactlyBetween(bound2, bound1);

        /// <summary>
        /// True when <paramref name="lower"/> &lt;= value &lt;= <paramref name="upper"/>; with the
        /// upper bound below the lower one, nothing is between (3.IsExactlyBetween(3, 2) is false).
        /// </summary>
        public static bool IsExactlyBetween<T>(this T self, T lower, T upper) where T : IComparable<T>
            => self.CompareTo(lower) >= 0 && self.CompareTo(upper) <= 0;

        /// <summary>
        /// The ints from <paramref name="start"/> up to, but not including, <paramref name="end"/>:
        /// 0.To(3) gives 0, 1, 2.
        /// </summary>
        public static IEnumerable<int> To(this int start, int end)
        {
            for (int i = start; i < end; i++)
            {
                yield return i;
            }
        }

        #endregion

        #region Rounding and magnitudes

        public static int Abs(this int value) => Math.Abs(value);

        public static long Abs(this long value) => Math.Abs(value);

        public static double Abs(this double value) => Math.Abs(value);

        /// <summary>
        /// Rounds to the nearest integer, halves away from zero: 2.5 gives 3, -2.5 gives -3.
        /// </summary>
        public static double Round(this double value) => Math.Round(value, MidpointRounding.AwayFromZero);

        /// <summary>
        /// The smallest integer not below the value: 2.1 gives 3.
        /// </summary>
        public static double Ceiling(this double value) => Math.Ceiling(value);

        /// <summary>
        /// The smallest integer not below the value: 2.1.RoundUp() gives 3.
        /// </summary>
        public static double RoundUp(this double value) => Math.Ceiling(value);

        /// <summary>
        /// The largest integer not above the value: 2.9.RoundDown() gives 2.
        /// </summary>
        public static double RoundDown(this double value) => Math.Floor(value);

        public static bool IsNaN(this double value) => double.IsNaN(value);

        /// <summary>
        /// The value, or the fallback when the value is NaN.
        /// </summary>
        public static double IfNaN(this double value, double fallback) => double.IsNaN(value) ? fallback : value;

        /// <summary>
        /// The value, or the fallback when the value is infinite or NaN.
        /// </summary>
        public static double IfInfinityOrNan(this double value, double fallback) => value.IsInfinityOrNan() ? fallback : value;

        public static bool IsInfinityOrNan(this double value) => double.IsInfinity(value) || double.IsNaN(value);

        #endregion
    }
}
