#pragma warning disable

namespace System
{
    /// <summary>
    /// Tolerance-based comparisons for doubles and floats, plus byte-size formatting. All equality
    /// checks use a fixed absolute tolerance of 0.0001.
    /// </summary>
    public static class MoreMathExtensions
    {
        #region Equality
        
        public static bool AlmostEqual(this double a, double b)
            => DefaultEpsilon.IsEqual(a, b);

        public static bool NotTheLeastEqual(this double a, double b)
            => DefaultEpsilon.IsNotEqual(a, b);
        
        public static bool IsZero(this double value)
            => value.AlmostEqual(0d);

        public static bool IsNotZero(this double value)
            => value.NotTheLeastEqual(0d);
        
        /// <summary>
        /// True when a is below b by more than the tolerance.
        /// </summary>
        public static bool IsLowerThan(this double a, double b)
            => a < b && a.NotTheLeastEqual(b);

        /// <summary>
        /// True when a is above b by more than the tolerance.
        /// </summary>
        public static bool IsGreaterThan(this double a, double b)
            => a > b && a.NotTheLeastEqual(b);

        public static bool IsZero(this float value)
            => ((double) value).IsZero();

        public static bool IsNotZero(this float value)
            => ((double) value).IsNotZero();

        private static readonly Epsilon DefaultEpsilon = new Epsilon(0.0001d);

        private struct Epsilon
        {
            private readonly double Value;

            public Epsilon(double value)
            {
                this.Value = value;
            }

            internal bool IsEqual(double a, double b)
            {
                // The exact check comes first so that equal infinities, whose difference is NaN,
                // still compare equal. A NaN argument is never equal.
                return a == b || Math.Abs(a - b) < this.Value;
            }
            internal bool IsNotEqual(double a, double b)
            {
                // A difference exactly equal to the tolerance is neither equal nor not-equal, so
                // IsNotEqual is not the negation of IsEqual.
                return a != b && Math.Abs(a - b) > this.Value;
            }
        }

        #endregion

        #region Sizes
        
        /// <summary>
        /// Values above long.MaxValue become negative after the cast and throw.
        /// </summary>
        public static string ToHumanReadableByteSize(this ulong size)
            => ((long)size).ToHumanReadableByteSize();

        /// <summary>
        /// A duration in milliseconds as short text with the two largest units, e.g. 850 gives
        /// "850 ms", 12500 gives "12.5 s", 125000 gives "2 min 5 s" and 7380000 gives "2 h 3 min".
        /// Negative durations are shown with a leading minus.
        /// </summary>
        public static string ToHumanReadableTime(this double milliseconds)
        {
            if (double.IsNaN(milliseconds) || double.IsInfinity(milliseconds))
            {
                return milliseconds.ToString();
            }

            if (milliseconds < 0)
            {
                return "-" + (-milliseconds).ToHumanReadableTime();
            }

            // A non-breaking space keeps each number and its unit on one line.
            if (milliseconds < 1000)
            {
                return $"{milliseconds:0}\u00A0ms";
            }

            var time = TimeSpan.FromMilliseconds(milliseconds);
            if (time.TotalMinutes < 1)
            {
                return $"{time.TotalSeconds:0.#}\u00A0s";
            }

            if (time.TotalHours < 1)
            {
                return $"{time.Minutes}\u00A0min {time.Seconds}\u00A0s";
            }

            return $"{(long)time.TotalHours}\u00A0h {time.Minutes}\u00A0min";
        }

        public static string ToHumanReadableByteSize(this long size)
        {
            if (size < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(size), "Size must be positive");
            }

            if (size == 0)
            {
                return "0 B";
            }

            string[] suffixes = ["B", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB"];
            // Integer part of log base 1024 picks the unit, e.g. 1536 gives magnitude 1, so 1.5
            // KB.
            var magnitude = (int) (Math.Log10(size) / Math.Log10(1024));
            // A non-breaking space keeps the number and unit on one line.
            return $"{size / Math.Pow(1024, magnitude):0.##}\u00A0{suffixes[magnitude]}";
        }
        
        #endregion
    }
}
