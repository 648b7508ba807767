// Stand-in for the exporter base of the rich-text model (DevExpress.XtraRichEdit.Model): walks a
// document model's main piece table for an exporter, section by section, paragraph by paragraph
// (tables row by row and cell by cell), run by run, calling one overridable method for each part.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>Exports a piece table.</summary>
	public delegate void ExportPieceTableDelegate();

	/// <summary>A section of a document model: a range of paragraphs, with headers and footers.</summary>
	public class Section
	{
		/// <summary>Makes a section of <paramref name="documentModel"/>.</summary>
		public Section(DocumentModel documentModel) { DocumentModel = documentModel; }

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel { get; }

		/// <summary>The first paragraph.</summary>
		public ParagraphIndex FirstParagraphIndex { get; set; }

		/// <summary>The last paragraph.</summary>
		public ParagraphIndex LastParagraphIndex { get; set; }
	}

	/// <summary>A section's header.</summary>
	public class SectionHeader
	{
		/// <summary>The header's text.</summary>
		public PieceTable PieceTable { get; set; }
	}

	/// <summary>A section's footer.</summary>
	public class SectionFooter
	{
		/// <summary>The footer's text.</summary>
		public PieceTable PieceTable { get; set; }
	}

	/// <summary>A table being exported and how deeply it is nested.</summary>
	public class TableInfo
	{
		/// <summary>Makes the info of <paramref name="table"/>.</summary>
		public TableInfo(Table table)
		{
			Table = table;
			for (var cell = table.ParentCell; cell != null; cell = cell.Table.ParentCell)
				NestedLevel++;
		}

		/// <summary>The table.</summary>
		public Table Table { get; }

		/// <summary>How many tables the table is nested in.</summary>
		public int NestedLevel { get; }

		/// <summary>
		/// The number of rows that <paramref name="cell"/> spans: 1, or for a cell that starts a
		/// vertical merge, 1 plus the rows below whose cell at the same column continues it.
		/// </summary>
		protected int GetCellRowSpan(TableCell cell)
		{
			if (cell.VerticalMerging != MergingState.Restart)
				return 1;
			var column = GetColumnIndex(cell);
			var rowSpan = 1;
			for (var rowIndex = Table.Rows.IndexOf(cell.Row) + 1; rowIndex < Table.Rows.Count; rowIndex++)
			{
				var below = GetCellAtColumn(Table.Rows[rowIndex], column);
				if (below == null || below.VerticalMerging != MergingState.Continue)
					break;
				rowSpan++;
			}
			return rowSpan;
		}

		/// <summary>
		/// The width that a top-level table can take, in layout units: the text width of a default
		/// page (8.5 inches less 1-inch margins on both sides, 9360 twips).
		/// </summary>
		protected int GetParentSectionWidth() => Table.DocumentModel.LayoutUnitConverter.TwipsToLayoutUnits(9360);

		/// <summary>
		/// The table's column grid laid out in <paramref name="width"/> layout units: as many columns
		/// as the widest row spans, sharing the width evenly.
		/// </summary>
		protected TableGrid GetTableGrid(int width)
		{
			var count = Table.Rows.Count == 0 ? 0 : Table.Rows.Max(row => row.Cells.Sum(cell => Math.Max(1, cell.ColumnSpan)));
			var grid = new TableGrid();
			for (var index = 0; index < count; index++)
				grid.Columns.Add(new TableGridColumn(width / count));
			return grid;
		}

		private static int GetColumnIndex(TableCell cell)
		{
			var column = 0;
			foreach (var other in cell.Row.Cells)
			{
				if (ReferenceEquals(other, cell))
					break;
				column += other.ColumnSpan;
			}
			return column;
		}

		private static TableCell GetCellAtColumn(TableRow row, int column)
		{
			var start = 0;
			foreach (var cell in row.Cells)
			{
				if (start == column)
					return cell;
				start += cell.ColumnSpan;
			}
			return null;
		}
	}

	/// <summary>The columns of a laid-out table.</summary>
	public class TableGrid
	{
		/// <summary>The columns, left to right.</summary>
		public List<TableGridColumn> Columns { get; } = new List<TableGridColumn>();
	}

	/// <summary>A column of a <see cref="TableGrid"/>.</summary>
	public class TableGridColumn
	{
		/// <summary>Makes a column <paramref name="width"/> layout units wide.</summary>
		public TableGridColumn(int width) { Width = width; }

		/// <summary>The width in layout units.</summary>
		public int Width { get; }
	}

	/// <summary>
	/// Walks a document model for an exporter: <see cref="Export"/> calls <see cref="ExportDocument"/>,
	/// which exports the main piece table's section: its paragraphs (and tables), each paragraph's
	/// runs, each run by its kind. Derived exporters override the parts they write.
	/// </summary>
	public class DocumentModelExporter
	{
		private int tableLevel;

		/// <summary>Makes an exporter of <paramref name="documentModel"/>.</summary>
		public DocumentModelExporter(DocumentModel documentModel)
		{
			DocumentModel = documentModel;
			PieceTable = documentModel.MainPieceTable;
		}

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel { get; }

		/// <summary>The piece table being exported.</summary>
		public PieceTable PieceTable { get; private set; }

		/// <summary>Counts the list items of the piece table being exported.</summary>
		protected PieceTableNumberingListCountersManager PieceTableNumberingListCounters { get; } = new PieceTableNumberingListCountersManager();

		/// <summary>Whether hidden text is exported.</summary>
		protected virtual bool ShouldExportHiddenText => true;

		/// <summary>Whether runs are split where their formatting changes.</summary>
		protected virtual bool ShouldSplitRuns() => true;

		/// <summary>Exports the document.</summary>
		public virtual void Export() => ExportDocument();

		/// <summary>Exports the document's sections.</summary>
		protected virtual void ExportDocument()
		{
			var section = new Section(DocumentModel) { FirstParagraphIndex = ParagraphIndex.Zero, LastParagraphIndex = new ParagraphIndex(DocumentModel.MainPieceTable.Paragraphs.Count - 1) };
			ExportSectionFiltered(section);
		}

		/// <summary>Exports a section unless it is filtered out.</summary>
		protected virtual void ExportSectionFiltered(Section section) => ExportSection(section);

		/// <summary>Exports a section: its headers and footers, then its paragraphs.</summary>
		protected virtual void ExportSection(Section section)
		{
			ExportSectionHeadersFooters(section);
			PerformExportPieceTable(DocumentModel.MainPieceTable, () => ExportParagraphs(section.FirstParagraphIndex, section.LastParagraphIndex));
		}

		/// <summary>Exports a section's headers and footers.</summary>
		protected virtual void ExportSectionHeadersFooters(Section section) => ExportSectionHeadersFootersCore(section);

		/// <summary>Exports a section's headers and footers (this model keeps none).</summary>
		protected virtual void ExportSectionHeadersFootersCore(Section section) { }

		/// <summary>Exports the first page's header.</summary>
		protected virtual void ExportFirstPageHeader(SectionHeader sectionHeader, bool linkedToPrevious) { }
		/// <summary>Exports the odd pages' header.</summary>
		protected virtual void ExportOddPageHeader(SectionHeader sectionHeader, bool linkedToPrevious) { }
		/// <summary>Exports the even pages' header.</summary>
		protected virtual void ExportEvenPageHeader(SectionHeader sectionHeader, bool linkedToPrevious) { }
		/// <summary>Exports the first page's footer.</summary>
		protected virtual void ExportFirstPageFooter(SectionFooter sectionFooter, bool linkedToPrevious) { }
		/// <summary>Exports the odd pages' footer.</summary>
		protected virtual void ExportOddPageFooter(SectionFooter sectionFooter, bool linkedToPrevious) { }
		/// <summary>Exports the even pages' footer.</summary>
		protected virtual void ExportEvenPageFooter(SectionFooter sectionFooter, bool linkedToPrevious) { }

		/// <summary>Makes <paramref name="pieceTable"/> the one being exported while <paramref name="pieceTableExporter"/> runs.</summary>
		protected virtual void PerformExportPieceTable(PieceTable pieceTable, ExportPieceTableDelegate pieceTableExporter)
		{
			var previous = PieceTable;
			PieceTable = pieceTable;
			try
			{
				pieceTableExporter();
			}
			finally
			{
				PieceTable = previous;
			}
		}

		/// <summary>Exports the whole piece table being exported.</summary>
		protected virtual void ExportPieceTable() => ExportParagraphs(ParagraphIndex.Zero, new ParagraphIndex(PieceTable.Paragraphs.Count - 1));

		/// <summary>Exports the paragraphs from <paramref name="from"/> to <paramref name="to"/>; a table is exported as a whole.</summary>
		protected virtual void ExportParagraphs(ParagraphIndex from, ParagraphIndex to)
		{
			for (var index = from; index <= to; index++)
			{
				var paragraph = PieceTable.Paragraphs[index];
				var table = TableToEnter(paragraph);
				index = table != null ? ExportTable(new TableInfo(table)) : ExportParagraph(paragraph);
			}
		}

		private Table TableToEnter(Paragraph paragraph)
		{
			var cells = new List<TableCell>();
			for (var cell = paragraph.GetCell(); cell != null; cell = cell.Table.ParentCell)
				cells.Add(cell);
			return cells.Count > tableLevel ? cells[cells.Count - 1 - tableLevel].Table : null;
		}

		/// <summary>Exports a paragraph: its runs. Returns the paragraph's index.</summary>
		protected virtual ParagraphIndex ExportParagraph(Paragraph paragraph)
		{
			ExportParagraphRuns(paragraph);
			return paragraph.Index;
		}

		/// <summary>Exports the runs of a paragraph.</summary>
		protected virtual void ExportParagraphRuns(Paragraph paragraph)
		{
			for (var index = paragraph.FirstRunIndex; index <= paragraph.LastRunIndex; index++)
			{
				var run = PieceTable.Runs[index];
				if (!ShouldExportHiddenText && run.Hidden)
					continue;
				ExportRun(index);
			}
		}

		/// <summary>Exports a table row by row. Returns the index of the table's last paragraph.</summary>
		protected virtual ParagraphIndex ExportTable(TableInfo tableInfo)
		{
			tableLevel++;
			try
			{
				foreach (var row in tableInfo.Table.Rows)
					ExportRow(row, tableInfo);
			}
			finally
			{
				tableLevel--;
			}
			return tableInfo.Table.EndParagraphIndex;
		}

		/// <summary>Exports a row cell by cell.</summary>
		protected virtual void ExportRow(TableRow row, TableInfo tableInfo)
		{
			foreach (var cell in row.Cells)
				ExportCell(cell, tableInfo);
		}

		/// <summary>Exports a cell: its paragraphs.</summary>
		protected virtual void ExportCell(TableCell cell, TableInfo tableInfo) => ExportParagraphs(cell.StartParagraphIndex, cell.EndParagraphIndex);

		/// <summary>Exports the run at <paramref name="i"/> by its kind.</summary>
		protected virtual void ExportRun(RunIndex i)
		{
			switch (PieceTable.Runs[i])
			{
				case SectionRun r: ExportSectionRun(r); break;
				case ParagraphRun r: ExportParagraphRun(r); break;
				case FieldCodeStartRun r: ExportFieldCodeStartRun(r); break;
				case FieldCodeEndRun r: ExportFieldCodeEndRun(r); break;
				case TextRun r: ExportTextRun(r); break;
				case InlinePictureRun r: ExportInlinePictureRun(r); break;
				case InlineObjectRun r: ExportInlineObjectRun(r); break;
				case SeparatorTextRun r: ExportSeparatorTextRun(r); break;
				case FieldResultEndRun r: ExportFieldResultEndRun(r); break;
				case CheckBoxRun r: ExportCheckBoxRun(r); break;
				case CustomRun r: ExportCustomRun(r); break;
				case DataContainerRun r: ExportDataContainerRun(r); break;
				case DrawingObjectRun r: ExportDrawingObjectRun(r); break;
				case FootnoteRun r: ExportFootNoteRun(r); break;
				case EndnoteRun r: ExportEndNoteRun(r); break;
				case NonBreakingHyphenRun r: ExportNonBreakingHyphenRun(r); break;
				case OptionalHyphenRun r: ExportOptionalHyphenRun(r); break;
				case NoteSeparatorRun r: ExportNoteSeparatorRun(r); break;
				case NoteContinuationSeparatorRun r: ExportNoteContinuationSeparatorRun(r); break;
			}
		}

		/// <summary>Exports a text run.</summary>
		protected virtual void ExportTextRun(TextRun run) { }
		/// <summary>Exports a paragraph mark.</summary>
		protected virtual void ExportParagraphRun(ParagraphRun run) { }
		/// <summary>Exports a section mark.</summary>
		protected virtual void ExportSectionRun(SectionRun run) { }
		/// <summary>Exports a separator.</summary>
		protected virtual void ExportSeparatorTextRun(SeparatorTextRun run) { }
		/// <summary>Exports a picture.</summary>
		protected virtual void ExportInlinePictureRun(InlinePictureRun run) { }
		/// <summary>Exports an object.</summary>
		protected virtual void ExportInlineObjectRun(InlineObjectRun run) { }
		/// <summary>Exports the start of a field's code.</summary>
		protected virtual void ExportFieldCodeStartRun(FieldCodeStartRun run) { }
		/// <summary>Exports the end of a field's code.</summary>
		protected virtual void ExportFieldCodeEndRun(FieldCodeEndRun run) { }
		/// <summary>Exports the end of a field's result.</summary>
		protected virtual void ExportFieldResultEndRun(FieldResultEndRun run) { }
		/// <summary>Exports a check box.</summary>
		protected virtual void ExportCheckBoxRun(CheckBoxRun run) { }
		/// <summary>Exports custom content.</summary>
		protected virtual void ExportCustomRun(CustomRun run) { }
		/// <summary>Exports data.</summary>
		protected virtual void ExportDataContainerRun(DataContainerRun run) { }
		/// <summary>Exports a drawing object.</summary>
		protected virtual void ExportDrawingObjectRun(DrawingObjectRun run) { }
		/// <summary>Exports a footnote reference.</summary>
		protected virtual void ExportFootNoteRun(FootnoteRun run) { }
		/// <summary>Exports an endnote reference.</summary>
		protected virtual void ExportEndNoteRun(EndnoteRun run) { }
		/// <summary>Exports a non-breaking hyphen.</summary>
		protected virtual void ExportNonBreakingHyphenRun(NonBreakingHyphenRun run) { }
		/// <summary>Exports an optional hyphen.</summary>
		protected virtual void ExportOptionalHyphenRun(OptionalHyphenRun run) { }
		/// <summary>Exports a note separator.</summary>
		protected virtual void ExportNoteSeparatorRun(NoteSeparatorRun run) { }
		/// <summary>Exports a note continuation separator.</summary>
		protected virtual void ExportNoteContinuationSeparatorRun(NoteContinuationSeparatorRun run) { }
		/// <summary>Exports the start of a bookmark.</summary>
		protected virtual void ExportBookmarkStart(Bookmark bookmark) { }
		/// <summary>Exports the end of a bookmark.</summary>
		protected virtual void ExportBookmarkEnd(Bookmark bookmark) { }
		/// <summary>Exports the start of a comment.</summary>
		protected virtual void ExportCommentStart(Comment comment) { }
		/// <summary>Exports the end of a comment.</summary>
		protected virtual void ExportCommentEnd(Comment comment) { }
		/// <summary>Exports the start of a range permission.</summary>
		protected virtual void ExportRangePermissionStart(RangePermission rangePermission) { }
		/// <summary>Exports the end of a range permission.</summary>
		protected virtual void ExportRangePermissionEnd(RangePermission rangePermission) { }
		/// <summary>Exports the start of a "moved from" range.</summary>
		protected virtual void ExportMoveFromRevisionBookmarkStart(MoveFromRevisionBookmark revisionBookmark) { }
		/// <summary>Exports the end of a "moved from" range.</summary>
		protected virtual void ExportMoveFromRevisionBookmarkEnd(MoveFromRevisionBookmark revisionBookmark) { }
		/// <summary>Exports the start of a "moved to" range.</summary>
		protected virtual void ExportMoveToRevisionBookmarkStart(MoveToRevisionBookmark revisionBookmark) { }
		/// <summary>Exports the end of a "moved to" range.</summary>
		protected virtual void ExportMoveToRevisionBookmarkEnd(MoveToRevisionBookmark revisionBookmark) { }
	}
}
