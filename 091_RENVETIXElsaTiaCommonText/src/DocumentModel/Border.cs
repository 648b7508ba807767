using System;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {
	/// <summary>Describes a border.</summary>
	/// <threadsafety static="true" instance="true" />
	public sealed class Border: IEquatable<Border> {

		/// <summary>The border width.</summary>
		public Twip Width { get; }

		/// <summary>The style of the border.</summary>
		public BorderStyle Style { get; }

		/// <summary>The color of the border.</summary>
		public Color Color { get; }

		/// <summary>Constructs a border of the specified width.</summary>
		/// <remarks>The border style is set to <see cref="BorderStyle.Solid" /> and the color to <see cref="Color.Default" />.</remarks>
		/// <param name="width">Value indicating the border width, must not be negative.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="width" /> is negative</exception>
		public Border(Twip width)
			: this(width, BorderStyle.Solid, Color.Default) {
		}

		/// <summary>Constructs a border of the specified width and color.</summary>
		/// <remarks>The border style is set to <see cref="BorderStyle.Solid" />.</remarks>
		/// <param name="width">Value indicating the border width, must not be negative.</param>
		/// <param name="color">A <see cref="Color" /> value indicating the border color. Note that for <see cref="BorderStyle.None" />, this parameter is ignored.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="width" /> is negative</exception>
		public Border(Twip width, Color color)
			: this(width, BorderStyle.Solid, color) {
		}

		/// <summary>Constructs a border of the specified width and color.</summary>
		/// <remarks>The border color is set to <see cref="Color.Default" />.</remarks>
		/// <param name="width">Value indicating the border width, must not be negative.</param>
		/// <param name="style">A <see cref="BorderStyle" /> indicating the pattern to use for the border.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="width" /> is negative</exception>
		public Border(Twip width, BorderStyle style)
			: this(width, style, Color.Default) {
		}

		/// <summary>Constructs a border of the specified width, style and color.</summary>
		/// <param name="width">Value indicating the border width, must not be negative.</param>
		/// <param name="style">A <see cref="BorderStyle" /> indicating the pattern to use for the border.
		/// </param>
		/// <param name="color">A <see cref="Color" /> value indicating the border color. Note that for <see cref="BorderStyle.None" />, this parameter is ignored.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="width" /> is negative</exception>
		public Border(Twip width, BorderStyle style, Color color) {
			// Normalises to one form: style None forces width zero, and zero width forces style
			// None, so equal-looking borders compare equal.
			switch (style) {
				case BorderStyle.None:
					width = Twip.Zero;
					break;
				default:
					// A zero width turns any style into None instead of failing; only negative
					// widths throw.
					if (width.IsZero) {
						style = BorderStyle.None;
					}
					else if (width.IsNegative) {
						throw new ArgumentOutOfRangeException(nameof(width));
					}
					break;
			}
			// A border with no style drops its color, so a None border always equals Border.None
			// whatever color was given.
			if (style == BorderStyle.None) {
				color = Color.Default;
			}
			this.Width = width;
			this.Style = style;
			this.Color = color;
		}

		/// <summary>
		/// Always solid, keeping only the color; a zero width still yields None.
		/// </summary>
		public Border Derive(Twip width) {
			return new Border(width: width, style: BorderStyle.Solid, color: this.Color);
		}

		/// <summary>
		/// Deriving style None from a visible border also resets width and color.
		/// </summary>
		public Border Derive(BorderStyle style) {
			return new Border(width: this.Width, style: style, color: this.Color);
		}

		public Border Derive(Twip width, BorderStyle style) {
			return new Border(width: width, style: style, color: this.Color);
		}

		public Border Derive(Color color) {
			return new Border(width: this.Width, style: this.Style, color: color);
		}

		/// <summary>
		/// The width and color hashes take different arguments so their XOR does not cancel.
		/// </summary>
		public override int GetHashCode() {
			return this.Style.GetHashCode() ^ this.Width.GetHashCode(4) ^ this.Color.GetHashCode(8);
		}

		public bool Equals(Border other) {
			if (object.ReferenceEquals(this, other)) { return true; }
			if (other is null) { return false; }
			return this.Style == other.Style && this.Width == other.Width && this.Color == other.Color;
		}

		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj)) { return true; }
			if (obj is null) { return false; }
			if (!(obj is Border)) { return false; }
			return this.Equals((Border)obj);
		}

		public static bool operator ==(Border left, Border right) {
			if (object.ReferenceEquals(left, right)) { return true; }
			if (left is null) { return false; }
			return left.Equals(right);
		}

		public static bool operator !=(Border left, Border right) {
			if (object.ReferenceEquals(left, right)) { return false; }
			if (left is null) { return true; }
			return !left.Equals(right);
		}

		public override string ToString() {
			return string.Format("{0} {1} {2}".NlsNeutral(), this.Width, this.Style, this.Color);
		}

		/// <summary>Describes an empty border.</summary>
		/// <value>The shared instance of <see cref="Border" />.</value>
		/// <threadsafety static="true" instance="true" />
		public static readonly Border None = new Border(width: Twip.Zero, style: BorderStyle.None);

		/// <summary>Describes a single, <see cref="Twip.FromPixels" />(1.0) Pixels wide, solid border.</summary>
		/// <value>The shared instance of <see cref="Border" />.</value>
		/// <threadsafety static="true" instance="true" />
		public static readonly Border Single = new Border(width: Twip.FromPixels(1.0), style: BorderStyle.Solid, color: Color.Default);

		/// <summary>Describes a double-width, <see cref="Twip.FromPixels" />(2.0) Pixels wide, solid border.</summary>
		/// <value>The shared instance of <see cref="Border" />.</value>
		/// <threadsafety static="true" instance="true" />
		public static readonly Border Double = new Border(width: Twip.FromPixels(2.0), style: BorderStyle.Solid, color: Color.Default);
	}
}
