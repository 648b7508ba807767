/*
 * Builds an Aspose.Words table step by step from a document-model table. StartNewRow pads the
 * Aspose table with empty rows up to the given row, each holding one cell per column definition.
 * StartNewCell records the model cell, AppendToCurrentCell buffers its text pieces, and EndCell
 * writes them into the matching Aspose cell and applies horizontal merging. Once every row and
 * cell is done, MergeRowCells uses the recorded cells to apply vertical merges. A row must be
 * started before its cells are ended, and StartNewCell must precede AppendToCurrentCell and
 * EndCell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Tables;
using JetBrains.Annotations;
using NLog;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using Table = Aspose.Words.Tables.Table;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

public class RichTextDocumentTable
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Text pieces of the cell being built. EndCell turns them into nodes and then empties the
    /// list.
    /// </summary>
    private readonly List<TableCellPart> CurrentCellContents = [];
    /// <summary>
    /// Every cell started so far, in order. The last entry is the current cell, and MergeRowCells
    /// reads the whole list again.
    /// </summary>
    private readonly List<ITableCell> TableCells = [];
    private readonly Document Document;
    private readonly ITable Table;
    /// <summary>
    /// Number of Aspose rows already created, so StartNewRow only adds rows from this index onward.
    /// </summary>
    private int NextRowIndex;

    public RichTextDocumentTable(Document document, ITable table)
    {
        Document = document;
        Table = table;
        AsposeTable = new Table(Document);
    }

    /// <summary>
    /// Last() throws InvalidOperationException until StartNewCell has been called at least once.
    /// </summary>
    private ITableCell CurrentCell => TableCells.Last();

    public Cell? CurrentAsposeCell => GetAsposeCell(CurrentCell.Row.RowIndex, CurrentCell.ColumnIndex);

    public readonly Table AsposeTable;

    /// <summary>
    /// Example: with NextRowIndex 0 and row.RowIndex 2, rows 0, 1 and 2 are created and
    /// NextRowIndex becomes 3. A later call with an index below 3 creates nothing, and any skipped
    /// indices stay as empty rows.
    /// </summary>
    public void StartNewRow([NotNull] ITableRow row)
    {
        int rowCount = row.RowIndex + 1;
        for (int rowIndex = NextRowIndex; rowIndex < rowCount; rowIndex++)
        {
            var asposeRow = new Aspose.Words.Tables.Row(Document);
            AsposeTable.AppendChild(asposeRow);

            int columnCount = Table.ColumnDefinitions.Count;
            for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
            {
                var cell = new Cell(Document);
                cell.CellFormat.Width = Table.ColumnDefinitions[columnIndex].Width.ToPoints();

                asposeRow.AppendChild(cell);
            }
        }

        NextRowIndex = rowCount;
    }

    public void StartNewCell(ITableCell cell)
    {
        TableCells.Add(cell);
    }

    /// <summary>
    /// No Aspose nodes are created here. The piece waits in the buffer until EndCell.
    /// </summary>
    public void AppendToCurrentCell(
        CharacterStyle? characterStyle,
        bool isRightToLeft,
        string text,
        [NotNull] IParagraph paragraph)
    {
        var content = new TableCellPart
        {
            CharacterStyle = characterStyle,
            IsRightToLeft = isRightToLeft,
            Paragraph = paragraph,
            Text = text
        };
        CurrentCellContents.Add(content);
    }

    /// <summary>
    /// Logs a warning and returns null when the row or column is past the table built so far.
    /// </summary>
    private Cell? GetAsposeCell(int rowIndex, int columnIndex)
    {
        if (rowIndex >= AsposeTable.Rows.Count)
        {
            Log.Warn("Row index {RowIndex} out of range {AsposeTableRowsCount}", rowIndex, AsposeTable.Rows.Count);
            return null;
        }

        var asposeRow = AsposeTable.Rows[rowIndex];
        if (columnIndex >= asposeRow.Cells.Count)
        {
            Log.Warn("Column index {ColumnIndex} out of range {AsposeRowCellsCount}", columnIndex, asposeRow.Cells.Count);
            return null;
        }

        return asposeRow.Cells[columnIndex];
    }

    public void EndCell()
    {
        // A cell with no content still gets one empty run, so it receives a paragraph.
        if (CurrentCellContents.Count == 0)
        {
            CurrentCellContents.Add(new TableCellPart { Text = "" });
        }

        var cell = CurrentCell;
        var asposeCell = GetAsposeCell(cell.Row.RowIndex, cell.ColumnIndex);
        if (asposeCell == null)
        {
            Log.Warn("Ignoring invalid cell index");
            return;
        }

        var asposeBorders = asposeCell.CellFormat.Borders;
        asposeBorders.Top.SetBorder(cell.TopBorder);
        asposeBorders.Left.SetBorder(cell.LeftBorder);
        asposeBorders.Bottom.SetBorder(cell.BottomBorder);
        asposeBorders.Right.SetBorder(cell.RightBorder);

        // Background color must be set on cell, not paragraph
        asposeCell.CellFormat.Shading.BackgroundPatternColor = System.Drawing.Color.FromArgb(cell.TableCellStyle.Background.Value);

        IParagraph? previousParagraph = null;
        Paragraph? asposeParagraph = null;
        // Consecutive pieces with equal paragraphs share one Aspose paragraph. For example, pieces
        // from paragraphs A, A and B give two paragraphs, and the first one holds two runs.
        foreach (var cellContents in CurrentCellContents)
        {
            if (asposeParagraph == null || !cellContents.Paragraph.Equals(previousParagraph))
            {
                asposeParagraph = new Paragraph(Document);
                asposeCell.AppendChild(asposeParagraph);
                asposeParagraph.ParagraphFormat.NewParagraph(cellContents.Paragraph, Document);
            }
            previousParagraph = cellContents.Paragraph;

            var run = new Run(Document, cellContents.Text);
            // Pieces without a character style keep the run's default font.
            if (cellContents.CharacterStyle != null)
            {
                run.Font.SetupFont(cellContents.CharacterStyle, cellContents.IsRightToLeft);
            }
            asposeParagraph.AppendChild(run);
        }
        CurrentCellContents.Clear();

        if (cell.ColumnSpan == 1)
        {
            return;
        }

        // Setup horizontal cell merging first, so IParagraph text extends across horizontally merged cells
        int columnEndIndex = cell.ColumnIndex + cell.ColumnSpan;
        // Example: ColumnIndex 1 with ColumnSpan 3 marks column 1 as First and columns 2 and 3 as
        // Previous, in this row only.
        for (int columnIndex = cell.ColumnIndex; columnIndex < columnEndIndex; columnIndex++)
        {
            var innerCell = GetAsposeCell(cell.Row.RowIndex, columnIndex);
            if (innerCell != null)
            {
                innerCell.CellFormat.HorizontalMerge = columnIndex == cell.ColumnIndex ? CellMerge.First : CellMerge.Previous;
            }
        }
    }

    /// <summary>
    /// Call this after all rows have been started, because spanned rows that do not exist yet
    /// return null and are skipped.
    /// </summary>
    public void MergeRowCells()
    {
        foreach (var cell in TableCells)
        {
            if (cell.RowSpan == 1)
            {
                continue;
            }

            int rowEndIndex = cell.Row.RowIndex + cell.RowSpan;
            // Example: RowIndex 1 with RowSpan 2 marks row 1 as First and row 2 as Previous in the
            // cell's column.
            for (int rowIndex = cell.Row.RowIndex; rowIndex < rowEndIndex; rowIndex++)
            {
                var asposeCell = GetAsposeCell(rowIndex, cell.ColumnIndex);
                if (asposeCell != null)
                {
                    asposeCell.CellFormat.VerticalMerge = rowIndex == cell.Row.RowIndex ? CellMerge.First : CellMerge.Previous;
                }

                if (cell.ColumnSpan == 1)
                {
                    continue;
                }

                // EndCell only merged the top row horizontally, so the column merge is repeated
                // for every spanned row.
                int columnEndIndex = cell.ColumnIndex + cell.ColumnSpan;
                for (int columnIndex = cell.ColumnIndex; columnIndex < columnEndIndex; columnIndex++)
                {
                    var innerCell = GetAsposeCell(rowIndex, columnIndex);
                    if (innerCell != null)
                    {
                        innerCell.CellFormat.HorizontalMerge = columnIndex == cell.ColumnIndex ? CellMerge.First : CellMerge.Previous;
                    }
                }
            }
        }
    }
}
