/*
 * Builder state for one table row, sitting between the table and its cell states. The row start is
 * emitted lazily: nothing reaches the destination until the first cell arrives or the row ends
 * with pending vertical spans. A row with no cells and no spans therefore emits nothing. The row
 * tracks the next free column and reads the table's SpanningCells array, one slot per column, to
 * emit merged placeholders where a cell from an earlier row still spans down. On close it fills
 * the rest of the row with merged or skipped cells, then emits the row end and returns to the
 * table.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates {
	internal sealed class InTableRow : State, ITableRowEx {
		public override State ParentState {
			get { return this.ParentTableState; }
		}

		/// <summary>
		/// Holds no flag of its own; content reports pass straight through to the table.
		/// </summary>
		public override bool ContainerHadContents {
			get {
				return this.ParentState.ContainerHadContents;
			}
			set {
				this.ParentState.ContainerHadContents = value;
			}
		}

		public InTable ParentTableState { get; private set; }
		public int RowIndex { get; private set; }

		ITable ITableRow.Table { get { return this.ParentTableState; } }

		/// <summary>
		/// Scans from NextColumnIndex for the first column not held by a vertical span, without
		/// moving the counter. Returns the column count when every remaining column is held.
		/// Example: NextColumnIndex 0, with column 0 spanned and column 1 free, gives 1.
		/// </summary>
		int ITableRowEx.GetNextColumnIndex() {
			var colIndex = this.NextColumnIndex;
			for (; colIndex < this.ParentTableState.ColumnDefinitions.Count; colIndex++) {
				if (this.ParentTableState.SpanningCells[colIndex] == null) {
					return colIndex;
				}
			}
			return colIndex;
		}

		bool ITableRowEx.IsLegalColSpan(int colIndex, int colSpan) {
			if (this.ParentTableState == null) {
				return false;
			}
			// Only the newest row, whose index is RowCount - 1, can pass the span check; earlier
			// rows always answer false.
			if (this.RowIndex + 1 != this.ParentTableState.RowCount)
				return false;
			return this.ParentTableState.IsLegalColSpan(colIndex, colSpan);
		}

		/// <summary>
		/// Next column to fill, advanced by cell spans and by each merged or skipped placeholder.
		/// </summary>
		private int NextColumnIndex;
		private bool IsRowStarted;
		public override bool IsRightToLeft { get { return this.ParentState.IsRightToLeft; } }

		public InTableRow(IDocumentBuilderInternal documentBuilder, InTable parentState, int rowIndex)
			: base(documentBuilder) {
			// Emits nothing. The destination learns of the row only through EnsureTableRowStarted.
			this.ParentTableState = parentState;
			this.RowIndex = rowIndex;
		}

		public override InDocument StartDocument(Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) {
			return this.InvalidOperation<InDocument>();
		}
		public override Ended EndDocument() {
			return this.EndTableRowWorker().EndDocument();
		}

		public override InParagraph StartParagraph(RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle style) {
			// Paragraph and table content placed directly in a row goes through
			// StartImplicitTableCell, which throws.
			return this.StartImplicitTableCell("InParagraph").StartParagraph(style);
		}
		public override InListParagraph StartListParagraph(DocumentModel.ParagraphStyle paragraphStyle, DocumentModel.ListItem listItem, DocumentModel.CharacterStyle listItemStyle, string lang, string listItemText, bool listItemTextIsRightToLeft, int listItemRunId) {
			return this.StartImplicitTableCell("InListParagraph").StartListParagraph(paragraphStyle, listItem, listItemStyle, lang, listItemText, listItemTextIsRightToLeft, listItemRunId);
		}
		public override InParagraphBase EnsureParagraphStarted() {
			return this.StartImplicitTableCell("InParagraph").EnsureParagraphStarted();
		}
		
		public override InTable StartTable(DocumentModel.TableStyle tableStyle, IReadOnlyList<DocumentModel.TableColumnDefinition> columns) {
			return this.StartImplicitTableCell("InTable").StartTable(tableStyle, columns);
		}
		public override InTableRow StartTableRow() {
			return this.EndTableRowWorker().StartTableRow();
		}
		public override InTableCell StartTableCell(DocumentModel.TableCellStyle tableCellStyle, int columnSpan, int rowSpan) {
			// Order matters: the row start must come before any merged placeholders, and those
			// must fill the spanned columns before the new cell takes the next free one. Example:
			// with column 0 spanned from above, NextColumnIndex 0 and columnSpan 2, a merged cell
			// goes to column 0, the new cell to column 1, and NextColumnIndex becomes 3.
			this.EnsureTableRowStarted();
			this.EmitMergedCells();

			var colIndex = this.NextColumnIndex;
			this.NextColumnIndex += columnSpan;
			return new InTableCell(this.DocumentBuilder, this, tableCellStyle, columnSpan, rowSpan, this.RowIndex, colIndex);
		}
		public override State EndTable(bool endingDocument) {
			return this.EndTableRowWorker().EndTable(endingDocument);
		}

		private State EndTableRowWorker() {
			if (!this.IsRowStarted && this.ParentTableState.SpanningCells.ExceptNulls().Any()) {
				
				// During error recovery, we find ourselves in a situation where we are asked to end a table row that
				// has no cells, but there are vertically spanning cells. In this case, we start the table row and emit
				// merged cells for the remaining row.
				this.EnsureTableRowStarted();
				this.EmitMergedCells();
			}

			// Fills every column up to the column count before emitting the row end, then returns
			// the table. A row that never started emits nothing.
			if (this.IsRowStarted) {
				this.EmitMergedAndSkippedCells();
				this.DocumentBuilder.Destination.EndTableRow(this);
			}
			return this.ParentState;
		}

		internal void EnsureTableRowStarted() {
			if (this.IsRowStarted) {
				return;
			}
			// The table's own start is also deferred, so it must reach the destination before the
			// first row start.
			this.ParentTableState.EnsureTableStarted();
			this.DocumentBuilder.Destination.StartTableRow(this);
			this.IsRowStarted = true;
		}

		private InTableCell StartImplicitTableCell(string targetState) {
			// InvalidOperation always throws InvalidOperationException naming this state and
			// targetState, so the cast never runs.
			return (InTableCell)this.InvalidOperation(targetState);
		}

		private void EmitMergedCells() {
			// Stops at the first column without an active span and leaves it for the new cell.
			while (this.NextColumnIndex < this.ParentTableState.ColumnDefinitions.Count) {
				var spanningCell = this.ParentTableState.SpanningCells[this.NextColumnIndex];
				if (spanningCell == null) {
					return;
				}
				this.DocumentBuilder.Destination.MergedTableCell(new InTable.MergedTableCell(spanningCell.Cell, this, this.NextColumnIndex));
				// Once a span has no rows left, its slot is cleared, which frees the column for
				// later rows.
				spanningCell.RemainingRows--;
				if (spanningCell.RemainingRows <= 0) {
					this.ParentTableState.SpanningCells[this.NextColumnIndex] = null;
				}
				this.NextColumnIndex++;
			}
		}
		private void EmitMergedAndSkippedCells() {
			while (this.NextColumnIndex < this.ParentTableState.ColumnDefinitions.Count) {
				var spanningCell = this.ParentTableState.SpanningCells[this.NextColumnIndex];
				if (spanningCell != null) {
					this.DocumentBuilder.Destination.MergedTableCell(new InTable.MergedTableCell(spanningCell.Cell, this, this.NextColumnIndex));
					spanningCell.RemainingRows--;
					if (spanningCell.RemainingRows <= 0) {
						this.ParentTableState.SpanningCells[this.NextColumnIndex] = null;
					}
				} else {
					// A column with no cell and no span gets a skipped placeholder, so the row
					// still accounts for that column.
					this.DocumentBuilder.Destination.SkippedTableCell(new InTable.SkippedTableCell(this, this.NextColumnIndex));
				}
				this.NextColumnIndex++;
			}
		}
	}
}
