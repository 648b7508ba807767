// Test-run stand-in for PresentationCore's Color (System.Windows.Media), written from the program's
// callers: an sRGB colour of four bytes.
namespace System.Windows.Media
{
	/// <summary>An sRGB colour with alpha.</summary>
	public struct Color : IEquatable<Color>
	{
		/// <summary>Alpha.</summary>
		public byte A { get; set; }

		/// <summary>Red.</summary>
		public byte R { get; set; }

		/// <summary>Green.</summary>
		public byte G { get; set; }

		/// <summary>Blue.</summary>
		public byte B { get; set; }

		/// <summary>A colour of the four channels.</summary>
		public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };

		/// <summary>An opaque colour of the three channels.</summary>
		public static Color FromRgb(byte r, byte g, byte b) => FromArgb(255, r, g, b);

		/// <summary>Whether both colours have the same channels.</summary>
		public bool Equals(Color color) => A == color.A && R == color.R && G == color.G && B == color.B;

		/// <inheritdoc/>
		public override bool Equals(object o) => o is Color color && Equals(color);

		/// <inheritdoc/>
		public override int GetHashCode() => (A << 24) | (R << 16) | (G << 8) | B;

		/// <summary>Whether the colours are the same.</summary>
		public static bool operator ==(Color color1, Color color2) => color1.Equals(color2);

		/// <summary>Whether the colours differ.</summary>
		public static bool operator !=(Color color1, Color color2) => !color1.Equals(color2);

		/// <inheritdoc/>
		public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
	}

	/// <summary>Named colours (the ones that the model's classes take).</summary>
	public static class Colors
	{
		/// <summary>Opaque white.</summary>
		public static Color White => Color.FromRgb(255, 255, 255);
	}
}
