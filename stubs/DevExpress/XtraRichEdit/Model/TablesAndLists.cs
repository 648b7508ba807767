// Stand-in for the tables and numbering lists of the rich-text model (DevExpress.XtraRichEdit.Model):
// tables, rows and cells with their properties, widths, borders and shadings; abstract numbering
// lists, numbering lists, their levels and the counters of list items. Written from the desktop
// program's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Office.Model;
using DevExpress.Office.NumberConverters;

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>A width (or height) and its unit.</summary>
	public class WidthUnit
	{
		/// <summary>Makes a width of <paramref name="documentModel"/> that is not set.</summary>
		public WidthUnit(DocumentModel documentModel) { DocumentModel = documentModel; }

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel { get; }

		/// <summary>The unit.</summary>
		public WidthUnitType Type { get; set; }

		/// <summary>The value in the unit.</summary>
		public int Value { get; set; }

		/// <summary>Sets the unit and the value.</summary>
		public void SetValue(WidthUnitType type, int value)
		{
			Type = type;
			Value = value;
		}
	}

	/// <summary>A height and its unit.</summary>
	public class HeightUnit
	{
		/// <summary>The unit.</summary>
		public HeightUnitType Type { get; set; }

		/// <summary>The value.</summary>
		public int Value { get; set; }
	}

	/// <summary>A border of a table or cell: line style, width and colour (an index of the colour cache).</summary>
	public class BorderBase
	{
		/// <summary>Makes a border of <paramref name="documentModel"/>.</summary>
		public BorderBase(DocumentModel documentModel) { DocumentModel = documentModel; }

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel { get; }

		/// <summary>The line style.</summary>
		public BorderLineStyle Style { get; set; }

		/// <summary>The width in model units.</summary>
		public int Width { get; set; }

		/// <summary>The index of the colour in the colour cache.</summary>
		public int ColorIndex { get; set; }
	}

	/// <summary>The borders of a cell.</summary>
	public class BordersBase
	{
		/// <summary>Makes the borders of <paramref name="documentModel"/>.</summary>
		public BordersBase(DocumentModel documentModel)
		{
			LeftBorder = new BorderBase(documentModel);
			TopBorder = new BorderBase(documentModel);
			RightBorder = new BorderBase(documentModel);
			BottomBorder = new BorderBase(documentModel);
		}

		/// <summary>The left border.</summary>
		public BorderBase LeftBorder { get; }
		/// <summary>The top border.</summary>
		public BorderBase TopBorder { get; }
		/// <summary>The right border.</summary>
		public BorderBase RightBorder { get; }
		/// <summary>The bottom border.</summary>
		public BorderBase BottomBorder { get; }
	}

	/// <summary>The four margins of a cell.</summary>
	public class CellMargins
	{
		/// <summary>Makes the margins of <paramref name="documentModel"/>.</summary>
		public CellMargins(DocumentModel documentModel)
		{
			Left = new WidthUnit(documentModel);
			Top = new WidthUnit(documentModel);
			Right = new WidthUnit(documentModel);
			Bottom = new WidthUnit(documentModel);
		}

		/// <summary>The left margin.</summary>
		public WidthUnit Left { get; }
		/// <summary>The top margin.</summary>
		public WidthUnit Top { get; }
		/// <summary>The right margin.</summary>
		public WidthUnit Right { get; }
		/// <summary>The bottom margin.</summary>
		public WidthUnit Bottom { get; }
	}

	/// <summary>A shading: pattern, fore and back colour (indexes of the colour cache).</summary>
	public sealed class ShadingInfo : IEquatable<ShadingInfo>
	{
		/// <summary>The pattern.</summary>
		public ShadingPattern Shading { get; private set; }

		/// <summary>The index of the back colour.</summary>
		public int BackColorIndex { get; private set; }

		/// <summary>The index of the fore colour.</summary>
		public int ForeColorIndex { get; private set; }

		/// <summary>Makes a shading.</summary>
		public static ShadingInfo Create(ShadingPattern pattern, int backColorIndex, int foreColorIndex) =>
			new ShadingInfo { Shading = pattern, BackColorIndex = backColorIndex, ForeColorIndex = foreColorIndex };

		/// <summary>The index of <paramref name="shading"/> in <paramref name="cache"/> (added if new).</summary>
		public static int GetShadingInfoIndex(UniqueItemsCache<ShadingInfo> cache, ShadingInfo shading) => cache.GetItemIndex(shading);

		/// <summary>Equal when pattern and colours are.</summary>
		public bool Equals(ShadingInfo other) => other != null && Shading == other.Shading && BackColorIndex == other.BackColorIndex && ForeColorIndex == other.ForeColorIndex;

		/// <inheritdoc/>
		public override bool Equals(object obj) => Equals(obj as ShadingInfo);

		/// <inheritdoc/>
		public override int GetHashCode() => HashCode.Combine(Shading, BackColorIndex, ForeColorIndex);
	}

	/// <summary>The properties of a table.</summary>
	public class TableProperties
	{
		private int updateLevel;

		/// <summary>Makes the properties of a table of <paramref name="documentModel"/>.</summary>
		public TableProperties(DocumentModel documentModel)
		{
			TableIndent = new WidthUnit(documentModel);
			PreferredWidth = new WidthUnit(documentModel);
			CellSpacing = new WidthUnit(documentModel);
			CellMargins = new CellMargins(documentModel);
			Borders = new BordersBase(documentModel);
		}

		/// <summary>The alignment.</summary>
		public TableRowAlignment TableAlignment { get; set; }
		/// <summary>Whether the table runs right to left.</summary>
		public bool RightToLeft { get; set; }
		/// <summary>How the columns are laid out.</summary>
		public TableLayoutType TableLayout { get; set; }
		/// <summary>The indent.</summary>
		public WidthUnit TableIndent { get; }
		/// <summary>The preferred width.</summary>
		public WidthUnit PreferredWidth { get; }
		/// <summary>The space between cells.</summary>
		public WidthUnit CellSpacing { get; }
		/// <summary>The default cell margins.</summary>
		public CellMargins CellMargins { get; }
		/// <summary>The borders.</summary>
		public BordersBase Borders { get; }

		/// <summary>Starts a group of changes.</summary>
		public void BeginUpdate() => updateLevel++;

		/// <summary>Ends a group of changes.</summary>
		public void EndUpdate() { if (updateLevel > 0) updateLevel--; }
	}

	/// <summary>The properties of a table row.</summary>
	public class TableRowProperties
	{
		private int updateLevel;

		/// <summary>Makes the properties of a row of <paramref name="documentModel"/>.</summary>
		public TableRowProperties(DocumentModel documentModel)
		{
			WidthBefore = new WidthUnit(documentModel);
			WidthAfter = new WidthUnit(documentModel);
			CellSpacing = new WidthUnit(documentModel);
		}

		/// <summary>The height.</summary>
		public HeightUnit Height { get; } = new HeightUnit();
		/// <summary>The width before the first cell.</summary>
		public WidthUnit WidthBefore { get; }
		/// <summary>The width after the last cell.</summary>
		public WidthUnit WidthAfter { get; }
		/// <summary>The space between cells.</summary>
		public WidthUnit CellSpacing { get; }
		/// <summary>The grid columns before the first cell.</summary>
		public int GridBefore { get; set; }
		/// <summary>The grid columns after the last cell.</summary>
		public int GridAfter { get; set; }
		/// <summary>The alignment.</summary>
		public TableRowAlignment TableRowAlignment { get; set; }

		/// <summary>Starts a group of changes.</summary>
		public void BeginUpdate() => updateLevel++;

		/// <summary>Ends a group of changes.</summary>
		public void EndUpdate() { if (updateLevel > 0) updateLevel--; }
	}

	/// <summary>The properties of a table cell.</summary>
	public class TableCellProperties
	{
		private int updateLevel;

		/// <summary>Makes the properties of a cell of <paramref name="documentModel"/>.</summary>
		public TableCellProperties(DocumentModel documentModel)
		{
			PreferredWidth = new WidthUnit(documentModel);
			CellMargins = new CellMargins(documentModel);
			Borders = new BordersBase(documentModel);
		}

		/// <summary>The preferred width.</summary>
		public WidthUnit PreferredWidth { get; }
		/// <summary>The grid columns that the cell spans.</summary>
		public int ColumnSpan { get; set; } = 1;
		/// <summary>The margins.</summary>
		public CellMargins CellMargins { get; }
		/// <summary>The borders.</summary>
		public BordersBase Borders { get; }
		/// <summary>Whether the text is fit into the cell.</summary>
		public bool FitText { get; set; }
		/// <summary>Whether the text does not wrap.</summary>
		public bool NoWrap { get; set; }
		/// <summary>How the cell merges with the cells above and below.</summary>
		public MergingState VerticalMerging { get; set; }
		/// <summary>The vertical alignment.</summary>
		public VerticalAlignment VerticalAlignment { get; set; }
		/// <summary>The direction of the text.</summary>
		public TextDirection TextDirection { get; set; }
		/// <summary>The index of the shading in the shading cache.</summary>
		public int ShadingInfoIndex { get; set; }
		/// <summary>Whether the cell hides its end mark.</summary>
		public bool HideCellMark { get; set; }

		/// <summary>Starts a group of changes.</summary>
		public void BeginUpdate() => updateLevel++;

		/// <summary>Ends a group of changes.</summary>
		public void EndUpdate() { if (updateLevel > 0) updateLevel--; }
	}

	/// <summary>The direction of the text of a cell.</summary>
	public enum TextDirection
	{
		/// <summary>Left to right, top to bottom.</summary>
		LeftToRightTopToBottom,
		/// <summary>Top to bottom, right to left.</summary>
		TopToBottomRightToLeft,
		/// <summary>Bottom to top, left to right.</summary>
		BottomToTopLeftToRight,
	}

	/// <summary>The kinds of conditional formatting of a table part.</summary>
	[Flags]
	public enum ConditionalTableStyleFormattingTypes
	{
		/// <summary>Whole table.</summary>
		WholeTable = 0,
	}

	/// <summary>A named table style.</summary>
	public class TableCellStyle
	{
		/// <summary>Makes a style.</summary>
		public TableCellStyle(string styleName) { StyleName = styleName; }

		/// <summary>The style's name.</summary>
		public string StyleName { get; }

		/// <inheritdoc/>
		public override string ToString() => StyleName;
	}

	/// <summary>The rows of a table.</summary>
	public class TableRowCollection : List<TableRow>
	{
		/// <summary>Adds a row.</summary>
		public void AddInternal(TableRow row) => Add(row);

		/// <summary>The rows, as a sequence.</summary>
		public IEnumerable<TableRow> AsEnumerable() => this;
	}

	/// <summary>The cells of a row.</summary>
	public class TableCellCollection : List<TableCell>
	{
		/// <summary>Adds a cell.</summary>
		public void AddInternal(TableCell cell) => Add(cell);
	}

	/// <summary>A table of a piece table: its rows and properties, and the cell it is nested in.</summary>
	public class Table
	{
		/// <summary>Makes a table of <paramref name="pieceTable"/> (nested in <paramref name="parentCell"/>, or not).</summary>
		public Table(PieceTable pieceTable, TableCell parentCell)
		{
			PieceTable = pieceTable;
			ParentCell = parentCell;
			TableProperties = new TableProperties(pieceTable.DocumentModel);
		}

		/// <summary>Makes a table of <paramref name="pieceTable"/> with the given numbers of rows and cells per row (added as empty rows and cells).</summary>
		public Table(PieceTable pieceTable, TableCell parentCell, int rowCount, int cellCount)
			: this(pieceTable, parentCell)
		{
			for (var r = 0; r < rowCount; r++)
			{
				var row = new TableRow(this, cellCount);
				Rows.Add(row);
			}
		}

		/// <summary>The piece table.</summary>
		public PieceTable PieceTable { get; }

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel => PieceTable.DocumentModel;

		/// <summary>The cell that the table is nested in, or null.</summary>
		public TableCell ParentCell { get; }

		/// <summary>The rows.</summary>
		public TableRowCollection Rows { get; } = new TableRowCollection();

		/// <summary>The properties.</summary>
		public TableProperties TableProperties { get; }

		/// <summary>The first paragraph of the table.</summary>
		public ParagraphIndex StartParagraphIndex => Rows.Count == 0 || Rows[0].Cells.Count == 0 ? ParagraphIndex.Zero : Rows[0].Cells[0].StartParagraphIndex;

		/// <summary>The last paragraph of the table.</summary>
		public ParagraphIndex EndParagraphIndex => Rows.Count == 0 || Rows[Rows.Count - 1].Cells.Count == 0 ? StartParagraphIndex : Rows[Rows.Count - 1].Cells[Rows[Rows.Count - 1].Cells.Count - 1].EndParagraphIndex;

		/// <summary>The preferred width.</summary>
		public WidthUnit PreferredWidth => TableProperties.PreferredWidth;
		/// <summary>The space between cells.</summary>
		public WidthUnit CellSpacing => TableProperties.CellSpacing;
		/// <summary>The indent.</summary>
		public WidthUnit TableIndent => TableProperties.TableIndent;
		/// <summary>The alignment.</summary>
		public TableRowAlignment TableAlignment => TableProperties.TableAlignment;
		/// <summary>How the columns are laid out.</summary>
		public TableLayoutType TableLayout => TableProperties.TableLayout;
		/// <summary>Which parts of the table style apply.</summary>
		public int TableLook { get; set; }
		/// <summary>The table's style, or null.</summary>
		public TableCellStyle TableStyle { get; set; }
		/// <summary>The default left cell margin.</summary>
		public WidthUnit LeftMargin => TableProperties.CellMargins.Left;
		/// <summary>The default top cell margin.</summary>
		public WidthUnit TopMargin => TableProperties.CellMargins.Top;
		/// <summary>The default right cell margin.</summary>
		public WidthUnit RightMargin => TableProperties.CellMargins.Right;
		/// <summary>The default bottom cell margin.</summary>
		public WidthUnit BottomMargin => TableProperties.CellMargins.Bottom;
		/// <summary>The left border in force.</summary>
		public BorderBase GetActualLeftBorder() => TableProperties.Borders.LeftBorder;
		/// <summary>The top border in force.</summary>
		public BorderBase GetActualTopBorder() => TableProperties.Borders.TopBorder;
		/// <summary>The right border in force.</summary>
		public BorderBase GetActualRightBorder() => TableProperties.Borders.RightBorder;
		/// <summary>The bottom border in force.</summary>
		public BorderBase GetActualBottomBorder() => TableProperties.Borders.BottomBorder;
		/// <summary>The inner vertical border in force.</summary>
		public BorderBase GetActualInsideVerticalBorder() => TableProperties.Borders.LeftBorder;
		/// <summary>The inner horizontal border in force.</summary>
		public BorderBase GetActualInsideHorizontalBorder() => TableProperties.Borders.TopBorder;
	}

	/// <summary>A row of a table.</summary>
	public class TableRow
	{
		/// <summary>Makes a row of <paramref name="table"/>.</summary>
		public TableRow(Table table)
		{
			Table = table;
			Properties = new TableRowProperties(table.DocumentModel);
		}

		/// <summary>Makes a row of <paramref name="table"/> with <paramref name="cellCount"/> empty cells.</summary>
		public TableRow(Table table, int cellCount)
			: this(table)
		{
			for (var c = 0; c < cellCount; c++)
				Cells.Add(new TableCell(this));
		}

		/// <summary>Makes a row of <paramref name="table"/> with <paramref name="cellCount"/> empty cells and the given properties (or defaults).</summary>
		public TableRow(Table table, int cellCount, TableRowProperties properties)
			: this(table, cellCount)
		{
			if (properties != null)
				Properties = properties;
		}

		/// <summary>The table.</summary>
		public Table Table { get; }

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel => Table.DocumentModel;

		/// <summary>The cells.</summary>
		public TableCellCollection Cells { get; } = new TableCellCollection();

		/// <summary>The properties.</summary>
		public TableRowProperties Properties { get; private set; }

		/// <summary>The height.</summary>
		public HeightUnit Height => Properties.Height;
		/// <summary>The width before the first cell.</summary>
		public WidthUnit WidthBefore => Properties.WidthBefore;
		/// <summary>The width after the last cell.</summary>
		public WidthUnit WidthAfter => Properties.WidthAfter;
		/// <summary>The space between cells.</summary>
		public WidthUnit CellSpacing => Properties.CellSpacing;
		/// <summary>The grid columns before the first cell.</summary>
		public int GridBefore => Properties.GridBefore;
		/// <summary>The grid columns after the last cell.</summary>
		public int GridAfter => Properties.GridAfter;
		/// <summary>The alignment.</summary>
		public TableRowAlignment TableRowAlignment => Properties.TableRowAlignment;
		/// <summary>The conditional formatting of the row.</summary>
		public ConditionalTableStyleFormattingTypes ConditionalType { get; set; }
	}

	/// <summary>A cell of a table row: its paragraphs and properties.</summary>
	public class TableCell
	{
		/// <summary>Makes a cell of <paramref name="row"/>.</summary>
		public TableCell(TableRow row)
		{
			Row = row;
			Properties = new TableCellProperties(row.DocumentModel);
		}

		/// <summary>The row.</summary>
		public TableRow Row { get; }

		/// <summary>The table.</summary>
		public Table Table => Row.Table;

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel => Row.DocumentModel;

		/// <summary>The properties.</summary>
		public TableCellProperties Properties { get; }

		/// <summary>The first paragraph of the cell.</summary>
		public ParagraphIndex StartParagraphIndex { get; internal set; }

		/// <summary>The last paragraph of the cell.</summary>
		public ParagraphIndex EndParagraphIndex { get; internal set; }

		/// <summary>Whether the cell is the first of its row.</summary>
		public bool IsFirstCellInRow => Row.Cells.Count > 0 && ReferenceEquals(Row.Cells[0], this);

		/// <summary>The grid columns that the cell spans.</summary>
		public int ColumnSpan => Properties.ColumnSpan;
		/// <summary>The preferred width.</summary>
		public WidthUnit PreferredWidth => Properties.PreferredWidth;
		/// <summary>How the cell merges with the cells above and below.</summary>
		public MergingState VerticalMerging => Properties.VerticalMerging;
		/// <summary>The vertical alignment.</summary>
		public VerticalAlignment VerticalAlignment => Properties.VerticalAlignment;
		/// <summary>The direction of the text.</summary>
		public TextDirection TextDirection => Properties.TextDirection;
		/// <summary>Whether the text is fit into the cell.</summary>
		public bool FitText => Properties.FitText;
		/// <summary>The index of the shading in the shading cache.</summary>
		public int ShadingInfoIndex => Properties.ShadingInfoIndex;
		/// <summary>The cell's style, or null.</summary>
		public TableCellStyle TableCellStyle { get; set; }
		/// <summary>The conditional formatting of the cell.</summary>
		public ConditionalTableStyleFormattingTypes ConditionalType { get; set; }

		/// <summary>The left margin in force.</summary>
		public WidthUnit GetActualLeftMargin() => Properties.CellMargins.Left;
		/// <summary>The top margin in force.</summary>
		public WidthUnit GetActualTopMargin() => Properties.CellMargins.Top;
		/// <summary>The right margin in force.</summary>
		public WidthUnit GetActualRightMargin() => Properties.CellMargins.Right;
		/// <summary>The bottom margin in force.</summary>
		public WidthUnit GetActualBottomMargin() => Properties.CellMargins.Bottom;
		/// <summary>The left border in force.</summary>
		public BorderBase GetActualLeftCellBorder() => Properties.Borders.LeftBorder;
		/// <summary>The top border in force.</summary>
		public BorderBase GetActualTopCellBorder() => Properties.Borders.TopBorder;
		/// <summary>The right border in force.</summary>
		public BorderBase GetActualRightCellBorder() => Properties.Borders.RightBorder;
		/// <summary>The bottom border in force.</summary>
		public BorderBase GetActualBottomCellBorder() => Properties.Borders.BottomBorder;
	}

	/// <summary>A column of a table, across its rows.</summary>
	public class VirtualTableColumn
	{
		/// <summary>The cells of the column.</summary>
		public List<TableCell> Elements { get; } = new List<TableCell>();
	}

	/// <summary>The numbering properties of a list level.</summary>
	public class ListLevelProperties
	{
		private int updateLevel;

		/// <summary>The number format.</summary>
		public NumberingFormat Format { get; set; } = NumberingFormat.Decimal;
		/// <summary>The first number.</summary>
		public int Start { get; set; } = 1;
		/// <summary>The text of the item mark ("%1." puts the level's number before a point).</summary>
		public string DisplayFormatString { get; set; } = "%1.";
		/// <summary>The character between the mark and the text.</summary>
		public char Separator { get; set; } = '\t';
		/// <summary>Whether the level is laid out the old way.</summary>
		public bool Legacy { get; set; }
		/// <summary>The old-way space.</summary>
		public int LegacySpace { get; set; }
		/// <summary>The old-way indent.</summary>
		public int LegacyIndent { get; set; }
		/// <summary>The template code of the level.</summary>
		public int TemplateCode { get; set; }
		/// <summary>Whether the numbers of the levels above are shown as decimals.</summary>
		public bool ConvertPreviousLevelNumberingToDecimal { get; set; }
		/// <summary>The alignment of the mark.</summary>
		public ListNumberAlignment Alignment { get; set; }
		/// <summary>The level whose number restarts this one (-1 for the level above).</summary>
		public int RelativeRestartLevel { get; set; }
		/// <summary>Whether the numbering does not restart.</summary>
		public bool SuppressRestart { get; set; }

		/// <summary>Starts setting the first values.</summary>
		public void BeginInit() => updateLevel++;

		/// <summary>Ends setting the first values.</summary>
		public void EndInit() { if (updateLevel > 0) updateLevel--; }

		/// <summary>Takes the values of <paramref name="source"/>.</summary>
		public void CopyFrom(ListLevelProperties source) => CopyFromCore(source);

		private void CopyFromCore(ListLevelProperties source)
		{
			Format = source.Format;
			Start = source.Start;
			DisplayFormatString = source.DisplayFormatString;
			Separator = source.Separator;
			Legacy = source.Legacy;
			LegacySpace = source.LegacySpace;
			LegacyIndent = source.LegacyIndent;
			TemplateCode = source.TemplateCode;
			ConvertPreviousLevelNumberingToDecimal = source.ConvertPreviousLevelNumberingToDecimal;
			Alignment = source.Alignment;
			RelativeRestartLevel = source.RelativeRestartLevel;
			SuppressRestart = source.SuppressRestart;
		}
	}

	/// <summary>The alignment of a list item mark.</summary>
	public enum ListNumberAlignment
	{
		/// <summary>Left.</summary>
		Left,
		/// <summary>Center.</summary>
		Center,
		/// <summary>Right.</summary>
		Right,
	}

	/// <summary>A level of a numbering list.</summary>
	public interface IListLevel
	{
		/// <summary>The numbering properties.</summary>
		ListLevelProperties ListLevelProperties { get; }

		/// <summary>The paragraph properties of the level's items.</summary>
		ParagraphProperties ParagraphProperties { get; }

		/// <summary>The character properties of the level's marks.</summary>
		CharacterProperties CharacterProperties { get; }

		/// <summary>Whether the level's marks are bullets.</summary>
		bool BulletLevel { get; }
	}

	/// <summary>A level of a numbering list that may override its abstract list's level.</summary>
	public interface IOverrideListLevel : IListLevel
	{
	}

	/// <summary>A level of a numbering list: numbering, paragraph and character properties.</summary>
	public class ListLevel : IOverrideListLevel
	{
		/// <summary>Makes a level of <paramref name="documentModel"/>.</summary>
		public ListLevel(DocumentModel documentModel)
		{
			DocumentModel = documentModel;
			CharacterProperties = new CharacterProperties(documentModel);
		}

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel { get; }

		/// <summary>The numbering properties.</summary>
		public ListLevelProperties ListLevelProperties { get; } = new ListLevelProperties();

		/// <summary>The paragraph properties of the level's items.</summary>
		public ParagraphProperties ParagraphProperties { get; } = new ParagraphProperties();

		/// <summary>The character properties of the level's marks.</summary>
		public CharacterProperties CharacterProperties { get; }

		/// <summary>Whether the level's marks are bullets.</summary>
		public bool BulletLevel => ListLevelProperties.Format == NumberingFormat.Bullet || ListLevelProperties.DisplayFormatString != null && !ListLevelProperties.DisplayFormatString.Contains('%');

		/// <summary>The font name of ASCII text of the marks.</summary>
		public string FontNameAscii => CharacterProperties.FontNameAscii;

		/// <summary>A copy of the level.</summary>
		public ListLevel Clone()
		{
			var result = new ListLevel(DocumentModel);
			result.ListLevelProperties.CopyFrom(ListLevelProperties);
			result.ParagraphProperties.CopyFrom(ParagraphProperties);
			result.CharacterProperties.CopyFrom(CharacterProperties);
			return result;
		}
	}

	/// <summary>The levels of a numbering list, by level index.</summary>
	public class ListLevelCollection<TLevel> : List<TLevel>
		where TLevel : IListLevel
	{
	}

	/// <summary>An abstract numbering list: nine levels of numbering.</summary>
	public class AbstractNumberingList
	{
		/// <summary>The number of levels of a list.</summary>
		public const int LevelCount = 9;

		/// <summary>Makes a list of <paramref name="documentModel"/> with nine default levels.</summary>
		public AbstractNumberingList(DocumentModel documentModel)
		{
			DocumentModel = documentModel;
			for (var i = 0; i < LevelCount; i++)
			{
				var level = new ListLevel(documentModel);
				level.ListLevelProperties.DisplayFormatString = "%" + (i + 1) + ".";
				Levels.Add(level);
			}
		}

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel { get; }

		/// <summary>The levels.</summary>
		public ListLevelCollection<ListLevel> Levels { get; } = new ListLevelCollection<ListLevel>();

		/// <summary>The list's identifier.</summary>
		public int Id { get; set; }
	}

	/// <summary>A numbering list: the levels of an abstract list, each of which it may override.</summary>
	public class NumberingList
	{
		/// <summary>Makes a list of the abstract list at <paramref name="abstractNumberingListIndex"/>.</summary>
		public NumberingList(DocumentModel documentModel, AbstractNumberingListIndex abstractNumberingListIndex)
		{
			DocumentModel = documentModel;
			AbstractNumberingListIndex = abstractNumberingListIndex;
			var abstractList = documentModel.AbstractNumberingLists[abstractNumberingListIndex];
			foreach (var level in abstractList.Levels)
				Levels.Add(level);
		}

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel { get; }

		/// <summary>The index of the abstract list.</summary>
		public AbstractNumberingListIndex AbstractNumberingListIndex { get; }

		/// <summary>The abstract list.</summary>
		public AbstractNumberingList AbstractNumberingList => DocumentModel.AbstractNumberingLists[AbstractNumberingListIndex];

		/// <summary>The levels.</summary>
		public ListLevelCollection<IOverrideListLevel> Levels { get; } = new ListLevelCollection<IOverrideListLevel>();
	}

	/// <summary>
	/// Finds the numbering list that a list command uses for a range of paragraphs: the list of the
	/// paragraph before the range where it continues one, else a new list.
	/// </summary>
	public class NumberingListIndexCalculator
	{
		/// <summary>Makes a calculator for the lists of <paramref name="documentModel"/> of the given kind.</summary>
		public NumberingListIndexCalculator(DocumentModel documentModel, NumberingType numberingListType)
		{
			DocumentModel = documentModel;
			NumberingListType = numberingListType;
		}

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel { get; }

		/// <summary>The piece table whose paragraphs are looked at.</summary>
		public PieceTable ActivePieceTable => DocumentModel.MainPieceTable;

		/// <summary>The kind of list looked for.</summary>
		public NumberingType NumberingListType { get; }

		/// <summary>Whether the range continues the list before it.</summary>
		public bool ContinueList { get; protected set; }

		/// <summary>The level of the range in the list.</summary>
		public int NestingLevel { get; protected set; }

		/// <summary>The list that the paragraphs from <paramref name="start"/> to <paramref name="end"/> join, or <see cref="NumberingListIndex.ListIndexNotSetted"/>.</summary>
		public virtual NumberingListIndex GetListIndex(ParagraphIndex start, ParagraphIndex end)
		{
			ContinueList = false;
			NestingLevel = 0;
			var paragraphs = DocumentModel.MainPieceTable.Paragraphs;
			var before = start.ToInt() - 1;
			if (before >= 0 && before < paragraphs.Count)
			{
				var paragraph = paragraphs[new ParagraphIndex(before)];
				if (paragraph.IsInList() && IsOfKind(paragraph.GetNumberingListIndex()))
				{
					ContinueList = true;
					NestingLevel = paragraph.GetListLevelIndex();
					return paragraph.GetNumberingListIndex();
				}
			}
			return NumberingListIndex.ListIndexNotSetted;
		}

		/// <summary>Adds a list of <paramref name="source"/>'s levels and returns its index.</summary>
		public virtual NumberingListIndex CreateNewList(AbstractNumberingList source)
		{
			DocumentModel.AbstractNumberingLists.Add(source);
			DocumentModel.NumberingLists.Add(new NumberingList(DocumentModel, new AbstractNumberingListIndex(DocumentModel.AbstractNumberingLists.Count - 1)));
			return new NumberingListIndex(DocumentModel.NumberingLists.Count - 1);
		}

		private bool IsOfKind(NumberingListIndex index)
		{
			if (index.ToInt() < 0 || index.ToInt() >= DocumentModel.NumberingLists.Count)
				return false;
			var bullet = DocumentModel.NumberingLists[index].Levels.FirstOrDefault()?.BulletLevel ?? false;
			return NumberingListType == NumberingType.Bullet ? bullet : !bullet;
		}
	}

	/// <summary>
	/// Counts the items of the numbering lists through a piece table: for each list paragraph in
	/// order, the numbers of its level and the levels above.
	/// </summary>
	public class PieceTableNumberingListCountersManager
	{
		private readonly Dictionary<int, int[]> counters = new Dictionary<int, int[]>();

		/// <summary>Starts counting anew.</summary>
		public void BeginCalculateCounters() => counters.Clear();

		/// <summary>Ends counting.</summary>
		public void EndCalculateCounters() => counters.Clear();

		/// <summary>The numbers of the levels up to the paragraph's level, counted on by this paragraph.</summary>
		public int[] CalculateNextCounters(Paragraph paragraph)
		{
			var listIndex = paragraph.GetNumberingListIndex();
			var list = paragraph.DocumentModel.NumberingLists[listIndex];
			if (!counters.TryGetValue(listIndex.ToInt(), out var values))
			{
				values = new int[list.Levels.Count];
				for (var i = 0; i < values.Length; i++)
					values[i] = list.Levels[i].ListLevelProperties.Start - 1;
				counters[listIndex.ToInt()] = values;
			}
			var level = paragraph.GetListLevelIndex();
			values[level]++;
			for (var i = level + 1; i < values.Length; i++)
				values[i] = list.Levels[i].ListLevelProperties.Start - 1;
			var result = new int[level + 1];
			Array.Copy(values, result, level + 1);
			return result;
		}
	}
}

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>The kind of a numbering list.</summary>
	public enum NumberingType
	{
		/// <summary>A multi-level list.</summary>
		MultiLevel,
		/// <summary>A numbered list of one level.</summary>
		Simple,
		/// <summary>A bulleted list.</summary>
		Bullet,
	}
}
