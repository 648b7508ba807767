using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views
{
    /// <summary>
    /// Cell selection of the analysis tables' data grids by position.
    /// </summary>
    public static class DataGridExtensions
    {
        /// <summary>
        /// Makes the cell at the row and column index the only selected and the current cell, and
        /// scrolls it into view; an index outside the grid selects nothing.
        /// </summary>
        public static void SelectCellByIndex(DataGrid dataGrid, int rowIndex, int columnIndex)
        {
            if (dataGrid is null || rowIndex < 0 || columnIndex < 0 || rowIndex >= dataGrid.Items.Count || columnIndex >= dataGrid.Columns.Count)
            {
                return;
            }

            dataGrid.SelectedCells.Clear();
            var cell = new DataGridCellInfo(dataGrid.Items[rowIndex], dataGrid.Columns[columnIndex]);
            dataGrid.CurrentCell = cell;
            dataGrid.SelectedCells.Add(cell);
            dataGrid.ScrollIntoView(dataGrid.Items[rowIndex], dataGrid.Columns[columnIndex]);
        }

        /// <summary>
        /// Unselects every cell of the grid.
        /// </summary>
        public static void ClearSelection(DataGrid dataGrid)
        {
            dataGrid?.SelectedCells.Clear();
        }
    }
}
