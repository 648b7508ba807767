/*
 * Defines immutable block-level formatting values for the document model. BlockStyle holds
 * indents, spacing and text direction for subclasses to extend, and Border describes one edge line
 * by width, style and colour. Both validate in their constructors and reject negative measures, so
 * every instance already meets its range rules. Both implement Equals, GetHashCode and the == and
 * != operators consistently, so instances compare by value. Border also turns every "no line"
 * input into one canonical value.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {
	/// <summary>
	/// Abstract base for block styles. Properties are set only by the constructors, so a style
	/// never changes after creation.
	/// </summary>
	public abstract class BlockStyle : IEquatable<BlockStyle> {
		public Twip LeftIndent { get; private set; }
		public Twip RightIndent { get; private set; }
		public Twip SpacingBefore { get; private set; }
		public Twip SpacingAfter { get; private set; }
		public Direction Direction { get; private set; }
		/// <summary>
		/// Defaults are all zero with left-to-right direction. Each shorter constructor chains into
		/// the five-argument one, so validation runs in one place.
		/// </summary>
		public BlockStyle() : this(Twip.Zero, Twip.Zero, Twip.Zero, Twip.Zero, Direction.LeftToRight) { }
		public BlockStyle(Twip spacingBefore, Twip spacingAfter) : this(Twip.Zero, Twip.Zero, spacingBefore, spacingAfter, Direction.LeftToRight) { }
		public BlockStyle(Twip leftIndent, Twip rightIndent, Twip spacingBefore, Twip spacingAfter) : this(leftIndent, rightIndent, spacingBefore, spacingAfter, Direction.LeftToRight) { }
		public BlockStyle(Twip leftIndent, Twip rightIndent, Twip spacingBefore, Twip spacingAfter, Direction direction) {
			// Zero is allowed for every measure. Only negative values throw, and the exception
			// names the offending parameter.
			if (leftIndent.IsNegative) { throw new ArgumentOutOfRangeException("leftIndent"); }
			if (rightIndent.IsNegative) { throw new ArgumentOutOfRangeException("rightIndent"); }
			if (spacingBefore.IsNegative) { throw new ArgumentOutOfRangeException("spacingBefore"); }
			if (spacingAfter.IsNegative) { throw new ArgumentOutOfRangeException("spacingAfter"); }
			this.LeftIndent = leftIndent;
			this.RightIndent = rightIndent;
			this.SpacingBefore = spacingBefore;
			this.SpacingAfter = spacingAfter;
			this.Direction = direction;
		}
		public override int GetHashCode() {
			// Combines the member hashes with XOR, passing a different argument to each member's
			// GetHashCode overload. Equal styles give equal hashes because Equals compares exactly
			// these five members.
			return this.LeftIndent.GetHashCode()
				^ this.RightIndent.GetHashCode(3)
				^ this.SpacingBefore.GetHashCode(7)
				^ this.SpacingAfter.GetHashCode(11)
				^ this.Direction.GetHashCode(15);
		}
		/// <summary>
		/// Virtual so subclasses can add their own fields. The exact runtime type must match, so
		/// two different subclasses with identical base values are never equal.
		/// </summary>
		public virtual bool Equals(BlockStyle other) {
			if (object.ReferenceEquals(this, other)) { return true; }
			if (object.ReferenceEquals(other, null)) { return false; }
			if (this.GetType() != other.GetType()) { return false; }
			return this.LeftIndent == other.LeftIndent
				&& this.RightIndent == other.RightIndent
				&& this.SpacingBefore == other.SpacingBefore
				&& this.SpacingAfter == other.SpacingAfter
				&& this.Direction == other.Direction;
		}
		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj)) { return true; }
			if (obj == null) { return false; }
			if (!(obj is BlockStyle)) { return false; }
			return this.Equals((BlockStyle)obj);
		}
		/// <summary>
		/// Two nulls are equal, and a null left side is unequal to any non-null right side.
		/// Otherwise Equals handles a null right side.
		/// </summary>
		public static bool operator ==(BlockStyle left, BlockStyle right) {
			if (object.ReferenceEquals(left, right)) { return true; }
			if (object.ReferenceEquals(left, null)) { return false; }
			return left.Equals(right);
		}
		public static bool operator !=(BlockStyle left, BlockStyle right) {
			if (object.ReferenceEquals(left, right)) { return false; }
			if (object.ReferenceEquals(left, null)) { return true; }
			return left.Equals(right) == false;
		}
		public override string ToString() {
			// Produces one "Name: value" line per member, separated by CRLF.
			return String.Format("Indent-Left: {0}\r\nIndent-Right: {1}\r\nSpacing-Before: {2}\r\nSpacing-After: {3}\r\nDirection: {4}", this.LeftIndent, this.RightIndent, this.SpacingBefore, this.SpacingAfter, this.Direction);
		}
	}

	/// <summary>
	/// Sealed, so no subclass can change equality, and Equals needs no type check.
	/// </summary>
	public sealed class Border : IEquatable<Border> {
		/// <summary>
		/// Shared instances. Double differs from Single only in being two pixels wide with the same
		/// solid style; it is not a double line.
		/// </summary>
		public static readonly Border None = new Border(Twip.Zero, BorderStyle.None);
		public static readonly Border Single = new Border(Twip.FromPixels(1.0), BorderStyle.Solid, Color.Default);
		public static readonly Border Double = new Border(Twip.FromPixels(2.0), BorderStyle.Solid, Color.Default);
		public Twip Width { get; private set; }
		public BorderStyle Style { get; private set; }
		public Color Color { get; private set; }
		public Border(Twip width) : this(width, BorderStyle.Solid, Color.Default) { }
		public Border(Twip width, Color color) : this(width, BorderStyle.Solid, color) { }
		public Border(Twip width, BorderStyle style) : this(width, style, Color.Default) { }
		/// <summary>
		/// Normalises input so that each "no border" case becomes the same value. BorderStyle.None
		/// forces zero width, and a zero width with any other style turns the style into None;
		/// either way the colour is reset to the default. For example, new Border(Twip.Zero,
		/// BorderStyle.Solid, someColor) equals Border.None.
		/// </summary>
		public Border(Twip width, BorderStyle style, Color color) {
			switch (style) {
				case BorderStyle.None:
					width = Twip.Zero;
					break;
				case BorderStyle.Solid:
				default:
					// Negative widths are rejected only on this branch. With BorderStyle.None a
					// negative width is replaced by zero and never checked.
					if (width.IsZero) {
						style = BorderStyle.None;
					} else if (width.IsNegative) {
						throw new ArgumentOutOfRangeException("width");
					}
					break;
			}
			if (style == BorderStyle.None) {
				color = Color.Default;
			}
			this.Width = width;
			this.Style = style;
			this.Color = color;
		}
		/// <summary>
		/// Always produces a solid border of the new width and keeps only the colour. A zero width
		/// yields a value equal to Border.None.
		/// </summary>
		public Border Derive(Twip width) { return new Border(width, BorderStyle.Solid, this.Color); }
		public Border Derive(BorderStyle style) { return new Border(this.Width, style, this.Color); }
		public Border Derive(Twip width, BorderStyle style) { return new Border(width, style, this.Color); }
		/// <summary>
		/// If this border's style is None, the new colour is dropped, because the constructor
		/// resets it to the default.
		/// </summary>
		public Border Derive(Color color) { return new Border(this.Width, this.Style, color); }
		public override int GetHashCode() {
			return this.Style.GetHashCode()
				^ this.Width.GetHashCode(4)
				^ this.Color.GetHashCode(8);
		}
		/// <summary>
		/// Compares the normalised fields, so borders built from different but equivalent inputs
		/// compare equal.
		/// </summary>
		public bool Equals(Border other) {
			if (object.ReferenceEquals(this, other)) { return true; }
			if (object.ReferenceEquals(other, null)) { return false; }
			return this.Style == other.Style
				&& this.Width == other.Width
				&& this.Color == other.Color;
		}
		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj)) { return true; }
			if (obj == null) { return false; }
			if (!(obj is Border)) { return false; }
			return this.Equals((Border)obj);
		}
		public static bool operator ==(Border left, Border right) {
			if (object.ReferenceEquals(left, right)) { return true; }
			if (object.ReferenceEquals(left, null)) { return false; }
			return left.Equals(right);
		}
		public static bool operator !=(Border left, Border right) {
			if (object.ReferenceEquals(left, right)) { return false; }
			if (object.ReferenceEquals(left, null)) { return true; }
			return left.Equals(right) == false;
		}
		public override string ToString() {
			// Width, style and colour, separated by single spaces.
			return String.Format(("{0} {1} {2}").NlsNeutral(), this.Width, this.Style, this.Color);
		}
	}
}
