/*
 * Stores line spacing as a whole number of tenths of a line, so 1.0 line is 10 and 1.5 lines is
 * 15. A stored zero, as in a default-constructed value, is treated as single spacing. Values enter
 * through FromLines, which rejects NaN or anything outside 0.5 to 100 lines, or through
 * FromLinesClamped, which pulls the value into that range first. Equality, hashing and comparison
 * all read the normalised tenths, so a default value equals Single.
 */
using System;
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {
    /// <summary>
    /// Represents a line space to be used for specifying line spacing. Line space is positive,
    /// between 0.5 lines and 100 lines.
    /// </summary>
    public struct LineSpacing : IEquatable<LineSpacing>, IComparable<LineSpacing> {
        public const double SmallestSize = 0.5;
        public const double LargestSize = 100;
        public static readonly LineSpacing Single = new LineSpacing(10);

        public static LineSpacing FromLines(double value) {
            if(Double.IsNaN(value) || !value.IsBetween(SmallestSize, LargestSize))
                throw new ArgumentOutOfRangeException(nameof(value));

            // Math.Round's default rounds halves to even: 1.25 lines becomes 12.5 tenths, which
            // rounds to 12, or 1.2 lines.
            return new LineSpacing((int)Math.Round(value * 10));
        }

        public static LineSpacing FromLinesClamped(double value) {
            if(Double.IsNaN(value))
                throw new ArgumentOutOfRangeException(nameof(value));

            // NaN still throws here, while other out-of-range input is clamped first: 150 lines
            // becomes 1000 tenths and 0.1 becomes 5.
            return new LineSpacing((int)Math.Round(value.Clamp(SmallestSize, LargestSize) * 10));
        }

        /// <summary>
        /// The line spacing, in tenths of a line.
        /// </summary>
        private int Value => _Value == 0 ? Single._Value : _Value;
        private readonly int _Value;

        private LineSpacing(int value) {
            _Value = value;
        }

        /// <summary>
        /// The line spacing, in lines.
        /// </summary>
        public double Lines => Value / 10.0;

        public override int GetHashCode() =>
            Value ^ 0x0E21123E;

        public bool Equals(LineSpacing other) => Value == other.Value;

        public override bool Equals(object obj) {
            if(!(obj is LineSpacing))
                return false;

            return Equals((LineSpacing)obj);
        }

        public static bool operator == (LineSpacing left, LineSpacing right) =>
            left.Equals(right);

        public static bool operator != (LineSpacing left, LineSpacing right) =>
            !left.Equals(right);

        public int CompareTo(LineSpacing other) =>
            Value.CompareTo(other.Value);

        public bool IsZero => Value == 0;
        public bool IsPositive => Value > 0;
        public bool IsNegative => Value < 0;

        public static bool operator < (LineSpacing left, LineSpacing right) =>
            left.Value < right.Value;

        public static bool operator <= (LineSpacing left, LineSpacing right) =>
            left.Value <= right.Value;

        public static bool operator > (LineSpacing left, LineSpacing right) =>
            left.Value > right.Value;

        public static bool operator >= (LineSpacing left, LineSpacing right) =>
            left.Value >= right.Value;

        /// <summary>
        /// These overloads work on tenths directly and build the result without any range check.
        /// </summary>
        public LineSpacing AtLeast(LineSpacing lineSpacing) =>
            new LineSpacing(Value.AtLeast(lineSpacing.Value));

        public LineSpacing AtMost(LineSpacing lineSpacing) =>
            new LineSpacing(Value.AtMost(lineSpacing.Value));

        public LineSpacing Clamp(LineSpacing a, LineSpacing b) =>
            new LineSpacing(Value.Clamp(a.Value, b.Value));

        public bool IsBetween(LineSpacing a, LineSpacing b) =>
            Value.IsBetween(a.Value, b.Value);

        /// <summary>
        /// The result passes through FromLines, so a bound outside 0.5 to 100 lines that ends up
        /// selected throws instead of being clamped.
        /// </summary>
        public LineSpacing AtLeast(double lines) =>
            FromLines(Lines.AtLeast(lines));

        public LineSpacing AtMost(double lines) =>
            FromLines(Lines.AtMost(lines));

        public LineSpacing Clamp(double a, double b) =>
            FromLines(Lines.Clamp(a, b));

        public bool IsBetween(double a, double b) =>
            Lines.IsBetween(a, b);

        /// <summary>
        /// Shows one decimal place in the current culture, for example "1.5 li".
        /// </summary>
        public override string ToString() => $"{Lines:F1} li";
    }
}
