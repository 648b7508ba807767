/*
 * Builds an Aspose table from a model table through a fixed call order. StartNewRow comes once per
 * row; each cell then takes StartNewCell, any number of AppendToCurrentCell calls and EndCell;
 * MergeRowCells comes once, after all rows exist. Rows are created as full grids of
 * ColumnDefinitions.Count cells, so spans are expressed with merge flags rather than by leaving
 * cells out. Text is buffered for each cell and becomes Aspose paragraphs and runs only in
 * EndCell. Model cells are kept in start order, and the last one started is the current cell.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Tables;
using NLog;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal
{
    /// <summary>
    /// One buffered text run of the current cell, together with its model paragraph; Paragraph and
    /// CharacterStyle may be null.
    /// </summary>
    internal struct TableCellPart
    {
        public IParagraph Paragraph;
        public CharacterStyle CharacterStyle;
        public bool IsRightToLeft;
        public string Text;
    }

    public class RichTextDocumentTable
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        public readonly Table AsposeTable;
        private readonly Document Document;
        private readonly ITable Table;
        /// <summary>
        /// Index of the next Aspose row to create; all rows below it already exist.
        /// </summary>
        private int NextRowIndex;
        /// <summary>
        /// Parts appended since the current cell was started; EndCell clears them once they are
        /// written out.
        /// </summary>
        private readonly List<TableCellPart> CurrentCellContents = new List<TableCellPart>();
        /// <summary>
        /// Every started cell in start order; MergeRowCells walks this list to apply row spans.
        /// </summary>
        private readonly List<ITableCell> TableCells = new List<ITableCell>();

        public RichTextDocumentTable(Document document, ITable table)
        {
            Document = document;
            Table = table;
            AsposeTable = new Table(Document);
        }

        /// <summary>
        /// Throws if no cell has been started yet, because Last needs a non-empty list.
        /// </summary>
        private ITableCell CurrentCell => TableCells.Last();
        /// <summary>
        /// Null when the current cell's indexes fall outside the created grid.
        /// </summary>
        public Cell CurrentAsposeCell => GetAsposeCell(CurrentCell.Row.RowIndex, CurrentCell.ColumnIndex);

        public void StartNewRow(ITableRow row)
        {
            // Every missing row up to and including RowIndex is created. With NextRowIndex 0 and
            // RowIndex 2, rows 0, 1 and 2 are added and NextRowIndex becomes 3; a row that already
            // exists adds nothing.
            var rowCount = row.RowIndex + 1;
            for (int iRow = NextRowIndex; iRow < rowCount; iRow++)
            {
                var newRow = new Row(Document);
                AsposeTable.AppendChild(newRow);

                var columnCount = Table.ColumnDefinitions.Count;
                for (int iCol = 0; iCol < columnCount; iCol++)
                {
                    var cell = new Cell(Document);
                    // Each cell takes the width of its column definition, regardless of any span.
                    cell.CellFormat.Width = Table.ColumnDefinitions[iCol].Width.ToPoints();    // cell.CellFormat.Width is points
                    newRow.AppendChild(cell);
                }
            }

            NextRowIndex = rowCount;
        }

        public void StartNewCell(ITableCell cell)
        {
            TableCells.Add(cell);
        }

        public void AppendToCurrentCell(CharacterStyle characterStyle, bool isRightToLeft, string text, IParagraph paragraph)
        {
            var tableCellPart = new TableCellPart
            {
                CharacterStyle = characterStyle,
                IsRightToLeft = isRightToLeft,
                Paragraph = paragraph,
                Text = text
            };
            CurrentCellContents.Add(tableCellPart);
        }

        private Cell GetAsposeCell(int rowIndex, int columnIndex)
        {
            // Out-of-range indexes are logged and answered with null, and every caller skips null
            // cells.
            if (rowIndex >= AsposeTable.Rows.Count)
            {
                Log.Warn($"Row index {rowIndex} out of range {AsposeTable.Rows.Count}");
                return null;
            }

            var row = AsposeTable.Rows[rowIndex];
            if (columnIndex >= row.Cells.Count)
            {
                Log.Warn($"Column index {columnIndex} out of range {row.Cells.Count}");
                return null;
            }

            return row.Cells[columnIndex];
        }

        public void EndCell()
        {
            // An empty cell gets one empty run, so it still receives a paragraph below.
            if (CurrentCellContents.Count is 0)
            {
                CurrentCellContents.Add(new TableCellPart { Text = "" });
            }

            var currentCell = CurrentCell;
            var asposeCell = GetAsposeCell(currentCell.Row.RowIndex, currentCell.ColumnIndex);
            if (asposeCell is null)
            {
                Log.Warn($"Ignoring invalid cell index");
                return;
            }

            var borderCollection = asposeCell.CellFormat.Borders;
            borderCollection.Top.SetBorder(currentCell.TopBorder);
            borderCollection.Left.SetBorder(currentCell.LeftBorder);
            borderCollection.Bottom.SetBorder(currentCell.BottomBorder);
            borderCollection.Right.SetBorder(currentCell.RightBorder);

            asposeCell.CellFormat.Shading.BackgroundPatternColor = Color.FromArgb(currentCell.TableCellStyle.Background.Value);

            IParagraph currentParagraph = null;
            Paragraph asposeParagraph = null;
            foreach (var tableCellPart in CurrentCellContents)
            {
                // A new Aspose paragraph starts with the first part and whenever a part's model
                // paragraph differs by Equals from the previous part's. Parts in paragraphs P1,
                // P1, P2, P1 therefore produce three paragraphs, and consecutive parts with a null
                // paragraph share one.
                if (asposeParagraph is null || !Equals(tableCellPart.Paragraph, currentParagraph))
                {
                    asposeParagraph = new Paragraph(Document);
                    asposeCell.AppendChild(asposeParagraph);

                    // A part without a model paragraph keeps Aspose's default paragraph format.
                    if (tableCellPart.Paragraph != null)
                    {
                        asposeParagraph.ParagraphFormat.NewParagraph(tableCellPart.Paragraph, Document);
                    }
                }

                currentParagraph = tableCellPart.Paragraph;

                var run = new Run(Document, tableCellPart.Text);
                if (tableCellPart.CharacterStyle != null)
                {
                    run.Font.SetupFont(tableCellPart.CharacterStyle, tableCellPart.IsRightToLeft);
                }

                asposeParagraph.AppendChild(run);
            }
            CurrentCellContents.Clear();

            // A cell that spans a single column needs no horizontal merge.
            if (currentCell.ColumnSpan == 1)
            {
                return;
            }

            // Example: ColumnIndex 1 with ColumnSpan 3 marks column 1 First and columns 2 and 3
            // Previous in the same row; columns beyond the grid are skipped.
            var columnIndexLimit = currentCell.ColumnIndex + currentCell.ColumnSpan;
            for (int columnIndex = currentCell.ColumnIndex; columnIndex < columnIndexLimit; columnIndex++)
            {
                var asposeSpanningCell = GetAsposeCell(currentCell.Row.RowIndex, columnIndex);
                if (asposeSpanningCell is null)
                {
                    continue;
                }
                asposeSpanningCell.CellFormat.HorizontalMerge = columnIndex == currentCell.ColumnIndex ? CellMerge.First : CellMerge.Previous;
            }
        }

        /// <summary>
        /// Must run after every row exists, because spanned rows missing from the grid are skipped
        /// rather than created.
        /// </summary>
        public void MergeRowCells()
        {
            foreach (var cell in TableCells)
            {
                if (cell.RowSpan != 1)
                {
                    // Example: a cell at row 1, column 0 with RowSpan 2 marks row 1 First and row
                    // 2 Previous in column 0.
                    var rowIndexLimit = cell.Row.RowIndex + cell.RowSpan;
                    for (var rowIndex = cell.Row.RowIndex; rowIndex < rowIndexLimit; rowIndex++)
                    {
                        var asposeSpanningCell = GetAsposeCell(rowIndex, cell.ColumnIndex);
                        if (asposeSpanningCell is null)
                        {
                            continue;
                        }
                        asposeSpanningCell.CellFormat.VerticalMerge = rowIndex == cell.Row.RowIndex ? CellMerge.First : CellMerge.Previous;

                        // A cell spanning both ways also gets horizontal flags in every row it
                        // covers, because EndCell set them only in its own row.
                        if (cell.ColumnSpan != 1)
                        {
                            var columnIndexLimit = cell.ColumnIndex + cell.ColumnSpan;
                            for (int columnIndex = cell.ColumnIndex; columnIndex < columnIndexLimit; columnIndex++)
                            {
                                var asposeColumnSpanningCell = GetAsposeCell(rowIndex, columnIndex);
                                if (asposeColumnSpanningCell is null)
                                {
                                    continue;
                                }
                                asposeColumnSpanningCell.CellFormat.HorizontalMerge = columnIndex == cell.ColumnIndex ? CellMerge.First : CellMerge.Previous;
                            }
                        }
                    }
                }
            }
        }
    }
}
