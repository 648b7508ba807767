using System;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
	/// <summary>
	/// Contains table style metadata: indents and spacing around the table (from
	/// <see cref="BlockStyle"/>) and the horizontal alignment of the table between the margins.
	/// </summary>
	public sealed class TableStyle : BlockStyle, IEquatable<TableStyle>
	{
		/// <summary>
		/// A left-aligned, left-to-right table without indents or spacing.
		/// </summary>
		public static readonly TableStyle Default = new TableStyle(HorizontalAlignment.Left);

		/// <summary>
		/// Gets the horizontal alignment of the table.
		/// </summary>
		public HorizontalAlignment Alignment { get; }

		/// <summary>
		/// Initializes a new left-to-right <see cref="TableStyle"/> without indents or spacing.
		/// </summary>
		/// <param name="alignment">The horizontal alignment of the table.</param>
		public TableStyle(HorizontalAlignment alignment)
			: this(Twip.Zero, Twip.Zero, Twip.Zero, Twip.Zero, alignment, Direction.LeftToRight) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TableStyle"/> class.
		/// </summary>
		/// <param name="leftIndent">The left indentation of the table.</param>
		/// <param name="rightIndent">The right indentation of the table.</param>
		/// <param name="spacingBefore">The distance to the preceding block.</param>
		/// <param name="spacingAfter">The distance to the succeeding block.</param>
		/// <param name="alignment">The horizontal alignment of the table.</param>
		/// <param name="direction">The reading order of the table.</param>
		/// <exception cref="ArgumentOutOfRangeException">An indent or spacing is negative.</exception>
		public TableStyle(Twip leftIndent, Twip rightIndent, Twip spacingBefore, Twip spacingAfter, HorizontalAlignment alignment, Direction direction)
			: base(leftIndent, rightIndent, spacingBefore, spacingAfter, direction)
		{
			Alignment = alignment;
		}

		/// <summary>
		/// Derives a new <see cref="TableStyle"/> with changed left and right indents, keeping all other attributes.
		/// </summary>
		public TableStyle DeriveWithIndent(Twip newLeftIndent, Twip newRightIndent)
			=> new TableStyle(newLeftIndent, newRightIndent, SpacingBefore, SpacingAfter, Alignment, Direction);

		/// <inheritdoc />
		public bool Equals(TableStyle other) => base.Equals(other) && Alignment == other.Alignment;

		/// <inheritdoc />
		public override bool Equals(BlockStyle other) => Equals(other as TableStyle);

		/// <inheritdoc />
		public override int GetHashCode() => base.GetHashCode() ^ Alignment.GetHashCode(20);

		/// <inheritdoc />
		public override string ToString() => base.ToString() + "\r\nAlignment: " + Alignment;
	}
}
