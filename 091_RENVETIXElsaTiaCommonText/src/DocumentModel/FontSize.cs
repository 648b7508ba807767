using System;
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {
    /// <summary>
    /// Represents a size of a font. Font size is positive, between 1 point and 1000 points.
    /// </summary>
    public struct FontSize : IEquatable<FontSize>, IComparable<FontSize> {
        /// <summary>
        /// Stored in half-points: 24 is 12 pt, and the range 2–2000 is 1–1000 pt.
        /// </summary>
        public static readonly FontSize Default = new FontSize(24);
        public static readonly FontSize SmallestSize = new FontSize(2);
        public static readonly FontSize LargestSize = new FontSize(2000);

        public static FontSize FromPoints(double value) {
            if(Double.IsNaN(value))
                throw new ArgumentOutOfRangeException(nameof(value));

            // Rounds to the nearest half point using banker's rounding. Example: 10.3 pt gives
            // 20.6, stored as 21 (10.5 pt), and 10.25 pt gives 20.5, stored as 20 (10 pt).
            var underlying = (int)Math.Round(value * 2);
            if(!underlying.IsBetween(SmallestSize.Value, LargestSize.Value))
                throw new ArgumentOutOfRangeException(nameof(value));

            return new FontSize(underlying);
        }

        /// <summary>
        /// Unlike FromPoints, NaN yields Default and out-of-range sizes are clamped instead of
        /// throwing.
        /// </summary>
        public static FontSize FromPointsClamped(double value) {
            if(Double.IsNaN(value))
                return Default;

            return new FontSize(((int)Math.Round(value * 2)).Clamp(SmallestSize.Value, LargestSize.Value));
        }

        public static FontSize FromPixels(double value) {
            if(Double.IsNaN(value))
                throw new ArgumentOutOfRangeException(nameof(value));

            // 96 px equals 72 pt, so 16 px is 12 pt.
            return FromPoints(value * 72.0 / 96.0);
        }

        public static FontSize FromPixelsClamped(double value) {
            if(Double.IsNaN(value))
                return Default;

            return FromPointsClamped(value * 72.0 / 96.0);
        }

        /// <summary>
        /// The size of a font, in half-points.
        /// </summary>
        private int Value => _Value == 0 ? Default._Value : _Value;
        /// <summary>
        /// Zero only occurs in default(FontSize). It reads as Default, so default(FontSize) equals
        /// FontSize.Default (12 pt).
        /// </summary>
        private readonly int _Value;

        private FontSize(int value) {
            _Value = value;
        }

        /// <summary>
        /// The size of a font, in points.
        /// </summary>
        public double Points => Value / 2.0;

        /// <summary>
        /// The size of a font, in device independent pixels at 96 dpi.
        /// </summary>
        public double Pixels => Points * 96.0 / 72.0;

        /// <summary>
        /// Retrieves the hash code of this object.
        /// </summary>
        /// <returns>The hash code of this object.</returns>
        public override int GetHashCode() =>
            Value ^ 0x0F1FF1F1;

        /// <summary>
        /// Determines whether another <see cref="FontSize" /> structure instance is equal to this instance.
        /// </summary>
        /// <param name="other">The structure to check for equality.</param>
        /// <returns>True if <paramref name="other" /> has the same value as this instance, or false otherwise.</returns>
        public bool Equals(FontSize other) => Value == other.Value;

        public override bool Equals(object obj) {
            if(!(obj is FontSize))
                return false;

            return Equals((FontSize)obj);
        }

        public static bool operator == (FontSize left, FontSize right) =>
            left.Equals(right);

        public static bool operator != (FontSize left, FontSize right) =>
            !left.Equals(right);

        public int CompareTo(FontSize other) =>
            Value.CompareTo(other.Value);

        public static bool operator < (FontSize left, FontSize right) =>
            left.Value < right.Value;

        public static bool operator <= (FontSize left, FontSize right) =>
            left.Value <= right.Value;

        public static bool operator > (FontSize left, FontSize right) =>
            left.Value > right.Value;

        public static bool operator >= (FontSize left, FontSize right) =>
            left.Value >= right.Value;

        public FontSize AtLeast(FontSize fontSize) =>
            new FontSize(Value.AtLeast(fontSize.Value));

        public FontSize AtMost(FontSize fontSize) =>
            new FontSize(Value.AtMost(fontSize.Value));

        public FontSize Clamp(FontSize a, FontSize b) =>
            new FontSize(Value.Clamp(a.Value, b.Value));

        public bool IsBetween(FontSize a, FontSize b) =>
            Value.IsBetween(a.Value, b.Value);

        /// <summary>
        /// The double overloads take points and clamp the result into the valid range instead of
        /// throwing.
        /// </summary>
        public FontSize AtLeast(double fontSize) =>
            FromPointsClamped(Points.AtLeast(fontSize));

        public FontSize AtMost(double fontSize) =>
            FromPointsClamped(Points.AtMost(fontSize));

        public FontSize Clamp(double a, double b) =>
            FromPointsClamped(Points.Clamp(a, b));

        public bool IsBetween(double a, double b) =>
            Points.IsBetween(a, b);

        /// <summary>
        /// Uses the current culture, so "10.5 pt" may print with a comma as the decimal separator.
        /// </summary>
        public override string ToString() =>
            Points.ToString() + " pt";
    }
}
