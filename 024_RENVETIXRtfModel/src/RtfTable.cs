/*
 * Holds a table as an ordered list of rows, giving each added row a back reference and a 1-based
 * Number that equals its index plus one. Traversals delegate to the rows through All, so they stop
 * at the first false. KeepRows splits trailing rows off into a new, renumbered table.
 * ConvertEmptySpannedRowsToFakeCellParagraphs finds runs of empty rows and checks that cells above
 * span vertically over them. It then moves each such row's content into those cells as fake
 * paragraphs, marks the row inactive and recurses to the next run. The segment-container interface
 * methods throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.RtfModel
{
    /// <summary>
    /// Represents an RTF table.
    /// </summary>
    public class RtfTable: RtfUpgradedSegment, IRtfMainSegmentContainer
    {
        private List<RtfTableRow> Rows;
        public int[] CellPositions = null;

        public RtfTable()
            : this(new List<RtfTableRow>())
        {
        }

        public RtfTable(List<RtfTableRow> rows)
        {
            Rows = rows;
        }

        /// <summary>
        /// Smallest non-null left offset over all rows, or null when no row has one. For example,
        /// offsets null, 120 and 80 give 80.
        /// </summary>
        public int? LeftOffset
        {
            get
            {
                int? result = null;
                foreach (int? offset in
                    Rows.Select(row => row.LeftOffset)) {
                    if (result == null)
                        result = offset;
                    else if (offset != null)
                        result = Math.Min(result.Value, offset.Value);
                }
                return result;
            }
        }

        public int RowCount
        {
            get
            {
                return Rows.Count;
            }
        }

        public override bool WithAllTextFragmentsDoWhile(Func<RtfTextFragment, bool> action)
        {
            return Rows.All(myRow => myRow.WithAllTextFragmentsDoWhile(action));
        }

        public override RtfParagraph BaseParagraph
        {
            get
            {
                return this.FirstTextFragment().BaseParagraph;
            }
        }

        public void AddRow(RtfTableRow newRow)
        {
            // The number is taken before Add, so row numbers stay 1-based and equal to index plus
            // one. CollectRowSpanningCells and the recursion in
            // ConvertEmptySpannedRowsToFakeCellParagraphs rely on this.
            newRow.Table = this;
            newRow.Number = Rows.Count + 1;
            Rows.Add(newRow);
        }

        public bool WithRowsDoWhile(Func<RtfTableRow, bool> action)
        {
            return Rows.All(action);
        }

        /// <summary>
        /// Keeps the first amountOfRows rows and returns the rest as a new table, or returns null
        /// when there is nothing to split off. For example, with 5 rows, KeepRows(2) leaves rows 1
        /// and 2 here and returns rows 3 to 5 renumbered 1 to 3.
        /// </summary>
        public RtfTable KeepRows(int amountOfRows)
        {
            if(amountOfRows >= Rows.Count) return null;
            List<RtfTableRow> otherRows = Rows.GetRange(amountOfRows, Rows.Count - amountOfRows);
            RtfTable otherTable = new RtfTable(otherRows);
            // Renumbering also repoints each moved row's Table to the new table.
            otherTable.RenumberRows();
            // The kept rows already carry the numbers 1 to amountOfRows, so they need no
            // renumbering.
            Rows = Rows.GetRange(0, amountOfRows);
            return otherTable;
        }

        private void RenumberRows()
        {
            int newNumber = 0;
            foreach (RtfTableRow row in Rows)
            {
                newNumber++;
                row.Number = newNumber;
                row.Table = this;
            }
        }

        /// <summary>
        /// Hack: Word sometimes exports table cell paragraphs directly below a spanned cell
        /// inside of empty rows. This is not supported in general by TOM/RichEdit...
        /// So the hack is to suppress the respective empty row and add a fake paragraph to the 
        /// spanned cell instead.
        /// </summary>
        /// <param name="startRowIndex">Indicating where to start looking for such rows</param>
        public void ConvertEmptySpannedRowsToFakeCellParagraphs(int startRowIndex = 0)
        {
            List<RtfTableRow> emptyRows = GetSequentEmptyRowsStartingAt(startRowIndex);
            if (!emptyRows.Any()) return;
            var last = emptyRows.Last();
            // Once one row of the run is found not to be spanned, the flag stays false and the
            // remaining rows of that run are left untouched.
            bool foundSpannedCells = true;
            foreach (var emptyRow in emptyRows)
            {
                if (foundSpannedCells)
                {
                    List<RtfTableCell> spanningCells;
                    foundSpannedCells = CollectRowSpanningCells(emptyRow, out spanningCells);
                    if (foundSpannedCells) MigrateEmptyRowToSpanningCells(emptyRow, spanningCells);
                    else ConsolidateNotSpannedEmptyRow(emptyRow);
                }
            }
            // Because Number is 1-based, the last row's number equals the index just after the
            // run. For example, a run at indexes 2 and 3 (numbers 3 and 4) restarts the search at
            // index 4.
            var nextStartRow = last.Number;
            if (nextStartRow < Rows.Count) ConvertEmptySpannedRowsToFakeCellParagraphs(nextStartRow);
        }

        /// <summary>
        /// Skips leading non-empty rows, collects the first contiguous run of empty rows and stops
        /// at the first non-empty row after it. Returns an empty list when no empty row follows
        /// startRowIndex.
        /// </summary>
        private List<RtfTableRow> GetSequentEmptyRowsStartingAt(int startRowIndex=0)
        {
            List<RtfTableRow> emptyRows = new List<RtfTableRow>();
            bool hadEmptyRow = false;
            for (int i = startRowIndex; i < Rows.Count; i++)
            {
                var row = Rows[i];
                if (row.IsEmpty())
                {
                    emptyRows.Add(row);
                    hadEmptyRow = true;
                }
                else if (hadEmptyRow)
                {
                    return emptyRows;
                }
            }
            return emptyRows;
        }

        /// <summary>
        /// Walks upward from the row above the empty row and skips inactive rows, so rowWalk counts
        /// the active rows passed. A cell counts as spanning when its VSpan reaches down at least
        /// that far. Succeeds once cells that start a vertical merge cover every column.
        /// </summary>
        private bool CollectRowSpanningCells(RtfTableRow emptyRow, out List<RtfTableCell> spanningCells)
        {
            spanningCells = new List<RtfTableCell> { };
            var lastSearchCell = emptyRow.Cells.LastOrDefault();
            if (lastSearchCell == null) return false;
            // Column count derived from the last cell, with HSpan counting the extra columns. For
            // example, ColumnIndex 2 with HSpan 1 covers columns 2 and 3, giving 4 columns.
            var amountOfCols = lastSearchCell.ColumnIndex + lastSearchCell.HSpan + 1;
            if (amountOfCols == 0) return false;
            var foundCommonSpanningCells = new bool[amountOfCols];
            var emptyRowIndex = emptyRow.Number - 1;
            var rowWalk = 0;
            for (int belowRowIndex = emptyRowIndex - 1; belowRowIndex >= 0; belowRowIndex--)
            {
                var belowRow = Rows[belowRowIndex];
                if (belowRow.Inactive) continue;
                rowWalk++;
                bool found = true, foundFirst = true;
                foreach (var cell in belowRow.Cells)
                {
                    // For example, a cell in the row directly above (rowWalk 1) with VSpan 1
                    // reaches the empty row, while a cell two active rows up needs VSpan 2.
                    var isSpanningCell = (cell.VSpan >= rowWalk);
                    if (isSpanningCell) spanningCells.Add(cell);
                    found = found && isSpanningCell;
                    foundFirst |= isSpanningCell;
                    // Only cells that start a vertical merge mark their columns, including every
                    // column they span horizontally.
                    if (isSpanningCell && cell.FirstVertMerged)
                    {
                        for (int c = cell.ColumnIndex; c <= (cell.ColumnIndex + cell.HSpan); c++)
                        {
                            foundCommonSpanningCells[c] = true;
                        }
                    }
                }
                // Every cell of the nearest active row above must span down into the empty row;
                // otherwise the row is not treated as spanned.
                if ((rowWalk == 1) && !found) return false;
                if (!foundFirst) return false;
                // The collected cells may come from several rows above; success requires every
                // column to be covered.
                if (foundCommonSpanningCells.All(scf => scf)) return true;
            }
            return false;
        }

        /// <summary>
        /// Active spanning cells receive a fake paragraph built from the empty row's cell in the
        /// same column. Every spanning cell, active or not, loses one VSpan because the empty row
        /// no longer counts, and one that reaches 0 stops being the start of a vertical merge. The
        /// row is then marked inactive, so later upward walks skip it.
        /// </summary>
        private void MigrateEmptyRowToSpanningCells(RtfTableRow emptyRow, List<RtfTableCell> spanningCells)
        {
            foreach (var spanningCell in spanningCells)
            {
                if (!spanningCell.Inactive)
                {
                    var matchingEmptyCell = emptyRow.CellMatchingColumnOf(spanningCell);
                    var basePara = matchingEmptyCell.BaseParagraph;
                    spanningCell.AddFakeSegment(new RtfFakeTableCellParagraph(spanningCell, emptyRow, basePara));
                }
                spanningCell.VSpan--;
                if (spanningCell.VSpan == 0) spanningCell.FirstVertMerged = false;
            }
            emptyRow.Inactive = true;
        }

        private void ConsolidateNotSpannedEmptyRow(RtfTableRow emptyRow)
        {
        }

        /// <summary>
        /// All stops at the first row whose walk returns false, and that false is passed back to
        /// the caller.
        /// </summary>
        public override bool WithAllVisibleParaSegmentsDoWhile(Func<RtfParagraph, bool> action)
        {
            return Rows.All(row => row.WithAllVisibleParaSegmentsDoWhile(action));
        }

        public override bool WithAllParaSegmentsDoWhile(Func<RtfParagraph, bool> action)
        {
            return Rows.All(row => row.WithAllParaSegmentsDoWhile(action));
        }

        public override void Accept(IRtfModelVisitor visitor)
        {
            visitor.Visit(this);
        }

        /// <summary>
        /// Both container members always throw, so callers cannot address or replace segments
        /// through a table.
        /// </summary>
        RtfMainSegmentRef IRtfMainSegmentContainer.SegmentRef(int containerSegmentIndex)
        {
            throw new NotSupportedException();
        }

        void IRtfMainSegmentContainer.ReplaceSegments(RtfMainSegmentRef fromRef, RtfMainSegmentRef toRef,
                                                      IEnumerable<RtfSegment> replacingSegments)
        {
            throw new NotSupportedException();
        }
    }
}
