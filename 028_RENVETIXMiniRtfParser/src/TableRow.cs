using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.MiniRtfParser
{
    /// <summary>
    ///     A row in a table
    /// </summary>
    public class TableRow : TableComponent
    {
        /// <summary>
        ///     What table does this row belong to?
        /// </summary>
        private readonly Table _Table;

        /// <summary>
        /// Set on the first switch to definition mode and never cleared, so it stays true even
        /// after the row moves to content or finished.
        /// </summary>
        internal bool WasAlreadyInDefMode;

        internal override Table Table
        {
            get { return _Table; }
        }

        internal TableCell CurrentCell
        {
            // -1 means no current cell; callers such as AddChar and Finish expect a cell to exist.
            get { return CurrentCellIndex < 0 ? null : Cells[CurrentCellIndex]; }
        }

        internal TableCell LastCell
        {
            get { return Cells.LastOrDefault(); }
        }

        internal bool InDefinitionMode
        {
            get
            {
                return Mode == TableRowMode.Definition;
            }
        }

        internal TableRowMode Mode = TableRowMode.Unspecified;

        #region Privates

        /// <summary>
        ///     The cells within this row
        /// </summary>
        public List<TableCell> Cells = new List<TableCell>();

        /// <summary>
        ///     Index of the current cell, or -1 if there is none.
        /// </summary>
        private int CurrentCellIndex = -1;

        #endregion

        /// <summary>
        ///     Constructor
        /// </summary>
        public TableRow(Table table)
        {
            _Table = table;
        }

        internal void SetDefinitionMode()
        {
            // The index resets only on a real mode change, so repeated definition keywords keep
            // the current position.
            if (Mode != TableRowMode.Definition) ResetCurrentTableCellIndex();
            Mode = TableRowMode.Definition;
            WasAlreadyInDefMode = true;
        }

        internal bool InContentMode
        {
            get
            {
                return Mode == TableRowMode.Content;
            }
        }

        /// <summary>
        ///     Does this row have more than one cell, or a single cell that has content or is used?
        /// </summary>
        public bool HasContent
        {
            // A single cell counts only if it has content or is marked used, so a row left with
            // just its initial empty cell reads as empty.
            get { return Cells.Count > 1 || (Cells.Count == 1 && (Cells.Last().HasContent || Cells.Last().IsUsed)); }
        }

        internal void SetContentMode()
        {
            // Switching from definition to content restarts at the first cell so content fills the
            // cells that were defined.
            if (Mode != TableRowMode.Content) ResetCurrentTableCellIndex();
            Mode = TableRowMode.Content;
        }

        /// <summary>
        ///     This row is finished and we're now done with content or definitions
        /// </summary>
        public bool Finished
        {
            get
            {
                return Mode == TableRowMode.Finished;
            }
        }

        internal void Finish()
        {
            // remove last empty cell added initially
            if (!CurrentCell.HasContent) Cells.RemoveLast();
            ResetCurrentTableCellIndex();
            Mode = TableRowMode.Finished;
        }

        internal void ResetCurrentTableCellIndex()
        {
            // Gives 0 when the row has cells and -1 when it has none, so the index never points
            // past the list.
            CurrentCellIndex = Math.Min(1, Cells.Count) - 1;
        }

        /// <summary>
        ///     We've reached a cell delimiter so move on to the next cell.
        /// </summary>
        internal void MoveToNextCell()
        {
            // Existing cells are revisited first; a new cell is appended only past the end.
            // Example: with 2 cells and index 1, the next call adds a third cell at index 2.
            int newIndex = CurrentCellIndex + 1;
            if (newIndex >= Cells.Count)
            {
                newIndex = Cells.Count;
                // add a new cell
                Cells.Add(new TableCell(this));
            }
            CurrentCellIndex = newIndex;
        }

        internal void AddChar(char ch)
        {
            // Switching to content mode happens before CurrentCell is read, because the switch may
            // reset the index.
            Table.SetContentMode();
            CurrentCell.AddChar(ch);
        }
    }
}
