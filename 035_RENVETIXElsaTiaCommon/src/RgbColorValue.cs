namespace RENVETIX.ElsaTia.Common {
    using System;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Represents an RGB color value.
    /// Encapsulates an unsigned 4bytes color value which has an upper limit.
    /// Provides the hue, saturation and brightness of the color.
    /// </summary>
    public struct RgbColorValue : IEquatable<RgbColorValue> {
        private const uint ValidColorBitMask = 0x00FFFFFF; // 0x00rrggbb
        private const int ARGBRedShift = 16;           // 0x00rrggbb
        private const int ARGBGreenShift = 8;          // 0x00rrggbb
        private const uint InvalidColorValue = 0xFFFFFFFF;

        /// <summary>
        /// Every factory and the public constructor leave the top byte zero, so this field is the
        /// only way to get this value. default(RgbColorValue) is 0, which is valid black.
        /// </summary>
        public static readonly RgbColorValue Invalid = new RgbColorValue(InvalidColorValue);

        private readonly uint Color;//                  0x00RRGGBB

        /// <summary>
        /// Create a color from an ARGB integer; the alpha component is dropped.
        /// </summary>
        /// <returns>RgbColorValue which represents the RGB part of the integer.</returns>
        public static RgbColorValue FromArgb(int argbValue) {
            // Masking drops alpha, so 0x80FF0000 becomes 0x00FF0000. The result can never equal
            // Invalid.
            return new RgbColorValue((UInt32)(argbValue & ValidColorBitMask));
        }
        public static RgbColorValue FromRgb(int rgbValue) {
            return new RgbColorValue((UInt32)(rgbValue & ValidColorBitMask));
        }
        public static RgbColorValue FromRgb(int r, int g, int b) {
            // Out-of-range channels wrap rather than clamp: 256 becomes 0 and -1 becomes 255.
            return new RgbColorValue((Byte)(r & 0xFF), (Byte)(g & 0xFF), (Byte)(b & 0xFF));
        }

        /// <summary>
        /// Create a color from a hexadecimal "RRGGBB" string (a leading '#' is allowed).
        /// </summary>
        /// <exception cref="InvalidColorValueException">The text is no hexadecimal RGB value.</exception>
        public static RgbColorValue FromRgbString(string rgbString) {
            var hex = rgbString?.Trim().TrimStart('#');
            if (string.IsNullOrEmpty(hex) || hex.Length > 6
                || !int.TryParse(hex, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out var rgbValue))
                throw new InvalidColorValueException(rgbString);
            return FromRgb(rgbValue);
        }

        public RgbColorValue(Byte r, Byte g, Byte b) {
            Color = (uint)r << ARGBRedShift | (uint)g << ARGBGreenShift | b;
        }
        private RgbColorValue(uint value) {
            Color = value;
        }

        /// <summary>
        /// Gets only the red component of RGB.
        /// </summary>
        public Byte Red => (Byte)(Color >> ARGBRedShift & 0xFF);

        /// <summary>
        /// Gets only the green component of RGB.
        /// </summary>
        public Byte Green => (Byte)(Color >> ARGBGreenShift & 0xFF);

        /// <summary>
        /// Gets only the blue component of RGB.
        /// </summary>
        public Byte Blue => (Byte)(Color & 0xFF);

        /// <summary>
        /// Invalid reads as 255 in every channel, so these methods treat it as white.
        /// </summary>
        public float GetBrightness() {
            //(max(R,G,B)+min(R,G,B))/2
            float r = Red / 255F;
            float g = Green / 255F;
            float b = Blue / 255F;
            float max, min;
            max = r; min = r;
            if (g > max) { max = g; }
            if (b > max) { max = b; }
            if (g < min) { min = g; }
            if (b < min) { min = b; }
            return (max + min) / 2f;
        }
        public float GetSaturation() {
            float r = Red / 255F;
            float g = Green / 255F;
            float b = Blue / 255F;
            float max, min;
            max = r; min = r;
            if (g > max) { max = g; }
            if (b > max) { max = b; }
            if (g < min) { min = g; }
            if (b < min) { min = b; }
            float s = 0;
            // max == min leaves saturation 0 and avoids dividing by zero for black, where max +
            // min is 0.
            if (max != min)
                if ((max + min) / 2f <= 0.5D)
                    s = (max - min) / (max + min);
                else
                    s = (max - min) / (2 - max - min);
            return s;
        }
        /// <summary>
        /// The key by which colour lists are ordered: the hue, so colours run round the colour
        /// wheel (greys count as hue 0).
        /// </summary>
        public float ColorSortNumber => GetHue();

        public float GetHue() {
            // Greys return early so delta is never zero in the divisions below.
            if (Red == Green && Green == Blue)
                return 0f;
            float r = Red / 255F;
            float g = Green / 255F;
            float b = Blue / 255F;
            float max, min, delta;
            float h = 0;
            max = r; min = r;
            if (g > max) { max = g; }
            if (b > max) { max = b; }
            if (g < min) { min = g; }
            if (b < min) { min = b; }
            delta = max - min;
            if (r == max)
                h = (g - b) / delta;	// resulting color between yellow and magenta
            else if (g == max)
                h = 2f + (b - r) / delta;	// between cyan and yellow 
            else if (b == max)
                h = 4f + (r - g) / delta;	// between magenta and cyan
            // Sectors 0, 2 and 4 scale to 0°, 120° and 240°. For example, (255, 0, 128) gives
            // -0.502 * 60 ≈ -30.1, which wraps to 329.9.
            h *= 60f;	// degrees
            if (h < 0)
                h += 360f;
            return h;
        }

        /// <summary>
        /// All 32 bits are compared, so Invalid never equals white (0x00FFFFFF).
        /// </summary>
        public bool Equals(RgbColorValue other) {
            return Color == other.Color;
        }
        public override bool Equals(object obj) {
            if (obj == null) return false;
            return obj is RgbColorValue && Equals((RgbColorValue)obj);
        }

        public override int GetHashCode() { return Color.GetHashCode(); }
        public bool IsInvalid() { return Color == InvalidColorValue; }
        public bool IsValid() { return !IsInvalid(); }

        /// <summary>
        /// Valid colours give 0..16777215, and Invalid gives -1.
        /// </summary>
        public Int32 ToInt32() { return (int)Color; }
        public string ToString(string format) { return ToInt32().ToString(format); }

        public static bool operator ==(RgbColorValue left, RgbColorValue right) {
            return left.Color == right.Color;
        }
        public static bool operator !=(RgbColorValue left, RgbColorValue right) {
            return !(left == right);
        }
    }
}
