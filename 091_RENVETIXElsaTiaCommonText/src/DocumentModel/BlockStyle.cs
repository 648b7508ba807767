using System;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {

	/// <summary>Base class for styles applied to whole blocks/paragraphs/tables.
	/// </summary>
	public abstract class BlockStyle: IEquatable<BlockStyle> {

		/// <summary>Gets the left indentation of the block.</summary>
		/// <value>An instance of <see cref="Twip" />.
		/// The return value is never less than <see cref="Twip.Zero" />.
		/// </value>
		public Twip LeftIndent { get; }

		/// <summary>Gets the right indentation of the block.</summary>
		/// <value>An instance of <see cref="Twip" />.
		/// The return value is never less than <see cref="Twip.Zero" />.
		/// </value>
		public Twip RightIndent { get; }

		/// <summary>Gets the distance the containing block is spaced away from the preceding block.</summary>
		/// <value>An instance of <see cref="Twip" />.
		/// The return value is never less than <see cref="Twip.Zero" />.
		/// </value>
		public Twip SpacingBefore { get; }

		/// <summary>Gets the distance the containing block is spaced away from the succeeding block.</summary>
		/// <value>An instance of <see cref="Twip" />.
		/// The return value is never less than <see cref="Twip.Zero" />.
		/// </value>
		public Twip SpacingAfter { get; }

		/// <summary>Gets the direction (left-to-right or right-to-left) for which the block is formatted.</summary>
		/// <value>
		/// An instance of <see cref="Direction" />, representing the reading order for the block's text content.
		/// </value>
		public Direction Direction { get; }

		/// <summary>Constructs a block style without any spacing, indents and with left-to-right reading direction.
		/// </summary>
		public BlockStyle()
			: this(Twip.Zero, Twip.Zero, Twip.Zero, Twip.Zero, Direction.LeftToRight) {
		}

		/// <summary>Constructs a block style without any indents and with left-to-right reading direction.</summary>
		/// <param name="spacingBefore">The distance the containing block is to be spaced away from the preceding block.</param>
		/// <param name="spacingAfter">The distance the containing block is to be spaced away from the succeeding block.</param>
		public BlockStyle(Twip spacingBefore, Twip spacingAfter)
			: this(Twip.Zero, Twip.Zero, spacingBefore, spacingAfter, Direction.LeftToRight) {
		}

		/// <summary>Constructs a block style with left-to-right reading direction.</summary>
		/// <param name="leftIndent">The left indentation of the block.</param>
		/// <param name="rightIndent">The right indentation of the block.</param>
		/// <param name="spacingBefore">The distance the containing block is to be spaced away from the preceding block.</param>
		/// <param name="spacingAfter">The distance the containing block is to be spaced away from the succeeding block.</param>
		/// <exception cref="ArgumentOutOfRangeException">If any of the arguments is less than <see cref="Twip.Zero" />.
		/// </exception>
		public BlockStyle(Twip leftIndent, Twip rightIndent, Twip spacingBefore, Twip spacingAfter)
			: this(leftIndent, rightIndent, spacingBefore, spacingAfter, Direction.LeftToRight) {
		}

		/// <summary>Constructs a block style.</summary>
		/// <param name="leftIndent">The left indentation of the block.</param>
		/// <param name="rightIndent">The right indentation of the block.</param>
		/// <param name="spacingBefore">The distance the containing block is to be spaced away from the preceding block.</param>
		/// <param name="spacingAfter">The distance the containing block is to be spaced away from the succeeding block.</param>
		/// <param name="direction">The direction of the reading order for the block's text content.</param>
		/// <exception cref="ArgumentOutOfRangeException">If any of the arguments is less than <see cref="Twip.Zero" />.
		/// </exception>
		public BlockStyle(Twip leftIndent, Twip rightIndent, Twip spacingBefore, Twip spacingAfter, Direction direction) {
			// Every length must be zero or more, matching the documented ranges of the properties.
			if (leftIndent.IsNegative) { throw new ArgumentOutOfRangeException(nameof(leftIndent)); }
			if (rightIndent.IsNegative) { throw new ArgumentOutOfRangeException(nameof(rightIndent)); }
			if (spacingBefore.IsNegative) { throw new ArgumentOutOfRangeException(nameof(spacingBefore)); }
			if (spacingAfter.IsNegative) { throw new ArgumentOutOfRangeException(nameof(spacingAfter)); }
			this.LeftIndent = leftIndent;
			this.RightIndent = rightIndent;
			this.SpacingBefore = spacingBefore;
			this.SpacingAfter = spacingAfter;
			this.Direction = direction;
		}

		public override int GetHashCode() {
			// Each component is hashed with a different argument, so equal values in different
			// fields do not cancel out under XOR.
			return this.LeftIndent.GetHashCode() ^ this.RightIndent.GetHashCode(3) ^ this.SpacingBefore.GetHashCode(7) ^ this.SpacingAfter.GetHashCode(11)
			^ this.Direction.GetHashCode(15);

		}

		public virtual bool Equals(BlockStyle other) {
			if (object.ReferenceEquals(this, other)) { return true; }
			if (other is null) { return false; }
			// Exact runtime type must match, so two derived styles of different kinds with equal
			// base fields are unequal.
			if (this.GetType() != other.GetType()) { return false; }
			return this.LeftIndent == other.LeftIndent
				&& this.RightIndent == other.RightIndent
				&& this.SpacingBefore == other.SpacingBefore
				&& this.SpacingAfter == other.SpacingAfter
				&& this.Direction == other.Direction;

		}

		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj)) { return true; }
			if (obj is null) { return false; }
			if (!(obj is BlockStyle)) { return false; }
			return this.Equals((BlockStyle)obj);
		}

		/// <summary>
		/// Two nulls are equal; a null compared with a non-null style is unequal.
		/// </summary>
		public static bool operator ==(BlockStyle left, BlockStyle right) {
			if (object.ReferenceEquals(left, right)) { return true; }
			if (left is null) { return false; }
			return left.Equals(right);
		}

		public static bool operator !=(BlockStyle left, BlockStyle right) {
			if (object.ReferenceEquals(left, right)) { return false; }
			if (left is null) { return true; }
			return !left.Equals(right);
		}

		public override string ToString() {
			return "Indent-Left: " + this.LeftIndent + "\r\nIndent-Right: " + this.RightIndent + "\r\nSpacing-Before: " + this.SpacingBefore + "\r\nSpacing-After: "
			+ this.SpacingAfter + "\r\nDirection: " + this.Direction;
		}
	}
}
