using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {
    /// <summary>
    /// A colour as one 32-bit ARGB value (alpha in the top byte). The value 0 is
    /// <see cref="Default"/>: no colour given, so the destination uses its inherited colour.
    /// </summary>
    public readonly struct Color : IEquatable<Color> {
        /// <summary>
        /// No explicit colour; equals default(Color).
        /// </summary>
        public static readonly Color Default = new Color(0);

        /// <summary>
        /// The ARGB value: 0xFF0000FF is opaque blue.
        /// </summary>
        public int Value { get; }

        private Color(int value) {
            Value = value;
        }

        public static Color FromValue(int argb) => new Color(argb);

        public static Color FromArgb(byte alpha, byte red, byte green, byte blue) =>
            new Color((alpha << 24) | (red << 16) | (green << 8) | blue);

        /// <summary>
        /// An opaque colour.
        /// </summary>
        public static Color FromRgb(byte red, byte green, byte blue) => FromArgb(255, red, green, blue);

        /// <summary>
        /// Reads "AARRGGBB" or "RRGGBB" (then opaque), with or without a leading '#', as
        /// <see cref="ArgbHex"/> and <see cref="ArgbHexNoPrefix"/> write them. An empty or null
        /// string gives <see cref="Default"/>.
        /// </summary>
        /// <exception cref="FormatException">The text is not 6 or 8 hex digits.</exception>
        public static Color FromHex(string hex) {
            if (string.IsNullOrEmpty(hex)) {
                return Default;
            }

            var digits = hex.StartsWith("#", StringComparison.Ordinal) ? hex.Substring(1) : hex;
            if (digits.Length != 6 && digits.Length != 8) {
                throw new FormatException(hex);
            }

            var value = uint.Parse(digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            if (digits.Length == 6) {
                value |= 0xFF000000u;
            }

            return new Color(unchecked((int)value));
        }

        public bool IsDefault => Value == 0;

        public byte Alpha => (byte)((Value >> 24) & 0xFF);

        public byte Red => (byte)((Value >> 16) & 0xFF);

        public byte Green => (byte)((Value >> 8) & 0xFF);

        public byte Blue => (byte)(Value & 0xFF);

        /// <summary>
        /// "#AARRGGBB", read back by <see cref="FromHex"/>.
        /// </summary>
        public string ArgbHex => "#" + ArgbHexNoPrefix;

        /// <summary>
        /// "AARRGGBB" in upper-case hex digits.
        /// </summary>
        public string ArgbHexNoPrefix => Value.ToString("X8", CultureInfo.InvariantCulture);

        public bool Equals(Color other) => Value == other.Value;

        public override bool Equals(object obj) => obj is Color other && Equals(other);

        public override int GetHashCode() => Value;

        public static bool operator ==(Color left, Color right) => left.Value == right.Value;

        public static bool operator !=(Color left, Color right) => left.Value != right.Value;

        public override string ToString() => IsDefault ? "Default" : ArgbHex;
    }
}
