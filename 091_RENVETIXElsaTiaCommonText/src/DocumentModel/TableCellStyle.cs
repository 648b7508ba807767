using System;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
	/// <summary>
	/// Contains table cell style metadata, such as vertical alignment and borders.
	/// </summary>
	public sealed class TableCellStyle : IEquatable<TableCellStyle>
	{
		/// <summary>
		/// These shared instances are immutable, so they can be reused without being copied.
		/// </summary>
		public static readonly TableCellStyle DefaultNoBorder = new TableCellStyle(VerticalAlignment.Top, Border.None, Color.Default);
		public static readonly TableCellStyle DefaultSingleBorder = new TableCellStyle(VerticalAlignment.Top, Border.Single, Color.Default);
		public static readonly TableCellStyle DefaultDoubleBorder = new TableCellStyle(VerticalAlignment.Top, Border.Double, Color.Default);

		/// <summary>
		/// The hash is computed once in the constructor, which is valid only while every property
		/// stays read-only.
		/// </summary>
		private readonly int HashCode;

		/// <summary>
		/// Gets the vertical alignment of lines in this cell.
		/// </summary>
		public VerticalAlignment VerticalAlignment { get; }

		/// <summary>
		/// Gets the border style of the cell on all four sides.
		/// </summary>
		public Border Border { get; }

		/// <summary>
		/// Gets a value indicating whether this object has explicitly specified border metadata for all four sides of the cell separately.
		/// </summary>
		public bool HasExplicitBorder { get; }

		/// <summary>
		/// Gets the left border metadata of this cell, or <see cref="DocumentModel.Border.None"/> if <see cref="HasExplicitBorder"/> is <c>false</c>.
		/// </summary>
		public Border ExplicitLeftBorder { get; }

		/// <summary>
		/// Gets the top border metadata of this cell, or <see cref="DocumentModel.Border.None"/> if <see cref="HasExplicitBorder"/> is <c>false</c>.
		/// </summary>
		public Border ExplicitTopBorder { get; }

		/// <summary>
		/// Gets the right border metadata of this cell, or <see cref="DocumentModel.Border.None"/> if <see cref="HasExplicitBorder"/> is <c>false</c>.
		/// </summary>
		public Border ExplicitRightBorder { get; }

		/// <summary>
		/// Gets the bottom border metadata of this cell, or <see cref="DocumentModel.Border.None"/> if <see cref="HasExplicitBorder"/> is <c>false</c>.
		/// </summary>
		public Border ExplicitBottomBorder { get; }

		/// <summary>
		/// Gets the <see cref="Color"/> of this cell's background.
		/// </summary>
		public Color Background { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="TableCellStyle"/> class.
		/// </summary>
		public TableCellStyle() : this(VerticalAlignment.Top, Border.None, false, Border.None, Border.None, Border.None, Border.None, Color.Default) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TableCellStyle"/> class with vertical alignment of text set as desired.
		/// </summary>
		/// <param name="verticalAlignment">The <see cref="VerticalAlignment"/> to apply to text lines inside the cell.</param>
		public TableCellStyle(VerticalAlignment verticalAlignment) : this(verticalAlignment, Border.None, false, Border.None, Border.None, Border.None, Border.None, Color.Default) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TableCellStyle"/> class with border for all four cell sides set as desired.
		/// </summary>
		/// <param name="border">The <see cref="DocumentModel.Border"/> to apply to cell sides.</param>
		public TableCellStyle(Border border) : this(VerticalAlignment.Top, border, false, Border.None, Border.None, Border.None, Border.None, Color.Default) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TableCellStyle"/> class with vertical alignment of text and border for all four cell sides set as desired.
		/// </summary>
		/// <param name="verticalAlignment">The <see cref="VerticalAlignment"/> to apply to text lines inside the cell.</param>
		/// <param name="border">The <see cref="DocumentModel.Border"/> to apply to cell sides.</param>
		public TableCellStyle(VerticalAlignment verticalAlignment, Border border) : this(verticalAlignment, border, false, Border.None, Border.None, Border.None, Border.None, Color.Default) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TableCellStyle"/> class with vertical alignment of text, border and background for all four cell sides set as desired.
		/// </summary>
		/// <param name="verticalAlignment">The <see cref="VerticalAlignment"/> to apply to text lines inside the cell.</param>
		/// <param name="border">The <see cref="DocumentModel.Border"/> to apply to cell sides.</param>
		/// <param name="background">The background color of the cell.</param>
		public TableCellStyle(VerticalAlignment verticalAlignment, Border border, Color background) : this(verticalAlignment, border, false, Border.None, Border.None, Border.None, Border.None, background) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TableCellStyle"/> class with  border on each of the four cell sides, and default vertical alignment of <see cref="VerticalAlignment.Top"/>.
		/// </summary>
		/// <param name="explicitLeftBorder">The left border for the cell.</param>
		/// <param name="explicitTopBorder">The top border for the cell.</param>
		/// <param name="explicitRightBorder">The right border for this cell.</param>
		/// <param name="explicitBottomBorder">The bottom border for this cell.</param>
		public TableCellStyle(Border explicitLeftBorder, Border explicitTopBorder, Border explicitRightBorder, Border explicitBottomBorder)
			: this(VerticalAlignment.Top, Border.None, true, explicitLeftBorder, explicitTopBorder, explicitRightBorder, explicitBottomBorder, Color.Default) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TableCellStyle"/> class with border on each of the four cell sides, and desired vertical alignment of text.
		/// </summary>
		/// <param name="verticalAlignment">The <see cref="VerticalAlignment"/> to apply to text lines inside the cell.</param>
		/// <param name="explicitLeftBorder">The left border for the cell.</param>
		/// <param name="explicitTopBorder">The top border for the cell.</param>
		/// <param name="explicitRightBorder">The right border for this cell.</param>
		/// <param name="explicitBottomBorder">The bottom border for this cell.</param>
		public TableCellStyle(VerticalAlignment verticalAlignment, Border explicitLeftBorder, Border explicitTopBorder, Border explicitRightBorder, Border explicitBottomBorder)
			: this(verticalAlignment, Border.None, true, explicitLeftBorder, explicitTopBorder, explicitRightBorder, explicitBottomBorder, Color.Default) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TableCellStyle"/> class with border on each of the four cell sides, desired vertical alignment of text and cell background.
		/// </summary>
		/// <param name="verticalAlignment">The <see cref="VerticalAlignment"/> to apply to text lines inside the cell.</param>
		/// <param name="explicitLeftBorder">The left border for the cell.</param>
		/// <param name="explicitTopBorder">The top border for the cell.</param>
		/// <param name="explicitRightBorder">The right border for this cell.</param>
		/// <param name="explicitBottomBorder">The bottom border for this cell.</param>
		/// <param name="background">The background color of the cell.</param>
		public TableCellStyle(VerticalAlignment verticalAlignment, Border explicitLeftBorder, Border explicitTopBorder, Border explicitRightBorder, Border explicitBottomBorder, Color background)
			: this(verticalAlignment, Border.None, true, explicitLeftBorder, explicitTopBorder, explicitRightBorder, explicitBottomBorder, background) { }

		/// <summary>
		/// Border and the four explicit sides are mutually exclusive: in explicit mode Border is
		/// forced to None, and otherwise all sides are forced to None. This gives each style a
		/// single representation for equality and hashing.
		/// </summary>
		private TableCellStyle(VerticalAlignment verticalAlignment, Border border, bool hasExplicitBorder, Border explicitLeftBorder, Border explicitTopBorder, Border explicitRightBorder, Border explicitBottomBorder, Color background)
		{
			VerticalAlignment = verticalAlignment;
			HasExplicitBorder = hasExplicitBorder;
			if (hasExplicitBorder)
			{
				Border = Border.None;
				// Null sides become None, so the properties are never null after construction.
				ExplicitLeftBorder = explicitLeftBorder ?? Border.None;
				ExplicitTopBorder = explicitTopBorder ?? Border.None;
				ExplicitRightBorder = explicitRightBorder ?? Border.None;
				ExplicitBottomBorder = explicitBottomBorder ?? Border.None;
			}
			else
			{
				// A null uniform border becomes None, matching how null explicit sides are
				// handled.
				Border = border ?? Border.None;
				ExplicitLeftBorder = Border.None;
				ExplicitTopBorder = Border.None;
				ExplicitRightBorder = Border.None;
				ExplicitBottomBorder = Border.None;
			}

			Background = background;

			HashCode = GetHashCodeWorker();
		}

		/// <inheritdoc />
		public bool Equals(TableCellStyle other)
		{
			if (ReferenceEquals(this, other))
			{
				return true;
			}

			if (other is null)
			{
				return false;
			}

			// Because the constructor normalises the unused borders to None, a field-by-field
			// comparison is sufficient. A uniform Single border still differs from four explicit
			// Single sides, since HasExplicitBorder is part of the comparison.
			return VerticalAlignment == other.VerticalAlignment
				&& HasExplicitBorder == other.HasExplicitBorder
				&& Border == other.Border
				&& ExplicitLeftBorder == other.ExplicitLeftBorder
				&& ExplicitTopBorder == other.ExplicitTopBorder
				&& ExplicitRightBorder == other.ExplicitRightBorder
				&& ExplicitBottomBorder == other.ExplicitBottomBorder
				&& Background == other.Background;
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			if (obj is null)
			{
				return false;
			}

			if (!(obj is TableCellStyle typedObj))
			{
				return false;
			}

			return Equals(typedObj);
		}

		/// <summary>
		/// Whether two instances of <see cref="TableCellStyle"/> are equal.
		/// </summary>
		/// <param name="left">A table cell style instance or <c>null</c>.</param>
		/// <param name="right">A table cell style instance or <c>null</c>.</param>
		/// <returns><c>true</c> if both objects are the same reference, or consider themselves equal, since their states are identical. <c>false</c> otherwise, including only one being <c>null</c>.</returns>
		public static bool operator ==(TableCellStyle left, TableCellStyle right)
		{
			// This also covers two nulls, which are equal; a null on the left alone then returns
			// false.
			if (ReferenceEquals(left, right))
			{
				return true;
			}

			if (left is null)
			{
				return false;
			}

			return left.Equals(right);
		}

		/// <summary>
		/// Whether two instances of <see cref="TableCellStyle"/> are not equal.
		/// </summary>
		/// <param name="left">A table cell style instance or <c>null</c>.</param>
		/// <param name="right">A table cell style instance or <c>null</c>.</param>
		/// <returns><c>false</c> if both objects are the same reference, or consider themselves equal, since their states are identical. <c>true</c> otherwise, including only one being <c>null</c>.</returns>
		public static bool operator !=(TableCellStyle left, TableCellStyle right)
		{
			// This mirrors operator == and must stay its exact negation.
			if (ReferenceEquals(left, right))
			{
				return false;
			}

			if (left is null)
			{
				return true;
			}

			return !left.Equals(right);
		}

		/// <summary>
		/// Shifting each component by a different amount keeps equal values in different properties
		/// from cancelling each other out in the XOR.
		/// </summary>
		private int GetHashCodeWorker()
			=> VerticalAlignment.GetHashCode()
				^ HasExplicitBorder.GetHashCode(3)
				^ Border.GetHashCode(7)
				^ Background.GetHashCode(12)
				^ ExplicitLeftBorder.GetHashCode(15)
				^ ExplicitRightBorder.GetHashCode(19)
				^ ExplicitTopBorder.GetHashCode(24)
				^ ExplicitBottomBorder.GetHashCode(27);

		/// <inheritdoc />
		public override int GetHashCode() => HashCode;

		/// <summary>
		/// Derives a new <see cref="TableCellStyle"/> object from this instance, changing the vertical alignment style while preserving all other style attributes.
		/// </summary>
		/// <param name="newVerticalAlignment">The new <see cref="VerticalAlignment"/> to apply to text lines inside the cell.</param>
		/// <returns>A new <see cref="TableCellStyle"/> object with changed property.</returns>
		public TableCellStyle Derive(VerticalAlignment newVerticalAlignment)
			=> new TableCellStyle(newVerticalAlignment, Border, HasExplicitBorder, ExplicitLeftBorder, ExplicitTopBorder, ExplicitRightBorder, ExplicitBottomBorder, Background);

		/// <summary>
		/// Derives a new <see cref="TableCellStyle"/> object from this instance, changing <see cref="ExplicitLeftBorder"/>, <see cref="ExplicitTopBorder"/>,
		/// <see cref="ExplicitRightBorder"/> and <see cref="ExplicitBottomBorder"/> properties while preserving all other style attributes.
		/// </summary>
		/// <param name="newExplicitLeftBorder">The new left border style.</param>
		/// <param name="newExplicitTopBorder">The new top border style.</param>
		/// <param name="newExplicitRightBorder">The new right border style.</param>
		/// <param name="newExplicitBottomBorder">The new bottom border style.</param>
		/// <returns>A new <see cref="TableCellStyle"/> object with changed properties.</returns>
		public TableCellStyle Derive(Border newExplicitLeftBorder, Border newExplicitTopBorder, Border newExplicitRightBorder,
			Border newExplicitBottomBorder)
			=> new TableCellStyle(VerticalAlignment, Border, true, newExplicitLeftBorder, newExplicitTopBorder, newExplicitRightBorder, newExplicitBottomBorder, Background);

		/// <summary>
		/// Derives a new <see cref="TableCellStyle"/> object from this instance, changing all four border style properties to have the same border style.
		/// </summary>
		/// <param name="newBorder">The new border for all four sides of the cell.</param>
		/// <returns>A new <see cref="TableCellStyle"/> object with changed properties.</returns>
		public TableCellStyle Derive(Border newBorder)
			=> new TableCellStyle(VerticalAlignment, newBorder, false, ExplicitLeftBorder, ExplicitTopBorder, ExplicitRightBorder, ExplicitBottomBorder, Background);

		/// <summary>
		/// Derives a new <see cref="TableCellStyle"/> object from this instance, changing the left border style while preserving other style attributes.
		/// </summary>
		/// <param name="newExplicitLeftBorder">The new border for left side of the cell.</param>
		/// <returns></returns>
		public TableCellStyle DeriveWithNewLeftBorder(Border newExplicitLeftBorder)
			=> DeriveWithBorder(newExplicitLeftBorder, 'L');

		/// <summary>
		/// Derives a new <see cref="TableCellStyle"/> object from this instance, changing the top border style while preserving other style attributes.
		/// </summary>
		/// <param name="newExplicitTopBorder">The new border for top side of the cell.</param>
		/// <returns></returns>
		public TableCellStyle DeriveWithNewTopBorder(Border newExplicitTopBorder)
			=> DeriveWithBorder(newExplicitTopBorder, 'T');

		/// <summary>
		/// Derives a new <see cref="TableCellStyle"/> object from this instance, changing the right border style while preserving other style attributes.
		/// </summary>
		/// <param name="newExplicitRightBorder">The new border for right side of the cell.</param>
		/// <returns></returns>
		public TableCellStyle DeriveWithNewRightBorder(Border newExplicitRightBorder)
			=> DeriveWithBorder(newExplicitRightBorder, 'R');

		/// <summary>
		/// Derives a new <see cref="TableCellStyle"/> object from this instance, changing the bottom border style while preserving other style attributes.
		/// </summary>
		/// <param name="newExplicitBottomBorder">The new border for bottom side of the cell.</param>
		/// <returns></returns>
		public TableCellStyle DeriveWithNewBottomBorder(Border newExplicitBottomBorder)
			=> DeriveWithBorder(newExplicitBottomBorder, 'B');

		private TableCellStyle DeriveWithBorder(Border newBorder, char whichBorder)
		{
			// In uniform mode, the unchanged sides inherit the uniform border. For example, a
			// Single uniform style given a Double top border becomes explicit Single, Double,
			// Single and Single.
			var left = whichBorder == 'L' ? newBorder : (HasExplicitBorder ? ExplicitLeftBorder : Border);
			var top = whichBorder == 'T' ? newBorder : (HasExplicitBorder ? ExplicitTopBorder : Border);
			var right = whichBorder == 'R' ? newBorder : (HasExplicitBorder ? ExplicitRightBorder : Border);
			var bottom = whichBorder == 'B' ? newBorder : (HasExplicitBorder ? ExplicitBottomBorder : Border);

			// The explicit flag is true, so the constructor discards the Border passed here and
			// stores None in its place.
			return new TableCellStyle(VerticalAlignment, Border, true, left, top, right, bottom, Background);
		}

		/// <summary>
		/// Derives a new <see cref="TableCellStyle"/> object from this instance, changing the <see cref="Background"/>
		/// property while preserving all other style attributes.
		/// </summary>
		/// <param name="newBackground">The new background color.</param>
		/// <returns>A new <see cref="TableCellStyle"/> object with changed properties.</returns>
		public TableCellStyle Derive(Color newBackground)
			=> new TableCellStyle(VerticalAlignment, Border, HasExplicitBorder, ExplicitLeftBorder, ExplicitTopBorder, ExplicitRightBorder, ExplicitBottomBorder, newBackground);

		/// <inheritdoc />
		public override string ToString()
		{
			if (HasExplicitBorder)
			{
				// No culture is given, so the current culture formats the values.
				return string.Format("V-Align: {0}, Background: {1}, Border-L: {2}, Border-T: {3}, Border-R: {4}, Border-B: {5}".NlsNeutral(), VerticalAlignment, Background, ExplicitLeftBorder, ExplicitTopBorder, ExplicitRightBorder, ExplicitBottomBorder);
			}

			return string.Format("V-Align: {0}, Background: {1}, Border-All: {2}".NlsNeutral(), VerticalAlignment, Background, Border);
		}
	}
}
