/*
 * Represents the builder while a table row is open, tracking a column cursor across the cells
 * started in it. The row is reported to the destination lazily: on its first cell, or when it ends
 * while row-spanning cells from earlier rows are still pending. Each time, it also makes sure the
 * table itself has started. Columns held by spanning cells become merged cells as the cursor
 * reaches them. At the end of the row, the remaining columns become merged or skipped cells so the
 * cursor reaches the column count. Content placed directly in a row, outside a cell, throws
 * InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates {

	/// <summary>
	/// The respective <see cref="State" /> of <see cref="DocumentPartBuilder" />.
	/// </summary>
	internal sealed class InTableRow : State, ITableRowEx, ITableRow {

		public override State ParentState {
			get { return this.ParentTableState; }
		}

		public override bool ContainerHadContents {
			get { return this.ParentState.ContainerHadContents; }
			set { this.ParentState.ContainerHadContents = value; }
		}

		public InTable ParentTableState { get; }

		public int RowIndex { get; }

		/// <summary>
		/// The next column to fill, starting at 0. It advances by each cell's column span and by
		/// one for each merged or skipped cell emitted.
		/// </summary>
		private int NextColumnIndex;
		
		/// <summary>
		/// Set once the destination has been told the row started. It stops a second StartTableRow
		/// and decides whether EndTableRow is sent.
		/// </summary>
		private bool IsRowStarted;

		ITable ITableRow.Table {
			get { return this.ParentTableState; }
		}

		/// <summary>
		/// Looks ahead from the cursor past columns held by spanning cells without moving the
		/// cursor. It returns ColumnDefinitions.Count when every remaining column is held. Example:
		/// with the cursor at 1 and columns 1 and 2 held, the result is 3.
		/// </summary>
		int ITableRowEx.GetNextColumnIndex() {
			var cellIndex = this.NextColumnIndex;
			while (cellIndex < this.ParentTableState.ColumnDefinitions.Count) {
				if (this.ParentTableState.SpanningCells[cellIndex] == null) {
					break;
				}
				cellIndex++;
			}
			return cellIndex;
		}

		bool ITableRowEx.IsLegalColSpan(int colIndex, int colSpan) {
			if (this.ParentTableState == null) { return false; }
			// Only the row whose RowIndex + 1 equals the table's RowCount can accept a span. For
			// any other row the result is false before the table is asked.
			if (this.RowIndex + 1 != this.ParentTableState.RowCount) { return false; }
			return this.ParentTableState.IsLegalColSpan(colIndex, colSpan);
		}

		public override bool IsRightToLeft {
			get { return this.ParentState.IsRightToLeft; }
		}

		public InTableRow(IDocumentBuilderInternal documentBuilder, InTable parentState, int rowIndex)
		: base(documentBuilder) {
			this.ParentTableState = parentState;
			this.RowIndex = rowIndex;
		}

		public override InDocument StartDocument(Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) {
			return this.InvalidOperation<InDocument>();
		}

		public override Ended EndDocument() {
			return this.EndTableRowWorker().EndDocument();
		}

		public override InParagraph StartParagraph(ParagraphStyle style) {
			return this.StartImplicitTableCell("InParagraph").StartParagraph(style);
		}

		public override InListParagraph StartListParagraph(ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle? listItemStyle, string? lang, string listItemText,
			bool listItemTextIsRightToLeft, int listItemRunId) {
			return this.StartImplicitTableCell("InListParagraph").StartListParagraph(paragraphStyle, listItem, listItemStyle, lang, listItemText, listItemTextIsRightToLeft,
				listItemRunId);
		}

		public override InParagraphBase EnsureParagraphStarted() {
			return this.StartImplicitTableCell("InParagraph").EnsureParagraphStarted();
		}

		public override InTable StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns) {
			return this.StartImplicitTableCell("InTable").StartTable(tableStyle, columns);
		}

		public override InTableRow StartTableRow() {
			return this.EndTableRowWorker().StartTableRow();
		}

		public override InTableCell StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan) {
			// Held columns at the cursor are emitted first, so the new cell starts at the first
			// free column. Example: with the cursor at 0, column 0 held from the row above and
			// columnSpan 2, a merged cell is emitted at 0, the new cell starts at column 1 and the
			// cursor moves to 3.
			this.EnsureTableRowStarted();
			this.EmitMergedCells();

			var columnIndex = this.NextColumnIndex;
			this.NextColumnIndex += columnSpan;

			return new InTableCell(this.DocumentBuilder, this, tableCellStyle, columnSpan, rowSpan, this.RowIndex, columnIndex);
		}

		public override State EndTable(bool endingDocument) {
			return this.EndTableRowWorker().EndTable(endingDocument);
		}

		private State EndTableRowWorker() {
			// A row with no cells must still be started while spanning cells are pending, so that
			// their merged cells for this row are emitted and their RemainingRows count down. An
			// empty row with nothing pending emits nothing at all.
			if (!this.IsRowStarted && this.ParentTableState.SpanningCells.ExceptNulls().Any()) {
				this.EnsureTableRowStarted();
				this.EmitMergedCells();
			}
			if (this.IsRowStarted) {
				// Fills every column after the last cell before the row is closed.
				this.EmitMergedAndSkippedCells();
				this.DocumentBuilder.Destination.EndTableRow(this);
			}
			return this.ParentState;
		}

		internal void EnsureTableRowStarted() {
			if (this.IsRowStarted) { return; }
			this.ParentTableState.EnsureTableStarted();
			this.DocumentBuilder.Destination.StartTableRow(this);
			this.IsRowStarted = true;
		}

		/// <summary>
		/// InvalidOperation always throws, so the cast is never reached. The string names the state
		/// the caller tried to enter.
		/// </summary>
		private InTableCell StartImplicitTableCell(string targetState) {
			return (InTableCell)this.InvalidOperation(targetState);
		}

		/// <summary>
		/// Stops at the first column not held by a spanning cell, so it covers only the held
		/// columns directly in front of the next cell. Each merged cell takes one row off its
		/// spanning cell, and the entry is cleared once RemainingRows reaches 0. With RemainingRows
		/// 2, two rows emit a merged cell here and the second one clears the entry.
		/// </summary>
		private void EmitMergedCells() {
			while (this.NextColumnIndex < this.ParentTableState.ColumnDefinitions.Count) {
				var spanningCell = this.ParentTableState.SpanningCells[this.NextColumnIndex];
				if (spanningCell == null) { break; }
				this.DocumentBuilder.Destination.MergedTableCell(new InTable.MergedTableCell(cell: spanningCell.Cell, row: this, columnIndex: this.NextColumnIndex));
				spanningCell.RemainingRows--;
				if (spanningCell.RemainingRows <= 0) {
					this.ParentTableState.SpanningCells[this.NextColumnIndex] = null;
				}
				this.NextColumnIndex++;
			}
		}

		/// <summary>
		/// Unlike EmitMergedCells, this runs to the last column. Example: with 4 columns, the
		/// cursor at 2, column 2 held and column 3 free, it emits a merged cell at 2 and a skipped
		/// cell at 3.
		/// </summary>
		private void EmitMergedAndSkippedCells() {
			while (this.NextColumnIndex < this.ParentTableState.ColumnDefinitions.Count) {
				var spanningCell = this.ParentTableState.SpanningCells[this.NextColumnIndex];
				if (spanningCell != null) { // row spanning cell, create a merged cell
					this.DocumentBuilder.Destination.MergedTableCell(new InTable.MergedTableCell(cell: spanningCell.Cell, row: this, columnIndex: this.NextColumnIndex));
					spanningCell.RemainingRows--;
					if (spanningCell.RemainingRows <= 0) {
						this.ParentTableState.SpanningCells[this.NextColumnIndex] = null;
					}
				}
				else { // no row spanning cell, create a skipped cell
					this.DocumentBuilder.Destination.SkippedTableCell(new InTable.SkippedTableCell(row: this, columnIndex: this.NextColumnIndex));
				}
				this.NextColumnIndex++;
			}
		}
	}
}
