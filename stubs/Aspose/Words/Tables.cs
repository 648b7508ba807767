// Stand-in for the table nodes of the word-processing library (Aspose.Words.Tables): tables, rows,
// cells and their formatting.
using System.Drawing;
using System.Linq;

namespace Aspose.Words.Tables
{
	/// <summary>How a cell is merged with its neighbours.</summary>
	public enum CellMerge
	{
		None,
		First,
		Previous,
	}

	/// <summary>Vertical alignment of a cell's content.</summary>
	public enum CellVerticalAlignment
	{
		Top,
		Center,
		Bottom,
	}

	/// <summary>Horizontal alignment of a table.</summary>
	public enum TableAlignment
	{
		Left,
		Center,
		Right,
	}

	/// <summary>How a preferred width is measured.</summary>
	public enum PreferredWidthType
	{
		Auto,
		Percent,
		Points,
	}

	/// <summary>A preferred width of a table or cell.</summary>
	public sealed class PreferredWidth
	{
		private PreferredWidth(PreferredWidthType type, double value)
		{
			Type = type;
			Value = value;
		}

		/// <summary>No preferred width: the layout decides.</summary>
		public static readonly PreferredWidth Auto = new PreferredWidth(PreferredWidthType.Auto, 0);

		/// <summary>A width in points.</summary>
		public static PreferredWidth FromPoints(double points) => new PreferredWidth(PreferredWidthType.Points, points);

		/// <summary>A width in percent of the available width.</summary>
		public static PreferredWidth FromPercent(double percent) => new PreferredWidth(PreferredWidthType.Percent, percent);

		/// <summary>How the width is measured.</summary>
		public PreferredWidthType Type { get; }

		/// <summary>The width.</summary>
		public double Value { get; }

		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is PreferredWidth other && other.Type == Type && other.Value == Value;

		/// <inheritdoc/>
		public override int GetHashCode() => Type.GetHashCode() ^ Value.GetHashCode();
	}

	/// <summary>Formatting of a cell.</summary>
	public class CellFormat
	{
		/// <summary>Width in points.</summary>
		public double Width { get; set; }

		/// <summary>Preferred width.</summary>
		public PreferredWidth PreferredWidth { get; set; } = PreferredWidth.Auto;

		/// <summary>Borders.</summary>
		public BorderCollection Borders { get; } = new BorderCollection();

		/// <summary>Shading.</summary>
		public Shading Shading { get; } = new Shading();

		/// <summary>Merge with the cell to the left.</summary>
		public CellMerge HorizontalMerge { get; set; }

		/// <summary>Merge with the cell above.</summary>
		public CellMerge VerticalMerge { get; set; }

		/// <summary>Vertical alignment.</summary>
		public CellVerticalAlignment VerticalAlignment { get; set; }

		/// <summary>Left padding in points.</summary>
		public double LeftPadding { get; set; } = 5.4;

		/// <summary>Right padding in points.</summary>
		public double RightPadding { get; set; } = 5.4;

		/// <summary>Top padding in points.</summary>
		public double TopPadding { get; set; }

		/// <summary>Bottom padding in points.</summary>
		public double BottomPadding { get; set; }

		internal void CopyFrom(CellFormat other)
		{
			Width = other.Width;
			PreferredWidth = other.PreferredWidth;
			Borders.CopyFrom(other.Borders);
			Shading.BackgroundPatternColor = other.Shading.BackgroundPatternColor;
			HorizontalMerge = other.HorizontalMerge;
			VerticalMerge = other.VerticalMerge;
			VerticalAlignment = other.VerticalAlignment;
			LeftPadding = other.LeftPadding;
			RightPadding = other.RightPadding;
			TopPadding = other.TopPadding;
			BottomPadding = other.BottomPadding;
		}
	}

	/// <summary>Formatting of a row.</summary>
	public class RowFormat
	{
		/// <summary>Height in points (0 = automatic).</summary>
		public double Height { get; set; }

		/// <summary>Whether the row repeats as a header on each page.</summary>
		public bool HeadingFormat { get; set; }
	}

	/// <summary>A table.</summary>
	public class Table : CompositeNode
	{
		/// <summary>A new empty table.</summary>
		public Table(DocumentBase doc) : base(doc)
		{
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.Table;

		/// <summary>The rows.</summary>
		public NodeCollection<Row> Rows => new NodeCollection<Row>(this, NodeType.Row);

		/// <summary>The first row.</summary>
		public Row FirstRow => Children.OfType<Row>().FirstOrDefault();

		/// <summary>The last row.</summary>
		public Row LastRow => Children.OfType<Row>().LastOrDefault();

		/// <summary>Alignment on the page.</summary>
		public TableAlignment Alignment { get; set; }

		/// <summary>Alignment of a floating table.</summary>
		public Drawing.HorizontalAlignment RelativeHorizontalAlignment { get; set; } = Drawing.HorizontalAlignment.None;

		/// <summary>Left indent in points.</summary>
		public double LeftIndent { get; set; }

		/// <summary>Distance of a floating table from the text on its right, in points.</summary>
		public double DistanceRight { get; set; }

		/// <summary>Preferred width.</summary>
		public PreferredWidth PreferredWidth { get; set; } = PreferredWidth.Auto;

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitTableStart(this), () => visitor.VisitTableEnd(this));
	}

	/// <summary>A table row.</summary>
	public class Row : CompositeNode
	{
		/// <summary>A new empty row.</summary>
		public Row(DocumentBase doc) : base(doc)
		{
		}

		internal override void CloneState(Node source)
		{
			RowFormat = new RowFormat { Height = ((Row)source).RowFormat.Height, HeadingFormat = ((Row)source).RowFormat.HeadingFormat };
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.Row;

		/// <summary>The cells.</summary>
		public NodeCollection<Cell> Cells => new NodeCollection<Cell>(this, NodeType.Cell);

		/// <summary>The first cell.</summary>
		public Cell FirstCell => Children.OfType<Cell>().FirstOrDefault();

		/// <summary>The last cell.</summary>
		public Cell LastCell => Children.OfType<Cell>().LastOrDefault();

		/// <summary>The table.</summary>
		public Table ParentTable => ParentNode as Table;

		/// <summary>Row formatting.</summary>
		public RowFormat RowFormat { get; private set; } = new RowFormat();

		/// <inheritdoc/>
		public override string GetText() => base.GetText() + "\a";

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitRowStart(this), () => visitor.VisitRowEnd(this));
	}

	/// <summary>A table cell; its content is paragraphs and tables.</summary>
	public class Cell : Story
	{
		/// <summary>A new empty cell.</summary>
		public Cell(DocumentBase doc) : base(doc)
		{
		}

		internal override void CloneState(Node source)
		{
			CellFormat = new CellFormat();
			CellFormat.CopyFrom(((Cell)source).CellFormat);
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.Cell;

		/// <summary>The row.</summary>
		public Row ParentRow => ParentNode as Row;

		/// <summary>Cell formatting.</summary>
		public CellFormat CellFormat { get; private set; } = new CellFormat();

		/// <summary>Whether this is the first cell of its row.</summary>
		public bool IsFirstCell => ParentRow?.FirstCell == this;

		/// <summary>Whether this is the last cell of its row.</summary>
		public bool IsLastCell => ParentRow?.LastCell == this;

		/// <summary>Adds an empty paragraph when the cell has none.</summary>
		public void EnsureMinimum()
		{
			if (FirstParagraph == null)
				AppendChild(new Paragraph(Document));
		}

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitCellStart(this), () => visitor.VisitCellEnd(this));
	}
}
