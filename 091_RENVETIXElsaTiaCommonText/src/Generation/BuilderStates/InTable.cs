/*
 * State for an open table, which starts at the destination lazily. TableStyleId stays null until
 * EnsureTableStarted resolves the style and emits StartTable. Content calls made directly on the
 * table open a new row first and forward to it. Each column slot in SpanningCells records a cell
 * whose row span reaches into later rows. When the table ends, EmitMergedCells synthesizes rows
 * until every such span is used up; EndTable is then emitted and the parent returned. A table that
 * never started emits neither.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;

internal sealed class InTable : State, ITable
{
  public override State       ParentState { get; }
    public override bool        ContainerHadContents { get; set; }
    public TableStyle TableStyle { get; }
    /// <summary>
    /// Null means the destination has not seen this table yet. The ITable view reads Value, so it
    /// assumes the table has started.
    /// </summary>
    public          int?        TableStyleId { get; private set; }

    /// <summary>
    /// Number of rows handed out so far, which is also the zero-based index of the next row.
    /// </summary>
    internal int RowCount { get; private set; }

    int ITable.TableStyleId => this.TableStyleId!.Value;
    ITableCell? ITable.TableCell => ParentState as ITableCell;
    public int NestingLevel { get; }
    public IReadOnlyList<TableColumnDefinition> ColumnDefinitions { get; }
    /// <summary>
    /// One slot per column. A slot is non-null while a cell from an earlier row still covers that
    /// column.
    /// </summary>
    internal readonly SpanningCell?[] SpanningCells;

    public bool IsFirst { get; }

    public override bool IsRightToLeft => TableStyle.Direction switch
    {
        Direction.LeftToRight => false,
        Direction.RightToLeft => true,
        _ => ParentState.IsRightToLeft
    };
 
    public InTable(IDocumentBuilderInternal documentBuilder, State parentState, TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns) : base(documentBuilder)
    {
        ParentState = parentState;
        TableStyle = tableStyle;
        ColumnDefinitions = columns;
        // A top-level table gets 0 (-1 + 1), a table inside one table gets 1, and so on.
        NestingLevel = (GetParentTable()?.NestingLevel ?? -1) + 1;
        SpanningCells = new SpanningCell[columns.Count];
        // Unlike paragraphs, the constructor does not mark the parent as non-empty; that waits for
        // EnsureTableStarted.
        IsFirst = !ParentState.ContainerHadContents;
    }

    private InTable? GetParentTable()
    {
        for (var s = ParentState; s != null; s = s.ParentState)
        {
            if (s is InTable table)
                return table;
        }

        return null;
    }

    public override InDocument StartDocument(Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) => this.InvalidOperation<InDocument>();
    public override Ended EndDocument() => EndTableWorker(true).EndDocument();
    /// <summary>
    /// Content placed directly in a table goes into an implicitly opened row.
    /// </summary>
    public override InParagraph StartParagraph(ParagraphStyle style) => StartTableRow().StartParagraph(style);

    public override InListParagraph StartListParagraph(ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle listItemStyle, string lang, string listItemText, bool listItemTextIsRightToLeft, int listItemRunId)
    {
        return StartTableRow().StartListParagraph(paragraphStyle, listItem, listItemStyle, lang, listItemText, listItemTextIsRightToLeft, listItemRunId);
    }

    public override InParagraphBase EnsureParagraphStarted() => StartTableRow().EnsureParagraphStarted();

    public override InTable StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns) => StartTableRow().StartTable(tableStyle, columns);

    public override InTableRow StartTableRow()
    {
        // Example: with two rows opened, the new row gets index 2 and RowCount becomes 3.
        var nrRow = RowCount;
        RowCount++;
        return new InTableRow(this.DocumentBuilder, this, nrRow);
    }

    public override InTableCell StartTableCell(TableCellStyle tableCellStyle, int columnSpan, int rowSpan) => StartTableRow().StartTableCell(tableCellStyle, columnSpan, rowSpan);
    public override State EndTable(bool endingDocument) => EndTableWorker(endingDocument);

    private State EndTableWorker(bool endingDocument)
    {
        // Merged cells and EndTable are emitted only if StartTable was, so the destination never
        // gets a table end without its start.
        if (TableStyleId is not null)
        {
            EmitMergedCells();
            if (endingDocument)
            {
                this.DocumentBuilder.EnsureMarksEnded();
            }

            this.DocumentBuilder.Destination.EndTable(this);
        }
        else if (endingDocument)
        {
            this.DocumentBuilder.EnsureMarksEnded();
        }

        // Returning the parent lets the caller continue in the enclosing document or cell.
        return ParentState;
    }

    internal void EnsureTableStarted()
    {
        if (TableStyleId is null)
        {
            TableStyleId = this.DocumentBuilder.GetTableStyleId(TableStyle);
            // The container counts as non-empty only once the table actually starts.
            ParentState.ContainerHadContents = true;
            this.DocumentBuilder.Destination.StartTable(this);
        }
    }

    private void EmitMergedCells()
    {
        // Example: a cell with RowSpan 3 in the last row leaves RemainingRows at 2 in its columns,
        // so two extra rows are synthesized.
        while (SpanningCells.Any(cell => cell != null))
        {
            ITableRow row = new InTableRow(this.DocumentBuilder, this, RowCount);
            this.DocumentBuilder.Destination.StartTableRow(row);
            for (var colIndex = 0; colIndex < ColumnDefinitions.Count; colIndex++)
            {
                var spanningCell = SpanningCells[colIndex];
                if (spanningCell == null)
                {
                    // Columns not covered by any span get a skipped-cell event, so every column of
                    // the synthesized row receives an event.
                    this.DocumentBuilder.Destination.SkippedTableCell(new SkippedTableCell(row, colIndex));
                    continue;
                }

                this.DocumentBuilder.Destination.MergedTableCell(new MergedTableCell(spanningCell.Cell, row, colIndex));
                spanningCell.RemainingRows--;

                // The slot is freed once the span's last row has been emitted.
                if (spanningCell.RemainingRows <= 0) 
                {
                    SpanningCells[colIndex] = null;
                }
            }
            this.DocumentBuilder.Destination.EndTableRow(row);
            RowCount++;
        }
    }

    // tells if we can place the cell here
    internal bool IsLegalColSpan(int colIndex, int colSpan)
    {
        // Placement needs every column from colIndex to colIndex + colSpan - 1 to exist and be
        // free. Example: with 4 columns, colIndex 2 and colSpan 3 reach column 4, so the check
        // fails.
        if (colSpan < 1)
            return false;

        for (var i = 0; i < colSpan; i++)
        {
            var c = colIndex + i;
            if (c >= this.SpanningCells.Length || this.SpanningCells[c] != null)
                return false;
        }

        return true;
    }

    internal void RegisterVerticallySpanningCell(InTableCell cell)
    {
        // Only cells spanning two or more rows occupy later rows.
        if (cell.RowSpan < 2)
            throw new ArgumentOutOfRangeException(nameof(cell));

        for (var i = 0; i < cell.ColumnSpan; i++)
        {
            var c = cell.ColumnIndex + i;
            if (c >= this.SpanningCells.Length || this.SpanningCells[c] is not null)
                throw new ArgumentOutOfRangeException();

            // Each covered column gets its own SpanningCell, holding that column's offset inside
            // the span.
            this.SpanningCells[c] = new SpanningCell(cell, i);
        }
    }

    /// <summary>
    /// Per-column record of a vertical span; RemainingRows counts the later rows still covered.
    /// </summary>
    internal class SpanningCell
    {
        public readonly InTableCell Cell;
        public readonly int CellColumn;
        public int RemainingRows;

        public SpanningCell(InTableCell cell, int cellColumn)
        {
            if (cell.RowSpan < 2)
                throw new ArgumentOutOfRangeException(nameof(cell.RowSpan));

            if (!cellColumn.IsExactlyBetween(0, cell.ColumnSpan - 1))
                throw new ArgumentOutOfRangeException(nameof(cellColumn));

            this.Cell = cell;
            this.CellColumn = cellColumn;
            // The cell's own row is already placed, so RowSpan 3 leaves 2 remaining rows.
            this.RemainingRows = cell.RowSpan - 1;
        }
    }

    /// <summary>
    /// Event data for a column position in a synthesized row that no cell covers.
    /// </summary>
    internal class SkippedTableCell : ISkippedTableCell
    {
        public ITableRow Row { get; }
        public int ColumnIndex { get; }

        public SkippedTableCell(ITableRow row, int columnIndex)
        {
            this.Row = row;
            this.ColumnIndex = columnIndex;
        }
    }

    /// <summary>
    /// Event data for a position covered by a cell from an earlier row. Style, start position and
    /// spans come from that cell, while Row and ColumnIndex give the covered position.
    /// </summary>
    internal class MergedTableCell : IMergedTableCell
    {
        private readonly InTableCell Cell;

        public ITableRow StartRow => this.Cell.ParentTableRowState;
        public ITableRow Row { get; }
        public TableCellStyle TableCellStyle => this.Cell.TableCellStyle;
        public int TableCellStyleId => this.Cell.TableCellStyleId;
        public int StartColumnIndex => this.Cell.ColumnIndex;
        public int ColumnIndex { get; }
        public int RowSpan => this.Cell.RowSpan;
        public int ColumnSpan => this.Cell.ColumnSpan;

        public MergedTableCell(InTableCell cell, ITableRow row, int columnIndex)
        {
            this.Cell = cell;
            this.Row = row;
            this.ColumnIndex = columnIndex;
        }
    }
}
