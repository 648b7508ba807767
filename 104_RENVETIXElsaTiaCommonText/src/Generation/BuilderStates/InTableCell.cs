/*
 * Builder state for an open table cell, created by the row state when a cell starts and handing
 * control back to that row when the cell ends. Its constructor validates span and position and
 * emits the cell start to the destination. It also registers cells that span more than one row
 * with the table, so later rows emit merged placeholders for them. Paragraphs, list paragraphs and
 * nested tables become child states of the cell. Any row-, cell- or table-level call first closes
 * this cell and then forwards to the row. Closing guarantees at least one paragraph and emits
 * merged placeholders for the extra columns of a horizontal span.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates {
	internal sealed class InTableCell : State, ITableCell {
		public override State ParentState {
			get { return this.ParentTableRowState; }
		}

		/// <summary>
		/// Set once any child reports content and never cleared. Read when the cell closes to
		/// decide whether an empty paragraph is needed.
		/// </summary>
		private bool HadContents;
		public override bool ContainerHadContents {
			get {
				return this.HadContents;
			}
			// Passes every value up to the row and table, but records only true locally, so a
			// later false never undoes earlier content.
			set {
				this.ParentState.ContainerHadContents = value;
				if (value) {
					this.HadContents = true;
				}
			}
		}

		public InTableRow ParentTableRowState { get; private set; }
		public DocumentModel.TableCellStyle TableCellStyle { get; private set; }
		public int TableCellStyleId { get; private set; }
		public int RowSpan { get; private set; }
		public int ColumnSpan { get; private set; }
		public int RowIndex { get; private set; }
		public int ColumnIndex { get; private set; }

		ITableRow ITableCell.Row { get { return this.ParentTableRowState; } }
		public override bool IsRightToLeft { get { return this.ParentState.IsRightToLeft; } }

		/// <summary>
		/// An explicit border on the cell style overrides all four edges. Otherwise the shared
		/// style border is used on the left only in column 0 and at the top only in row 0, while
		/// right and bottom always use it, so each inner edge comes from just one neighbour. In a
		/// 2x2 table, cell (1,1) gets None on the left and top and the style border on the right
		/// and bottom.
		/// </summary>
		DocumentModel.Border ITableCell.LeftBorder {
			get {
				if (this.TableCellStyle.HasExplicitBorder) {
					return this.TableCellStyle.ExplicitLeftBorder;
				}
				if (this.ColumnIndex == 0) {
					return this.TableCellStyle.Border;
				} else {
					return DocumentModel.Border.None;
				}
			}
		}
		DocumentModel.Border ITableCell.TopBorder {
			get {
				if (this.TableCellStyle.HasExplicitBorder) {
					return this.TableCellStyle.ExplicitTopBorder;
				}
				if (this.RowIndex == 0) {
					return this.TableCellStyle.Border;
				} else {
					return DocumentModel.Border.None;
				}
			}
		}
		DocumentModel.Border ITableCell.RightBorder {
			get {
				if (this.TableCellStyle.HasExplicitBorder) {
					return this.TableCellStyle.ExplicitRightBorder;
				}
				return this.TableCellStyle.Border;
			}
		}
		DocumentModel.Border ITableCell.BottomBorder {
			get {
				if (this.TableCellStyle.HasExplicitBorder) {
					return this.TableCellStyle.ExplicitBottomBorder;
				}
				return this.TableCellStyle.Border;
			}
		}
		
		public InTableCell(IDocumentBuilderInternal documentBuilder, InTableRow parentState, DocumentModel.TableCellStyle tableCellStyle, int columnSpan, int rowSpan, int rowIndex, int colIndex)
			: base(documentBuilder) {
			Contract.RequiresNotNull(parentState, "parentState");
			Contract.RequiresNotNull(tableCellStyle, "tableCellStyle");
			// Column span is not checked directly here. The table's IsLegalColSpan decides whether
			// colIndex plus columnSpan fits.
			if (rowSpan <= 0) { throw new ArgumentOutOfRangeException("rowSpan"); }
			if (rowIndex < 0) { throw new ArgumentOutOfRangeException("rowIndex"); }
			if (colIndex < 0) { throw new ArgumentOutOfRangeException("colIndex"); }
			if (!parentState.ParentTableState.IsLegalColSpan(colIndex, columnSpan)) {
				throw new ArgumentException(string.Format("Column span {0} for table cell in row index {1} and column index {2} is outside the table boundaries / {3} table columns.", columnSpan, rowIndex, colIndex, parentState.ParentTableState.ColumnDefinitions.Count).NlsNeutral());
			}
			this.ParentTableRowState = parentState;
			var tableCellStyleId = this.DocumentBuilder.GetTableCellStyleId(tableCellStyle);
			this.TableCellStyle = tableCellStyle;
			this.TableCellStyleId = tableCellStyleId;
			this.RowSpan = rowSpan;
			this.ColumnSpan = columnSpan;
			this.RowIndex = rowIndex;
			this.ColumnIndex = colIndex;

			// Every property is assigned above, so the destination receives a fully initialised
			// cell.
			this.DocumentBuilder.Destination.StartTableCell(this);

			// Only row spans above 1 are registered. The table tracks them so the following rows
			// emit merged cells in this column.
			if (rowSpan > 1) {
				parentState.ParentTableState.RegisterVerticallySpanningCell(this);
			}
		}
		
		public override InDocument StartDocument(Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) {
			return this.InvalidOperation<InDocument>();
		}
		public override Ended EndDocument() {
			// Closes the cell first, then lets the row close itself and the enclosing states up to
			// the document.
			return this.EndTableCellWorker().EndDocument();
		}

		public override InParagraph StartParagraph(RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle style) {
			return new InParagraph(this.DocumentBuilder, this, style);
		}
		public override InListParagraph StartListParagraph(DocumentModel.ParagraphStyle paragraphStyle, DocumentModel.ListItem listItem, DocumentModel.CharacterStyle listItemStyle, string lang, string listItemText, bool listItemTextIsRightToLeft, int listItemRunId) {
			return new InListParagraph(this.DocumentBuilder, this, paragraphStyle, listItem, listItemStyle, lang, listItemText, listItemTextIsRightToLeft, listItemRunId);
		}
		/// <summary>
		/// With no explicit paragraph, content goes into one that uses the builder's default
		/// paragraph style.
		/// </summary>
		public override InParagraphBase EnsureParagraphStarted() {
			return new InParagraph(this.DocumentBuilder, this, this.DocumentBuilder.DefaultParagraphStyle);
		}

		public override InTable StartTable(DocumentModel.TableStyle tableStyle, IReadOnlyList<DocumentModel.TableColumnDefinition> columns) {
			return new InTable(this.DocumentBuilder, this, tableStyle, columns);
		}
		public override InTableRow StartTableRow() {
			// Closing the cell returns the row, whose own StartTableRow ends the row and asks the
			// table for the next one.
			return this.EndTableCellWorker().StartTableRow();
		}
		public override InTableCell StartTableCell(DocumentModel.TableCellStyle tableCellStyle, int columnSpan, int rowSpan) {
			// A new sibling cell: this cell closes, then the row places the next cell at its next
			// column.
			return this.EndTableCellWorker().StartTableCell(tableCellStyle, columnSpan, rowSpan);
		}
		public override State EndTable(bool endingDocument) {
			return this.EndTableCellWorker().EndTable(endingDocument);
		}
		private State EndTableCellWorker() {
			// Ensure at least one paragraph is emitted for this table cell
			if (!this.HadContents) {
				this.DocumentBuilder.EmitEmptyParagraph();
			}
			this.DocumentBuilder.Destination.EndTableCell(this);
			// The row already advanced its column counter by the full span, so these columns are
			// covered only here. Example: ColumnIndex 2 with ColumnSpan 3 emits merged cells for
			// columns 3 and 4 after the cell end.
			if (this.ColumnSpan > 1) {
				// Emit phantom merged cells for the remaining columns
				for (int c = 1; c < this.ColumnSpan; c++) {
					this.DocumentBuilder.Destination.MergedTableCell(new InTable.MergedTableCell(this, this.ParentTableRowState, this.ColumnIndex + c));
				}
			}
			return this.ParentState;
		}
	}
}
