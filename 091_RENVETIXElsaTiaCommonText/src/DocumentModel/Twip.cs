using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {
    /// <summary>
    /// A length in twips, a twentieth of a point: 20 twips make 1 pt, 1440 make an inch, 15 make
    /// a device independent pixel at 96 dpi. The value may be negative (a hanging indent).
    /// </summary>
    public readonly struct Twip : IEquatable<Twip>, IComparable<Twip> {
        private const double TwipsPerPoint = 20.0;
        private const double TwipsPerInch = 1440.0;
        private const double TwipsPerPixel = TwipsPerInch / 96.0;
        private const double TwipsPerMillimeter = TwipsPerInch / 25.4;

        /// <summary>
        /// Zero length; equals default(Twip).
        /// </summary>
        public static readonly Twip Zero = new Twip(0);

        /// <summary>
        /// The length in twips.
        /// </summary>
        public int Value { get; }

        /// <summary>
        /// Creates a length of <paramref name="twips"/> twips.
        /// </summary>
        public Twip(int twips) {
            Value = twips;
        }

        /// <summary>
        /// Rounds to the nearest twip: 8.0 pt gives 160 twips.
        /// </summary>
        public static Twip FromPoints(double points) => FromTwips(points * TwipsPerPoint, nameof(points));

        /// <summary>
        /// Device independent pixels at 96 dpi: 1 px gives 15 twips.
        /// </summary>
        public static Twip FromPixels(double pixels) => FromTwips(pixels * TwipsPerPixel, nameof(pixels));

        /// <summary>
        /// 10 mm gives 567 twips.
        /// </summary>
        public static Twip FromMillimeters(double millimeters) => FromTwips(millimeters * TwipsPerMillimeter, nameof(millimeters));

        /// <summary>
        /// 1 inch gives 1440 twips.
        /// </summary>
        public static Twip FromInches(double inches) => FromTwips(inches * TwipsPerInch, nameof(inches));

        private static Twip FromTwips(double twips, string parameterName) {
            if (double.IsNaN(twips) || twips > int.MaxValue || twips < int.MinValue) {
                throw new ArgumentOutOfRangeException(parameterName);
            }

            return new Twip((int)Math.Round(twips));
        }

        public bool IsZero => Value == 0;

        public bool IsNegative => Value < 0;

        public bool IsPositive => Value > 0;

        /// <summary>
        /// The same length with the sign flipped.
        /// </summary>
        public Twip Negate() => new Twip(-Value);

        /// <summary>
        /// The length in points: 160 twips give 8.0.
        /// </summary>
        public double Points => Value / TwipsPerPoint;

        /// <summary>
        /// The length in device independent pixels at 96 dpi.
        /// </summary>
        public double Pixels => Value / TwipsPerPixel;

        /// <summary>
        /// The length in millimeters.
        /// </summary>
        public double Millimeters => Value / TwipsPerMillimeter;

        /// <summary>
        /// The length in inches.
        /// </summary>
        public double Inches => Value / TwipsPerInch;

        public double ToPoints() => Points;

        public double ToPixels() => Pixels;

        public bool Equals(Twip other) => Value == other.Value;

        public override bool Equals(object obj) => obj is Twip other && Equals(other);

        public override int GetHashCode() => Value;

        public int CompareTo(Twip other) => Value.CompareTo(other.Value);

        public static bool operator ==(Twip left, Twip right) => left.Value == right.Value;

        public static bool operator !=(Twip left, Twip right) => left.Value != right.Value;

        public static bool operator <(Twip left, Twip right) => left.Value < right.Value;

        public static bool operator >(Twip left, Twip right) => left.Value > right.Value;

        public static bool operator <=(Twip left, Twip right) => left.Value <= right.Value;

        public static bool operator >=(Twip left, Twip right) => left.Value >= right.Value;

        public static Twip operator +(Twip left, Twip right) => new Twip(left.Value + right.Value);

        public static Twip operator -(Twip left, Twip right) => new Twip(left.Value - right.Value);

        public static Twip operator -(Twip value) => new Twip(-value.Value);

        /// <summary>
        /// Twips as an invariant integer followed by "tw", e.g. "160tw".
        /// </summary>
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture) + "tw";
    }
}
