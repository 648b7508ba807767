/*
 * Builds the template columns of a WPF DataGrid that is bound to a DataTable, and keeps the user's
 * column widths when the columns are built again. GenerateColumn reads the HeaderViewModel stored
 * in a DataColumn's ExtendedProperties and gives it its image paths. It then picks the row-header
 * or the cell template selector and takes the width from the values saved earlier.
 * SaveHeaderWidthInformation copies the grid's actual widths into a map keyed by entity, plus one
 * row-header width and one totals width, and LoadHeaderWidthInformation writes them back. For
 * widths to carry over, save has to run before the columns are regenerated or auto-sized. The
 * selection helpers scan every row and cell of the grid to find a given cell view model.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Views;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics
{
    /// <summary>
    /// Holds the grid it was built with and the width state shared by the save, load and generate
    /// methods.
    /// </summary>
    class TableMetaData
    {
        // Variables
        private DataGridLength FirstColumnWidth = new DataGridLength(200);
        private readonly DataGrid DataGridControl;
        /// <summary>
        /// Actual widths of entity columns, keyed by the header's Entity;
        /// SaveHeaderWidthInformation fills it and GenerateColumn and LoadHeaderWidthInformation
        /// read it.
        /// </summary>
        private readonly Dictionary<Entity, double> ColumnWidthMap = new Dictionary<Entity, double>();

        /// <summary>
        /// Pixel width for a data column when auto-size is off and no width has been saved for its
        /// entity.
        /// </summary>
        public double DefaultColumnWidth { get; set; } = 160;
        /// <summary>
        /// Width of the row-header column, meaning a column whose header is null or a string; also
        /// used for a HeaderViewModel-typed column that has no header view model.
        /// </summary>
        public double RowHeaderColumnWidth { get; private set; } = 160;
        /// <summary>
        /// Width of the totals column, meaning a column whose HeaderViewModel has a null Entity.
        /// </summary>
        public double TotalsColumnWidth { get; private set; } = 100;
        private readonly HashSet<HeaderViewModel> HeaderViewModels = new HashSet<HeaderViewModel>();

        // Properties
        public string QuotationImagePath { get; set; }
        public string CodeMemberImagePath { get; set; }
        public string DocumentMemberImagePath { get; set; }
        public string FolderMemberImagePath { get; set; }
        public ColumnHeaderTemplateSelector HeaderTemplateSelector { get; set; }
        public DataTemplate CellTemplate { get; set; }
        public DataTemplate EntityHeaderCellTemplate { get; set; }
        public DataTemplate TotalsCellTemplate { get; set; }

        // Constructor
        public TableMetaData(DataGrid dataGridControl)
        {
            DataGridControl = dataGridControl;
        }

        /// <summary>
        /// Indexes the map directly, so an entity with no saved width throws KeyNotFoundException;
        /// callers check HasColumnWidth first.
        /// </summary>
        public double GetColumnWidth(Entity entity)
        {
            return ColumnWidthMap[entity];
        }

        public bool HasColumnWidth(Entity entity)
        {
            return ColumnWidthMap.ContainsKey(entity);
        }

        /// <summary>
        /// If several columns have a null or string header, the last one read sets
        /// RowHeaderColumnWidth. Headers of any other type are ignored.
        /// </summary>
        public void SaveHeaderWidthInformation()
        {
            if (DataGridControl == null) return;
            foreach (var column in DataGridControl.Columns)
            {
                if (column.Header == null)
                    RowHeaderColumnWidth = column.ActualWidth;
                else if (column.Header is string headerStr)
                    RowHeaderColumnWidth = column.ActualWidth;
                else
                {
                    var headerViewModel = column.Header as HeaderViewModel;
                    if (headerViewModel != null)
                    {
                        if (headerViewModel.Entity != null)
                            ColumnWidthMap[headerViewModel.Entity] = column.ActualWidth;
                        else
                            TotalsColumnWidth = column.ActualWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike saving, this has no null check on the grid. A column with a null header keeps its
        /// width. An entity column with no saved entry gets the totals width.
        /// </summary>
        public void LoadHeaderWidthInformation()
        {
            foreach (var column in DataGridControl.Columns)
            {
                if (column.Header is string str)
                    column.Width = RowHeaderColumnWidth;
                else
                {
                    var headerViewModel = column.Header as HeaderViewModel;
                    if (headerViewModel != null)
                    {
                        if (headerViewModel.Entity != null && ColumnWidthMap.ContainsKey(headerViewModel.Entity))
                            column.Width = ColumnWidthMap[headerViewModel.Entity];
                        else
                            column.Width = TotalsColumnWidth;
                    }
                }
            }
        }

        /// <summary>
        /// After this the map is empty, so GenerateColumn falls back to the default width for
        /// entity columns, and the row-header and totals widths read as -1.
        /// </summary>
        public void Clear()
        {
            ReleaseEventHandler();
            ColumnWidthMap.Clear();
            RowHeaderColumnWidth = -1;
            TotalsColumnWidth = -1;
        }

        internal void ReleaseEventHandler()
        {
        }

        /// <summary>
        /// Quotation and member image paths are copied only when the view model reports quotations
        /// or members.
        /// </summary>
        public void SetHeaderViewModelImages(HeaderViewModel headerViewModel)
        {
            Contract.RequiresNotNull(headerViewModel, nameof(headerViewModel));
            if (headerViewModel.HasQuotations)
                headerViewModel.QuotationImagePath = QuotationImagePath;
            if (headerViewModel.HasMembers)
                headerViewModel.SetMemberImage(DocumentMemberImagePath, CodeMemberImagePath, FolderMemberImagePath);
        }
        /// <summary>
        /// Example with auto-size off: a data column whose entity has a saved width of 240 gets
        /// 240, and one with no saved width gets 160. A totals header, which has a null Entity,
        /// gets TotalsColumnWidth even when auto-size is on. The row-header column ignores the
        /// auto-size flag: it starts at FirstColumnWidth (200) and a saved width replaces that.
        /// </summary>
        public DataGridColumn GenerateColumn(DataColumn dataColumn, Type dataType, bool autoSizeColumns)
        {
            DataGridColumn column = null;
            // A double converts implicitly to a pixel DataGridLength.
            DataGridLength ColumnWidth = autoSizeColumns ? new DataGridLength(1, DataGridLengthUnitType.SizeToHeader) : DefaultColumnWidth;

            HeaderViewModel HeaderViewModel = GetHeaderViewModel(dataColumn);

            // The HeaderViewModel type marks the row-header column, whose cells hold header view
            // models instead of values.
            if (dataType == typeof(HeaderViewModel))
            {
                ColumnWidth = FirstColumnWidth;
                if (HeaderViewModel != null)
                {
                    SetHeaderViewModelImages(HeaderViewModel);
                    var entity = HeaderViewModel.Entity;
                    if (entity != null && HasColumnWidth(entity))
                        ColumnWidth = GetColumnWidth(entity);
                }
                else //Since the DataGrid columns width get overwritten due to a DataTable source, when setting the width, 
                     //we save the width beforehand, and then set the column width to the saved value
                    ColumnWidth = RowHeaderColumnWidth;

                // The row-header cells choose between the entity and the totals template per row,
                // so they get the image paths and both templates.
                var RowHeaderTemplateSelector = new RowHeaderTemplateSelector(dataColumn)
                {
                    QuotationImagePath = this.QuotationImagePath,
                    DocumentMemberImagePath = this.DocumentMemberImagePath,
                    CodeMemberImagePath = this.CodeMemberImagePath,
                    FolderMemberImagePath = this.FolderMemberImagePath,
                    HeaderTemplate = EntityHeaderCellTemplate,
                    TotalsTemplate = TotalsCellTemplate
                };
                // Header may be null here; this column gets no HeaderTemplateSelector.
                column = new DataGridTemplateColumn { Header = HeaderViewModel, CellTemplateSelector = RowHeaderTemplateSelector, Width = ColumnWidth };
            }
            else
            {
                // Each data cell uses the same template; the selector only records the cell value
                // for tooltips.
                var CellTemplateSelector = new CellTemplateSelector(dataColumn)
                {
                    Template = CellTemplate
                };
                if (HeaderViewModel != null)
                {
                    SetHeaderViewModelImages(HeaderViewModel);
                    var entity = HeaderViewModel.Entity;
                    if (entity != null)
                    {
                        if (HasColumnWidth(entity))
                            ColumnWidth = GetColumnWidth(entity);
                    }
                    else
                        ColumnWidth = TotalsColumnWidth;
                }
                // The HeaderTemplateSelector picks the totals or the entity header template from
                // the column's HeaderViewModel.
                column = new DataGridTemplateColumn { Header = HeaderViewModel, CellTemplateSelector = CellTemplateSelector, HeaderTemplateSelector = HeaderTemplateSelector, Width = ColumnWidth }; ;
            }

            return column;
        }

        /// <summary>
        /// Enabling saves the current widths first so that disabling can restore them. Disabling
        /// without an earlier save reloads whatever widths are already stored.
        /// </summary>
        public void AutoSizeDataColumns(bool enable)
        {
            if (enable)
            {
                // save the column width information before automatic resize
                SaveHeaderWidthInformation();
                // Only columns with a HeaderViewModel header are set to Auto; both branches give
                // the same width, and the string-headed row-header column is left as it is.
                foreach (var c in DataGridControl.Columns)
                {
                    var headerVm = c.Header as HeaderViewModel;
                    if (headerVm != null)
                    {
                        if (headerVm.IsTotals)
                            c.Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                        else
                            c.Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                    }
                }
            }
            else
            {
                LoadHeaderWidthInformation();
            }
        }

        /// <summary>
        /// Compares cells by reference, so every cell holding this exact view model is added to the
        /// selection. The last match becomes the current cell, and cells already selected stay
        /// selected. Column j of the grid is taken to match index j of the row's ItemArray.
        /// </summary>
        public void SetSelection(AnalyticsViewModelBase viewModel)
        {
            for (int i = 0; i < DataGridControl.Items.Count; i++)
            {
                DataRowView row = DataGridControl.Items[i] as DataRowView;
                for (int j = 0; j < row.Row.ItemArray.Length; j++)
                {
                    AnalyticsViewModelBase avm = row.Row.ItemArray[j] as AnalyticsViewModelBase;
                    if (avm != null && avm == viewModel)
                    {
                        DataGridControl.CurrentCell = new DataGridCellInfo(DataGridControl.Items[i], DataGridControl.Columns[j]);
                        if (!DataGridControl.SelectedCells.Contains(DataGridControl.CurrentCell))
                            DataGridControl.SelectedCells.Add(DataGridControl.CurrentCell);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the tuple's two items, in order, to the shared selection helper.
        /// </summary>
        internal void SetSelection(Tuple<int, int> cellPosition)
        {
            DataGridExtensions.SelectCellByIndex(this.DataGridControl, cellPosition.Item1, cellPosition.Item2);
        }

        /// <summary>
        /// Currently only for Cooccurence Table
        /// </summary>
        internal RENVETIX. ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables.CooccurrenceValueViewModel GetCooccurencsViewModel(Entity rowEntity, Entity columnEntity)
        {
            // Scans rows and then cells and returns the first cell whose Row and Column match by
            // reference, or null if none does.
            for (int i = 0; i < DataGridControl.Items.Count; i++)
            {
                DataRowView row = DataGridControl.Items[i] as DataRowView;
                for (int j = 0; j < row.Row.ItemArray.Length; j++)
                {
                    RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables.CooccurrenceValueViewModel avm = row.Row.ItemArray[j] as RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables.CooccurrenceValueViewModel;
                    if (avm != null && avm.Row == rowEntity && avm.Column == columnEntity)
                    {
                        return avm;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Same scan as above, matching TagOrGroup to the row entity and DocumentOrGroup to the
        /// column entity; returns the first match or null.
        /// </summary>
        internal RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables.TagDocumentTableCellViewModel GetCodeDocumentViewModel(Entity rowEntity, Entity columnEntity)
        {
            for (int i = 0; i < DataGridControl.Items.Count; i++)
            {
                DataRowView row = DataGridControl.Items[i] as DataRowView;
                for (int j = 0; j < row.Row.ItemArray.Length; j++)
                {
                    RENVETIX.ElsaTia. ApplicationModules.Analysis.Analytics.TagsDocumentsTables.TagDocumentTableCellViewModel avm = row.Row.ItemArray[j] as RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables.TagDocumentTableCellViewModel;
                    if (avm != null && avm.TagOrGroup == rowEntity && avm.DocumentOrGroup == columnEntity)
                    {
                        return avm;
                    }
                }
            }

            return null;
        }

        internal void ClearSelection()
        {
            DataGridExtensions.ClearSelection(this.DataGridControl);
        }

        /// <summary>
        /// Returns null when the column has no HeaderViewModel entry or the stored value is of
        /// another type.
        /// </summary>
        private HeaderViewModel GetHeaderViewModel(DataColumn column)
            => (column.ExtendedProperties.ContainsKey(typeof(HeaderViewModel))
                ? column.ExtendedProperties[typeof(HeaderViewModel)] : null) as HeaderViewModel;
    }
}
