/*
 * Computes one width in twips for each table column. The table width comes from its style, then
 * its width attribute, then the available width. The column count comes from col elements or, if
 * there are none, from the first row that has cells. Four steps then fill the widths array in
 * order of priority: col style, col width attribute, widths sampled from cells, and an even split
 * of what is left. Each later step fills only the slots still null, so an earlier source always
 * wins.
 */
using AngleSharp.Css;
using AngleSharp.Css.Dom;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{

    /// <summary>
    /// Holds only the table and the available width, so CalculateColumnWidths can run again and
    /// will rebuild its result from the DOM each time.
    /// </summary>
    internal sealed class TableColumnWidthCalculator
    {
        #region Constructors and Destructors
        public TableColumnWidthCalculator(IHtmlTableElement table, Twip availableWidth)
        {
            Table = table;
            AvailableWidth = availableWidth;
        }
        #endregion

        #region Public Properties and Indexers
        public readonly IHtmlTableElement Table;
        public readonly Twip AvailableWidth;
        #endregion

        #region Private Enums, Constants and Fields
        /// <summary>
        /// Limits GetWidthsFromCells on long tables. The row that takes the count past this cap
        /// still fills exact widths, but it is not kept for the spanned-cell fallback, and scanning
        /// stops there.
        /// </summary>
        private const int MaxRowSampleCount = 100;
        #endregion

        #region Public Methods and Operators
        /// <summary>
        /// Calculate the widths of all columns of a table which is difficult to impossible because a table does not have to provide
        /// pixel based column widths simply because HTML does not support this in the first place.
        /// </summary>
        public Twip[] CalculateColumnWidths()
        {
            Twip tableWidth = GetTableWidth();
            IHtmlTableColumnElement[] tableColumns = GetTableColumns();

            int tableColumnCount = GetTableColumnCount(tableColumns);
            // A table with neither col elements nor cells gets an empty array, and none of the
            // width steps run.
            if (tableColumnCount == 0)
            {
                return Array.Empty<Twip>();
            }

            // A null slot marks an unresolved column; the calls below fill slots in order, so
            // their sequence sets precedence.
            Twip?[] widths = new Twip?[tableColumnCount];

            GetWidthsFromColStyle(tableWidth, tableColumns, widths);
            GetWidthsFromColAttribute(tableWidth, tableColumns, widths);
            GetWidthsFromCells(tableWidth, widths);
            DivideRemainingCellWidths(tableWidth, widths);

            // DivideRemainingCellWidths fills every slot still null, so Value never meets an empty
            // slot here.
            return (from width in widths select width.Value).ToArray();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Resolves values against AvailableWidth. A value that is missing, cannot be parsed or is
        /// not positive falls through to the next source, and AvailableWidth itself is the last
        /// fallback.
        /// </summary>
        private Twip GetTableWidth()
        {
            var width = Twip.Zero;
            var style = Table.GetStyle();
            if (style != null)
            {
                var widthString = style.GetWidth();
                if (!string.IsNullOrEmpty(widthString))
                {
                    var twip = widthString.ToTwipPercent(AvailableWidth);
                    if (twip?.IsPositive == true)
                    {
                        width = twip.Value;
                    }
                }
            }

            if (!width.IsPositive)
            {
                var widthString = Table.GetAttribute(AngleSharp.Dom.AttributeNames.Width);
                if (!string.IsNullOrEmpty(widthString))
                {
                    var twip = widthString.ToTwipPercent(AvailableWidth);
                    if (twip?.IsPositive == true)
                    {
                        width = twip.Value;
                    }
                }
            }

            if (!width.IsPositive)
            {
                width = AvailableWidth;
            }

            return width;
        }

        /// <summary>
        /// An element with column children is replaced by those children, and one without them
        /// keeps its own place. For example, a group of three cols followed by one lone col gives
        /// four entries.
        /// </summary>
        private IHtmlTableColumnElement[] GetTableColumns()
        {
            return Table.Children.OfType<IHtmlTableColumnElement>().ToArray()
                .SelectMany(tc =>
                {
                    var all = tc.Children.OfType<IHtmlTableColumnElement>();
                    return all.Any() ? all : new[] { tc };
                })
                .ToArray();
        }

        /// <summary>
        /// Without col elements, the count is the sum of ColumnSpan over the first row that has any
        /// cells. For example, cells spanning 1, 2 and 1 give 4 columns. Rows with no cells are
        /// skipped.
        /// </summary>
        private int GetTableColumnCount(IHtmlTableColumnElement[] tableColumns)
        {
            int columnCount = tableColumns.Length;

            if (columnCount == 0)
            {
                // Sections are searched as head, foot, then each body; ExceptNulls drops a head or
                // foot that is absent.
                foreach (var tableSection in (new[] { Table.Head, Table.Foot }.Concat(Table.Bodies)).ExceptNulls().ToArray())
                {
                    foreach (var row in tableSection.Rows)
                    {
                        foreach (var cell in row.Cells)
                        {
                            columnCount += cell.ColumnSpan;
                        }

                        if (columnCount > 0)
                        {
                            break;
                        }
                    }
                    if (columnCount > 0)
                    {
                        break;
                    }
                }
            }

            return columnCount;
        }

        /// <summary>
        /// Index i of tableColumns maps to widths[i]. When col elements exist, the column count
        /// equals their number, so the indexes line up.
        /// </summary>
        private void GetWidthsFromColStyle(Twip tableWidth, IHtmlTableColumnElement[] tableColumns, Twip?[] widths)
        {
            for (int iCell = 0; iCell < tableColumns.Length; iCell++)
            {
                var style = tableColumns[iCell].GetStyle();
                if (style != null)
                {
                    var widthString = style.GetWidth();
                    if (!string.IsNullOrEmpty(widthString))
                    {
                        var twip = widthString.ToTwipTableColWidth(tableWidth);
                        if (twip?.IsPositive == true)
                        {
                            widths[iCell] = new Twip? (twip.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only slots that the col style left empty are considered, so style beats the attribute.
        /// </summary>
        private void GetWidthsFromColAttribute(Twip tableWidth, IHtmlTableColumnElement[] tableColumns, Twip?[] widths)
        {
            for (int iCell = 0; iCell < tableColumns.Length; iCell++)
            {
                if (!widths[iCell].HasValue)
                {
                    var widthString = tableColumns[iCell].GetAttribute(AngleSharp.Dom.AttributeNames.Width);
                    if (!string.IsNullOrEmpty(widthString))
                    {
                        var twip = widthString.ToTwipTableColWidth(tableWidth);
                        if (twip?.IsPositive == true)
                        {
                            widths[iCell] = new Twip? (twip.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the rows and places each cell at its column, allowing for row spans from rows
        /// above. An exact width (span 1) fills an open column at once. A spanned cell stores its
        /// total width and span, and after the scan an open column takes the share of the narrowest
        /// spanning cell seen.
        /// </summary>
        private void GetWidthsFromCells(Twip tableWidth, Twip?[] widths)
        {
            // No cells are read when the col elements have already resolved every column.
            if (widths.All(width => width.HasValue))
            {
                return;
            }

            bool matchingCellFound = true;

            int rowSampleCount = 0;
            List<CellWidth[]> rowCellWidth = new List<CellWidth[]>();
            foreach (var tableSection in (new[] { Table.Head, Table.Foot }.Concat(Table.Bodies)).ExceptNulls().ToArray())
            {
                // Row-span counters restart for each section, so a rowspan never reaches across
                // head, foot or body borders.
                int[] rowSpanCounts = new int[widths.Length];

                foreach (var row in tableSection.Rows)
                {
                    rowSampleCount++;

                    // The default entry has Span 0, meaning nothing is known. Span 1 is an exact
                    // width, and a larger Span holds a spanned cell's total width.
                    CellWidth[] thisRowCellWidth = new CellWidth[widths.Length];
                    for (int iCell = 0; iCell < widths.Length; iCell++)
                    {
                        if (widths[iCell].HasValue)
                        {
                            thisRowCellWidth[iCell] = new CellWidth(widths[iCell].Value);
                        }
                    }

                    int iNextCell = 0;
                    foreach (var cell in row.Cells)
                    {
                        // Skips columns that are still covered by a cell from a row above, using
                        // up one row of that cover. A rowspan of 3 at column 0 sets its count to
                        // 2, so the next two rows skip column 0.
                        while (iNextCell < rowSpanCounts.Length && rowSpanCounts[iNextCell] > 0)
                        {
                            rowSpanCounts[iNextCell]--;
                            iNextCell++;
                        }

                        // Cells past the last counted column are ignored for the rest of the row.
                        if (iNextCell >= thisRowCellWidth.Length)
                        {
                            break;
                        }

                        int iCell = iNextCell;
                        iNextCell = iCell + cell.ColumnSpan;

                        // A rowspan of 1 leaves nothing to carry. Larger spans add their leftover
                        // rows to every covered column, with the range clamped to the column
                        // count.
                        int rowSpanRemainder = cell.RowSpan - 1;
                        if (rowSpanRemainder > 0)
                        {
                            for (int iRow = iCell; iRow < System.MathExtensions.AtMost(iNextCell, rowSpanCounts.Length); iRow++)
                            {
                                rowSpanCounts[iRow] = rowSpanCounts[iRow] + rowSpanRemainder;
                            }
                        }

                        // The cell's own width is read only if some column it covers has no exact
                        // width yet.
                        if (!thisRowCellWidth.Skip(iCell).Take(cell.ColumnSpan).All(rw => rw.Span == 1))
                        {
                            var style = cell.GetStyle();
                            if (style != null)
                            {
                                string widthString = style.GetWidth();
                                if (!string.IsNullOrEmpty(widthString))
                                {
                                    Twip? twip = widthString.ToTwipTableColWidth(tableWidth);
                                    if (twip?.IsPositive == true)
                                    {
                                        // Every covered slot that is not exact gets the cell's
                                        // total and span, so Width later gives the share. A
                                        // 3000-twip cell with colspan 2 yields 1500 per column.
                                        for (int iThisCell = iCell; iThisCell < iNextCell.AtMost(widths.Length); iThisCell++)
                                        {
                                            if (thisRowCellWidth[iThisCell].Span != 1)
                                            {
                                                thisRowCellWidth[iThisCell] = new CellWidth(twip.Value, cell.ColumnSpan);
                                            }
                                        }
                                    }
                                }
                            }
                            // The width attribute is the fallback only when the style left some
                            // covered slot inexact.
                            if (!thisRowCellWidth.Skip(iCell).Take(cell.ColumnSpan).All(rw => rw.Span == 1))
                            {
                                string width = cell.GetAttribute(AngleSharp.Dom.AttributeNames.Width);
                                if (!string.IsNullOrEmpty(width))
                                {
                                    Twip? twip = width.ToTwipTableColWidth(tableWidth);
                                    if (twip?.IsPositive == true)
                                    {
                                        for (int iThisCell = iCell; iThisCell < iNextCell.AtMost(widths.Length); iThisCell++)
                                        {
                                            if (thisRowCellWidth[iThisCell].Span != 1)
                                            {
                                                thisRowCellWidth[iThisCell] = new CellWidth(twip.Value, cell.ColumnSpan);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Only exact entries from this row settle open columns; spanned entries wait
                    // for the fallback below.
                    for (int iCell = 0; iCell < widths.Length; iCell++)
                    {
                        if (!widths[iCell].HasValue && thisRowCellWidth[iCell].Span == 1)
                        {
                            widths[iCell] = new Twip? (thisRowCellWidth[iCell].Width);
                        }
                    }

                    // Scanning goes on only while under the sample cap and while some column is
                    // still open. The break comes before the Add, so the last row read is not
                    // stored.
                    matchingCellFound = rowSampleCount <= MaxRowSampleCount && widths.Any(width => !width.HasValue);
                    if (!matchingCellFound)
                    {
                        break;
                    }

                    rowCellWidth.Add(thisRowCellWidth);
                }
                if (!matchingCellFound)
                {
                    break;
                }
            }

            if (widths.Any(width => !width.HasValue) && rowCellWidth.Count != 0)
            {
                for (int iCell = 0; iCell < widths.Length; iCell++)
                {
                    if (!widths[iCell].HasValue)
                    {
                        // Rows after the first replace the candidate only when their span is above
                        // 1 and below the candidate's. For example, spans of 3 (9000) then 2
                        // (4000) end with a span of 2, giving 2000.
                        CellWidth minRowCellWidth = rowCellWidth[0][iCell];
                        for (int iRow = 1; iRow < rowCellWidth.Count; iRow++)
                        {
                            CellWidth widthInThisRow = rowCellWidth[iRow][iCell];
                            if (widthInThisRow.Span > 1 && widthInThisRow.Span < minRowCellWidth.Span)
                            {
                                minRowCellWidth = widthInThisRow;
                            }
                        }
                        // Span 0 (no data) or a share that is not positive leaves the column for
                        // the even split.
                        if (minRowCellWidth.Span > 0 && minRowCellWidth.Width.IsPositive)
                        {
                            widths[iCell] = new Twip? (minRowCellWidth.Width);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits the table width left over after resolved columns evenly among open columns. For
        /// example, with 9000 and resolved 2000 and 3000, two open columns get 2000 each. Integer
        /// division drops any remainder, and if resolved widths exceed the table width, each open
        /// column gets 1 twip.
        /// </summary>
        private void DivideRemainingCellWidths(Twip tableWidth, Twip?[] widths)
        {
            int numNull = widths.Count(width => !width.HasValue);
            if (numNull > 0)
            {
                int totalWidth = widths.Sum(width => width == null ? 0 : width.GetValueOrDefault().Value);
                int commonWidth = ((tableWidth.Value - totalWidth) / numNull).AtLeast(1);

                for (int iCell = 0; iCell < widths.Length; iCell++)
                {
                    if (!widths[iCell].HasValue)
                    {
                        widths[iCell] = new Twip? (new Twip(commonWidth));
                    }
                }
            }
        }
        #endregion

        #region Nested Types
        #region Nested Types
        /// <summary>
        /// Records what one row says about one column: a width covering Span columns.
        /// </summary>
        private struct CellWidth
        {
            #region Fields
            public Twip TotalWidth;
            public int Span;
            #endregion

            #region Constructors and Destructors
            public CellWidth(Twip totalWidth, int span = 1)
            {
                TotalWidth = totalWidth;
                Span = span;
            }
            #endregion

            #region Public Properties and Indexers
            /// <summary>
            /// The per-column share is integer division, never less than 1 twip. The calculator
            /// reads it only where Span is known to be positive.
            /// </summary>
            public Twip Width
            {
                get
                {
                    return new Twip((TotalWidth.Value / Span).AtLeast(1));
                }
            }
            #endregion

            #region Public Methods and Operators
            public override string ToString() => $"{TotalWidth} / {Span} = {Width}";
            #endregion
        }
        #endregion
        #endregion
    }
}
