/*
 * Represents the builder while a table cell is open. The constructor validates the position and
 * spans and resolves a style id. It then tells the destination the cell has started and, for a row
 * span above 1, registers the cell with the table so that later rows emit merged cells under it.
 * Paragraphs and nested tables started here become children of the cell. Starting another row or
 * cell, ending the table or ending the document first closes the cell through EndTableCellWorker,
 * then repeats the same call on the parent row state.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates {

	/// <summary>
	/// The respective <see cref="State" /> of <see cref="DocumentPartBuilder" />.
	/// </summary>
	internal sealed class InTableCell : State, ITableCell {

		public override State ParentState {
			get { return this.ParentTableRowState; }
		}

		/// <summary>
		/// Every assignment is passed up to the row. The cell's own flag, however, is only ever set
		/// and never cleared, so a later false does not undo content already seen.
		/// </summary>
		public override bool ContainerHadContents {
			get { return this.HadContents; }
			set {
				this.ParentState.ContainerHadContents = value;
				if (value) {
					this.HadContents = true;
				}
			}
		}

		public InTableRow ParentTableRowState { get; }

		public TableCellStyle TableCellStyle { get; }

		/// <summary>Gets the applied table cell style id</summary>
		public int TableCellStyleId { get; }

		public int RowSpan { get; }

		public int ColumnSpan { get; }

		public int RowIndex { get; }

		public int ColumnIndex { get; }

		/// <summary>
		/// EndTableCellWorker reads this to decide whether the cell needs an empty paragraph before
		/// it closes.
		/// </summary>
		private bool HadContents;

		ITableRow ITableCell.Row {
			get { return this.ParentTableRowState; }
		}

		public override bool IsRightToLeft {
			get { return this.ParentState.IsRightToLeft; }
		}

		/// <summary>
		/// Without explicit borders, only column 0 gets a left border and only row 0 a top border,
		/// while right and bottom borders are always given. Example: a cell at row 1, column 2
		/// returns only its right and bottom borders, and the neighbouring cells' right and bottom
		/// borders supply its other edges.
		/// </summary>
		Border ITableCell.LeftBorder {
			get {
				if (this.TableCellStyle.HasExplicitBorder) {
					return this.TableCellStyle.ExplicitLeftBorder;
				}
				if (this.ColumnIndex == 0) {
					return this.TableCellStyle.Border;
				}
				return Border.None;
			}
		}

		Border ITableCell.TopBorder {
			get {
				if (this.TableCellStyle.HasExplicitBorder) {
					return this.TableCellStyle.ExplicitTopBorder;
				}
				if (this.RowIndex == 0) {
					return this.TableCellStyle.Border;
				}
				return Border.None;
			}
		}

		Border ITableCell.RightBorder {
			get {
				if (this.TableCellStyle.HasExplicitBorder) {
					return this.TableCellStyle.ExplicitRightBorder;
				}
				return this.TableCellStyle.Border;
			}
		}

		Border ITableCell.BottomBorder {
			get {
				if (this.TableCellStyle.HasExplicitBorder) {
					return this.TableCellStyle.ExplicitBottomBorder;
				}
				return this.TableCellStyle.Border;
			}
		}

		public InTableCell(IDocumentBuilderInternal documentBuilder, InTableRow parentState, TableCellStyle tableCellStyle, int columnSpan, int rowSpan, int rowIndex,
			int colIndex)
		: base(documentBuilder) {
			Contract.RequiresNotNull(parentState, nameof(parentState));
			Contract.RequiresNotNull(tableCellStyle, nameof(tableCellStyle));
			// rowSpan must be at least 1. columnSpan is not checked here on its own, only through
			// the table's IsLegalColSpan together with the start column.
			if (rowSpan <= 0) {
				throw new ArgumentOutOfRangeException(nameof(rowSpan));
			}
			if (rowIndex < 0) {
				throw new ArgumentOutOfRangeException(nameof(rowIndex));
			}
			if (colIndex < 0) {
				throw new ArgumentOutOfRangeException(nameof(colIndex));
			}
			if (!parentState.ParentTableState.IsLegalColSpan(colIndex, columnSpan)) {
				throw new ArgumentException(("Column span " + columnSpan + " for table cell in row index " + rowIndex + " and column index " + colIndex
				+ " is outside the table boundaries / " + parentState.ParentTableState.ColumnDefinitions.Count + " table columns.").NlsNeutral());
			}
			// All properties are set before StartTableCell, so the destination receives a fully
			// initialised cell.
			this.ParentTableRowState = parentState;
			var tableCellStyleId = this.DocumentBuilder.GetTableCellStyleId(tableCellStyle);
			this.TableCellStyle = tableCellStyle;
			this.TableCellStyleId = tableCellStyleId;
			this.RowSpan = rowSpan;
			this.ColumnSpan = columnSpan;
			this.RowIndex = rowIndex;
			this.ColumnIndex = colIndex;

			this.DocumentBuilder.Destination.StartTableCell(this);

			// InTableRow later reads this registration through the table's SpanningCells to emit
			// merged cells in this cell's column on the following rows.
			if (rowSpan > 1) {
				parentState.ParentTableState.RegisterVerticallySpanningCell(this);
			}
		}

		public override InDocument StartDocument(Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) {
			return this.InvalidOperation<InDocument>();
		}

		public override Ended EndDocument() {
			return this.EndTableCellWorker().EndDocument();
		}

		public override InParagraph StartParagraph(ParagraphStyle style) {
			return new InParagraph(this.DocumentBuilder, this, style);
		}

		public override InListParagraph StartListParagraph(ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle? listItemStyle, string? lang, string listItemText,
			bool listItemTextIsRightToLeft, int listItemRunId) {
			return new InListParagraph(this.DocumentBuilder, this, paragraphStyle, listItem, listItemStyle, lang, listItemText, listItemTextIsRightToLeft, listItemRunId);
		}

		public override InParagraphBase EnsureParagraphStarted() {
			// When content arrives without an explicit paragraph, it gets a paragraph in the
			// builder's default paragraph style.
			return new InParagraph(this.DocumentBuilder, this, this.DocumentBuilder.DefaultParagraphStyle);
		}

		public override InTable StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns) {
			// A table started here is nested, with this cell as its parent state.
			return new InTable(this.DocumentBuilder, this, tableStyle, columns);
		}

		public override InTableRow StartTableRow() {
			return this.EndTableCellWorker().StartTableRow();
		}

		public override InTableCell StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan) {
			return this.EndTableCellWorker().StartTableCell(tableCellStyle: tableCellStyle, columnSpan: columnSpan, rowSpan: rowSpan);
		}

		public override State EndTable(bool endingDocument) {
			return this.EndTableCellWorker().EndTable(endingDocument);
		}

		/// <summary>
		/// A cell that received no content still gets an empty paragraph before EndTableCell. Each
		/// extra column the cell covers is then reported as merged: ColumnSpan 3 at ColumnIndex 1
		/// yields merged cells at columns 2 and 3. The row state is returned so the caller can
		/// repeat its request there.
		/// </summary>
		private State EndTableCellWorker() {
			if (!this.HadContents) {
				this.DocumentBuilder.EmitEmptyParagraph();
			}
			this.DocumentBuilder.Destination.EndTableCell(this);

			if (this.ColumnSpan > 1) {
				for (var i = 1; i < this.ColumnSpan; i++) {
					this.DocumentBuilder.Destination.MergedTableCell(new InTable.MergedTableCell(cell: this, row: this.ParentTableRowState, columnIndex: this.ColumnIndex + i));
				}
			}

			return this.ParentState;
		}
	}
}
