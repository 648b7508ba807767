/*
 * Table keeps its rows in order and treats the last one as the current row that parsing writes
 * into. Mode queries and switches go to that row, and AddRow starts a row whose first cell is
 * already open for content.
 */
using System.Collections.Generic;

namespace RENVETIX.MiniRtfParser
{
    /// <summary>
    ///     Represents a table embedded in an Rtf document.
    /// </summary>
    public class Table : TableElement
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        public Table(TableRow startRow = null)
        {
            if (startRow != null) Rows.Add(startRow);
        }

        internal bool HasUnfinishedCurrentRow()
        {
            TableRow row = CurrentRow;
            return row != null && !row.Finished;
        }

        internal TableRow CurrentRow
        {
            get
            {
                // With no rows the index is -1, so callers get null rather than an out-of-range
                // exception.
                int lastRow = Rows.Count - 1;
                return lastRow < 0 ? null : Rows[lastRow];
            }
        }

        internal bool HasCurrentRowInDefinitionMode()
        {
            TableRow row = CurrentRow;
            return row != null && row.InDefinitionMode;
        }

        internal void SetDefinitionMode()
        {
            // Needs at least one row, since with none CurrentRow is null.
            CurrentRow.SetDefinitionMode();
        }

        internal void SetContentMode()
        {
            CurrentRow.SetContentMode();
        }

        internal void AddRow()
        {
            var row = new TableRow(this);
            // A fresh row's cell index is -1, so this adds cell 0 and makes it current.
            row.MoveToNextCell();
            Rows.Add(row);
        }

        public void RemoveLastRow()
        {
            Rows.RemoveLast();
        }

        #region Privates

        /// <summary>
        ///     The rows in this table. Directly available to the end user.
        /// </summary>
        public List<TableRow> Rows = new List<TableRow>();

        #endregion
    }
}
