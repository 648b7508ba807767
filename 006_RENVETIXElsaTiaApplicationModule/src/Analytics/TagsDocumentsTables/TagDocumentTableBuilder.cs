using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.ColorMaps;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Controls.Diagrams;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables {
    /// <summary>
    /// Class TagDocumentTableBuilder. 
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    internal class TagDocumentTableBuilder : IDisposable
    {
        public DocumentsTagsCounts Counts { get; }
        public TagsDocumentsCalculation.Parameters CalculationParameters { get; }
        private readonly string TotalsColumnName;

        private HashSet<HeaderViewModel> HeaderViewModels { get; } = new HashSet<HeaderViewModel>();

        internal IColorMap ColorMap { get; }

        public ColorChannel ColorChannel { get; set; }

        public static DataTable CreateEmptyTable(int rowCount, int columnCount)
        {
            // This creates a builder without counts or parameters. Only GetEmptyDataTable is used,
            // and it touches neither.
            using (var instance = new TagDocumentTableBuilder()) {
                return instance.GetEmptyDataTable(rowCount, columnCount);
            }
        }

        private TagDocumentTableBuilder() { }

        public TagDocumentTableBuilder(DocumentsTagsCounts counts, TagsDocumentsCalculation.Parameters calculationParameters, string totalsColumnName)
        {
            Counts = counts;
            CalculationParameters = calculationParameters;
            TotalsColumnName = totalsColumnName;
            ColorMap = new StandardColorMap();
        }

        /// <summary>
        /// Builds the chart table.
        /// </summary>
        /// <param name="showCodesInRows">if set to <c>true</c> [show codes in rows].</param>
        /// <returns>EntityTableModel.</returns>
        public EntityTableModel BuildChartTable(bool showCodesInRows)
        {
            EntityTableModel result;
            if (showCodesInRows) {
                result = GetTag2DocChartTableModel();
            } else {
                result = GetDoc2TagChartTableModel();
            }
            return result;
        }

        /// <summary>
        /// Builds the sankey diagram.
        /// </summary>
        /// <param name="showCodesInRows">if set to <c>true</c> [show codes in rows].</param>
        /// <returns>IDiagram.</returns>
        public IDiagram BuildSankeyDiagram(bool showCodesInRows)
        {
            IDiagram result = null;
            if (showCodesInRows) {
                result = GetTag2DocSankeyDiagram();
            } else {
                result = GetDoc2TagSankeyDiagram();
            }
            return result;
        }

        /// <summary>
        /// Builds the table result.
        /// </summary>
        /// <param name="showRowTotals">if set to <c>true</c> [show row totals].</param>
        /// <param name="showColumnTotals">if set to <c>true</c> [show column totals].</param>
        /// <param name="showCodesInRows">if set to <c>true</c> [show codes in rows].</param>
        /// <returns>DataTable.</returns>
        public DataTable BuildResultTable(bool showRowTotals, bool showColumnTotals, bool showCodesInRows)
        {
            DataTable result;
            if (showCodesInRows) {
                result = GetResultDocumentTagTable(showRowTotals, showColumnTotals);
            } else {
                result = GetResultTagDocumentTable(showRowTotals, showColumnTotals);
            }
            return result;
        }

        /// <summary>
        /// Updates the data table.
        /// </summary>
        /// <param name="table">The table.</param>
        public void UpdateDataTable(DataTable table)
        {
            // Tables with fewer than two columns or two rows are left untouched: row 1 is read as
            // the first data row below, so at least two rows must exist.
            if (table.Columns.Count < 2 || table.Rows.Count < 2) { //table with "0" rows should be cleaned as well
                return;
            }

            //a bit of a hack, but we don't have time to debug into the binding issue right now
            var firstRowHeader = table.Rows[1][0] as HeaderViewModel;
            // The row header's entity decides the orientation. Documents, document groups and
            // document-typed folders in rows mean a document-by-code table; anything else is
            // treated as codes in rows.
            if (firstRowHeader.Entity is Document || firstRowHeader.Entity is DocumentGroup || (firstRowHeader.Entity as Folder)?.ContentType == EntityType.Document) {
                UpdateDocumentTagTable(table);
            } else {
                UpdateTagDocumentTable(table);
            }

            UpdateColors(table);
        }

        /// <summary>
        /// Gets the empty data table.
        /// </summary>
        /// <param name="rowCount">The row count.</param>
        /// <param name="columnCount">The column count.</param>
        /// <returns>System.Data.DataTable.</returns>
        private DataTable GetEmptyDataTable(int rowCount, int columnCount)
        {
            var result = new DataTable();

            for (int i = 0; i < columnCount; i++) {
                // Column names are simply "0", "1", ... and every cell is marked not relevant, so
                // the placeholder table displays as empty.
                result.Columns.Add(i.ToString(), typeof(TagDocumentTableCellViewModel)).Caption = UiString.Empty;
            }

            for (int i = 0; i < rowCount; i++) {
                var newRow = result.NewRow();
                result.Rows.Add(newRow);
                //now fill in the values.
                foreach (DataColumn dataColumn in result.Columns) {
                    //create a new value.
                    var newCell = new TagDocumentTableCellViewModel {
                        IsRelevant = false
                    };
                    newRow[dataColumn] = newCell;
                }
            }

            return result;
        }

        private IDiagram GetDoc2TagSankeyDiagram()
        {
            var builder = new DiagramBuilder();

            // Documents are ordered by number, while groups and folders are ordered by name. The
            // table builders use the same row order.
            foreach (var document in CalculationParameters.Documents.OrderBy(x => x.Number))
                AddDocumentRow(builder, document);

            foreach (var documentGroup in CalculationParameters.DocumentGroups.OrderBy(x => x.Name))
                AddDocumentRow(builder, documentGroup);

            foreach (var folder in CalculationParameters.DocumentFolders.OrderBy(x => x.Name))
                AddDocumentRow(builder, folder);

            return builder.Diagram;
        }

        private EntityTableModel GetDoc2TagChartTableModel()
        {
            var chartTableModel = new EntityTableModel();

            foreach (var document in CalculationParameters.Documents.OrderBy(x => x.Number))
                AddDocumentRow(chartTableModel, document);

            foreach (var documentGroup in CalculationParameters.DocumentGroups.OrderBy(x => x.Name))
                AddDocumentRow(chartTableModel, documentGroup);

            foreach (var folder in CalculationParameters.DocumentFolders.OrderBy(x => x.Name))
                AddDocumentRow(chartTableModel, folder);

            return chartTableModel;
        }

        private void AddDocumentRow(EntityTableModel tableModel, Entity documentOrGroup)
        {
            //add a column for each code and code group
            //add a table cell for each column
            foreach (var tagOrGroup in CalculationParameters.AllTagAxisEntities) {
                // The chart uses normalized counts when relative normalized frequency is enabled.
                // Otherwise it uses the plain count without the calculation modifier, unlike the
                // result table.
                var count = CalculationParameters.IsRelativeNormalizedFrequencyEnabled
                        ? Counts.GetCountNormalized(documentOrGroup, tagOrGroup)
                        : Counts.GetCount(documentOrGroup, tagOrGroup);
                tableModel[documentOrGroup, tagOrGroup] = new EntityTableModel.Cell(tagOrGroup, documentOrGroup, count);
            }
        }

        /// <summary>
        /// Gets the result tag document table.
        /// </summary>
        /// <param name="showDocumentTotals">if set to <c>true</c> [show row totals].</param>
        /// <param name="showTagTotals">if set to <c>true</c> [show column totals].</param>
        /// <returns>DataTable.</returns>
        private DataTable GetResultTagDocumentTable(bool showDocumentTotals, bool showTagTotals)
        {
            var table = new DataTable(StringExtensions.NlsNeutral("CodeDocumentTable"));

            //add the row header
            AddRowHeaderColumn(table);

            //add a column for each code and code group
            AddTagOrGroupColumns(table);

            //now add the totals in last column
            if (showDocumentTotals) {
                AddTotalsColumn(table);
            }

            //add a row for documents
            foreach (var document in CalculationParameters.Documents.OrderBy(x => x.Number))
                AddDocumentRow(table, document);

            //add a row for each document group
            foreach (var documentGroup in CalculationParameters.DocumentGroups.OrderBy(x => x.Name))
                AddDocumentRow(table, documentGroup);

            //add a row for each document folder
            foreach (var folder in CalculationParameters.DocumentFolders.OrderBy(x => x.Name))
                AddDocumentRow(table, folder);

            //now add totals in last row
            if (showTagTotals) {
                AddTagTotalsRow(table);
            }

            // The maximum must be stored before UpdateColors runs, because colours are scaled
            // against Counts.MaxDataValue. Only cells with UseColorMap set count toward it, so
            // totals never stretch the scale.
            Counts.MaxDataValue = Convert.ToInt32(CalculateMaximumDataValue(table));

            UpdateColors(table);

            return table;
        }

        private void AddTotalsColumn(DataTable table)
        {
            //set the name StandardColumn("Total") as static string -> it should not be translated due to update mechanism
            var totalsColumn = new DataColumn(TotalsColumnName, typeof(TagDocumentTableCellViewModel));
            // The totals column is recognised by name through TotalsColumnName elsewhere in this
            // class. The header view model is attached the same way as for entity columns.
            totalsColumn.ExtendedProperties[typeof(HeaderViewModel)] = HeaderViewModel.ForTotals();

            table.Columns.Add(totalsColumn);
        }

        /// <summary>
        /// Adds the tag or group row header columns.
        /// </summary>
        /// <param name="table">The table.</param>
        private void AddTagOrGroupColumns(DataTable table)
        {
            foreach (var tag in CalculationParameters.Tags.OrderBy(x => x.Name)) {
                table.Columns.Add(ReferenceName(tag), typeof(TagDocumentTableCellViewModel))
                    .ExtendedProperties.Add(typeof(HeaderViewModel), CreateHeaderViewModel(tag));
            }

            foreach (var group in CalculationParameters.TagGroups.OrderBy(x => x.Name)) {
                var c = table.Columns.Add(ReferenceName(group), typeof(TagDocumentTableCellViewModel));
                c.Caption = DisplayName(group);
                c.ExtendedProperties.Add(typeof(HeaderViewModel), CreateHeaderViewModel(group));
            }

            foreach (var folder in CalculationParameters.TagFolders.OrderBy(x => x.Name)) {
                table.Columns.Add(ReferenceName(folder), typeof(TagDocumentTableCellViewModel))
                    .ExtendedProperties.Add(typeof(HeaderViewModel), CreateHeaderViewModel(folder));
            }
        }

        /// <summary>
        /// Add a columns for entities to the table
        /// </summary>
        /// <param name="table"></param>
        /// <param name="entities"></param>
        private void AddColumns(DataTable table, IOrderedEnumerable<Entity> entities)
        {
            foreach (var entity in entities)
                table.Columns.Add(ReferenceName(entity), typeof(TagDocumentTableCellViewModel))
                    .ExtendedProperties.Add(typeof(HeaderViewModel), CreateHeaderViewModel(entity));
        }

        /// <summary>
        /// Add a row for documents/groups/folders to the table
        /// </summary>
        /// <param name="table"></param>
        /// <param name="documentOrGroup"></param>
        private void AddDocumentRow(DataTable table, Entity documentOrGroup)
        {
            var newRow = table.NewRow();

            newRow[table.Columns[0]] = CreateHeaderViewModel(documentOrGroup);
            table.Rows.Add(newRow);

            //add a column for each code and code group
            foreach (var tagOrGroup in CalculationParameters.AllTagAxisEntities) {
                //add a cell for each column
                var newCell = new TagDocumentTableCellViewModel(documentOrGroup, tagOrGroup) { ColorChannel = ColorChannel };
                // Columns are looked up by the entity Id in "N" format, so the header columns must
                // already hold a column for every entity in AllTagAxisEntities before rows are
                // added.
                var column = table.Columns[ReferenceName(tagOrGroup)];
                newRow[column] = newCell;
                UpdateEntityCellValue(newCell);
            }

            //now add the totals in last column
            var totalColumn = table.Columns[TotalsColumnName];

            if (totalColumn != null) {
                var newTotalCell = new TagDocumentTableCellViewModel(documentOrGroup, null) { IsTotal = true, ColorChannel = ColorChannel };
                newTotalCell.UseColorMap = false;
                newRow[totalColumn] = newTotalCell;
                UpdateTotals(newTotalCell, documentOrGroup);
            }
        }

        /// <summary>
        /// Add a row for documents/groups/folders to the sankey diagram
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="documentOrGroup"></param>
        private void AddDocumentRow(DiagramBuilder builder, Entity documentOrGroup)
        {
            //add a column for each code and code group
            foreach (var tagOrGroup in CalculationParameters.AllTagAxisEntities) {
                //add a cell for each column
                var cell = new TagDocumentTableCellViewModel(documentOrGroup, tagOrGroup) { ColorChannel = ColorChannel };
                UpdateEntityCellValue(cell);

                // Only positive counts become links, so pairs with zero occurrences produce no
                // sankey edge.
                if (cell.Count > 0)
                    builder.CreateLink(documentOrGroup, tagOrGroup, cell.Count, null);
            }
        }

        /// <summary>
        /// Add a row for total columns.
        /// </summary>
        /// <param name="table"></param>
        private void AddDocumentTotalsRow(DataTable table)
        {
            var newRow = table.NewRow();
            //add header for total row
            newRow[0] = HeaderViewModel.ForTotals();
            table.Rows.Add(newRow);

            //add a column for each code and code group
            var totalColumn = table.Columns[TotalsColumnName];
            //add a table cell for each column
            foreach (var documentOrGroup in CalculationParameters.AllDocumentAxisEntities) {
                var newTotalCell = new TagDocumentTableCellViewModel(documentOrGroup, null) { ColorChannel = ColorChannel };
                newTotalCell.UseColorMap = false;

                UpdateTotals(newTotalCell, documentOrGroup);
                var column = table.Columns[ReferenceName(documentOrGroup)];
                newRow[column] = newTotalCell;
            }

            //now add the totals in last column
            if (totalColumn != null) {
                var newTotalCell = new TagDocumentTableCellViewModel { IsTotal = true, ColorChannel = ColorChannel };
                newTotalCell.UseColorMap = false;
                UpdateTableTotalsCellValue(newTotalCell);
                newRow[totalColumn] = newTotalCell;
            }
        }

        /// <summary>
        /// Add a row for totals to the table.
        /// </summary>
        /// <param name="table"></param>
        private void AddTagTotalsRow(DataTable table)
        {
            var newRow = table.NewRow();
            //add header for total row
            newRow[0] = HeaderViewModel.ForTotals();
            table.Rows.Add(newRow);

            //add a column for each tag and tag group
            var totalColumn = table.Columns[TotalsColumnName];
            //add a table cell for each column
            foreach (var tagOrGroup in CalculationParameters.AllTagAxisEntities) {
                var newTotalCell = new TagDocumentTableCellViewModel(null, tagOrGroup) { IsTotal = true, ColorChannel = ColorChannel };
                newTotalCell.UseColorMap = false;

                UpdateTotals(newTotalCell, tagOrGroup);
                var column = table.Columns[ReferenceName(tagOrGroup)];
                newRow[column] = newTotalCell;
            }

            //now add the totals in last column
            if (totalColumn != null) {
                var newTotalCell = new TagDocumentTableCellViewModel { IsTotal = true, ColorChannel = ColorChannel };
                newTotalCell.UseColorMap = false;
                UpdateTableTotalsCellValue(newTotalCell);
                newRow[totalColumn] = newTotalCell;
            }
        }

        /// <summary>
        /// Gets the result document tag table.
        /// </summary>
        /// <param name="showTagTotals">if set to <c>true</c> [show row totals].</param>
        /// <param name="showDocumentTotals">if set to <c>true</c> [show column totals].</param>
        /// <returns>DataTable.</returns>
        private DataTable GetResultDocumentTagTable(bool showTagTotals, bool showDocumentTotals)
        {
            var table = new DataTable(StringExtensions.NlsNeutral("CodeDocumentTable"));
            //add the row header
            AddRowHeaderColumn(table);
            //add a columns
            AddDocumentOrGroupColumns(table);
            //now add the totals in last column
            if (showTagTotals) {
                AddTotalsColumn(table);
            }
            // Colour symbols on code group headers appear only when at least one code is selected.
            // Codes and folders always keep the default of true.
            bool showColor = CalculationParameters.Tags.Count > 0;
            //add a row for each code
            foreach (var tag in CalculationParameters.Tags.OrderBy(x => x.Name)) {
                AddTagRow(table, tag, showTagTotals);
            }

            //add a row for each code group
            foreach (var tagGroup in CalculationParameters.TagGroups.OrderBy(x => x.Name)) {
                AddTagRow(table, tagGroup, showTagTotals, showColor);
            }

            //add a row for each tag folder
            foreach (var tagFolder in CalculationParameters.TagFolders.OrderBy(x => x.Name)) {
                AddTagRow(table, tagFolder, showTagTotals);
            }

            //now add totals in last row
            if (showDocumentTotals) {
                AddDocumentTotalsRow(table);
            }

            // Same ordering as in the code-by-document table: store the maximum first, then
            // colour.
            Counts.MaxDataValue = Convert.ToInt32(CalculateMaximumDataValue(table));

            UpdateColors(table);

            return table;
        }

        internal double CalculateMaximumDataValue(DataTable table)
        {
            double result = 0;

            foreach (DataRow row in table.Rows) {
                foreach (var item in row.ItemArray) {
                    if (item is TagDocumentTableCellViewModel cell && cell.UseColorMap == true) {
                        if (cell.Count > result) {
                            result = cell.Count;
                        }
                    }
                }
            }

            return result;
        }

        internal void UpdateColors(DataTable table)
        {
            foreach (DataRow row in table.Rows) {
                foreach (var item in row.ItemArray) {
                    if (item is TagDocumentTableCellViewModel cell && cell.UseColorMap == true) {
                        double relFrequency = 0;
                        if (Counts.MaxDataValue > 0) {
                            // Relative frequency is count divided by the table maximum, so it lies
                            // in 0..1 for colour-mapped cells. For example, count 3 with maximum
                            // 12 gives 0.25. A maximum of 0 maps every cell to 0 and avoids
                            // dividing by zero.
                            relFrequency = Convert.ToDouble(cell.Count) / Convert.ToDouble(Counts.MaxDataValue);
                        } else {
                            relFrequency = 0;
                        }
                        cell.ColorMapColor = ColorMap.GetColor((float)relFrequency);
                        cell.UpdateColors();
                    }
                }
            }
        }

        private IDiagram GetTag2DocSankeyDiagram()
        {
            var builder = new DiagramBuilder();

            //add a row for each tag
            foreach (var sortedTag in CalculationParameters.Tags.OrderBy(x => x.Name)) {
                AddTagRow(builder, sortedTag);
            }

            //add a row for each tag group
            foreach (var sortedTagGroup in CalculationParameters.TagGroups.OrderBy(x => x.Name)) {
                AddTagRow(builder, sortedTagGroup);
            }

            //add a row for each tag folder
            foreach (var folder in CalculationParameters.TagFolders.OrderBy(x => x.Name)) {
                AddTagRow(builder, folder);
            }

            return builder.Diagram;
        }

        private EntityTableModel GetTag2DocChartTableModel()
        {
            var chartTableModel = new EntityTableModel();

            //add a row for each tag
            foreach (var sortedTag in CalculationParameters.Tags.OrderBy(x => x.Name)) {
                AddTagRow(chartTableModel, sortedTag);
            }

            //add a row for each tag group
            foreach (var sortedTagGroup in CalculationParameters.TagGroups.OrderBy(x => x.Name)) {
                AddTagRow(chartTableModel, sortedTagGroup);
            }

            //add a row for each tag folder
            foreach (var folder in CalculationParameters.TagFolders.OrderBy(x => x.Name)) {
                AddTagRow(chartTableModel, folder);
            }

            return chartTableModel;
        }

        private void AddTagRow(EntityTableModel chartTableModel, Entity tagOrGroup)
        {
            //add a column for each document and document group
            //add a table cell for each column
            foreach (var documentOrGroup in CalculationParameters.AllDocumentAxisEntities) {
                // Same choice between normalized and plain counts as the document-row chart, with
                // the code entity as the row key.
                var count = CalculationParameters.IsRelativeNormalizedFrequencyEnabled
                        ? Counts.GetCountNormalized(documentOrGroup, tagOrGroup)
                        : Counts.GetCount(documentOrGroup, tagOrGroup);
                chartTableModel[tagOrGroup, documentOrGroup] = new EntityTableModel.Cell(tagOrGroup, documentOrGroup, count);
            }
        }

        private void AddRowHeaderColumn(DataTable table)
        {
            var rc = table.Columns.Add(StringExtensions.NlsNeutral("RowHeader"), typeof(HeaderViewModel));
            rc.Caption = string.Empty;
            rc.ExtendedProperties.Add(StringExtensions.NlsNeutral("RowHeader"), true);
        }

        /// <summary>
        /// Adds the document or group row header columns.
        /// </summary>
        /// <param name="table">The table.</param>
        private void AddDocumentOrGroupColumns(DataTable table)
        {
            //add a column for each document
            foreach (var document in CalculationParameters.Documents.OrderBy(x => x.Number)) {
                var c = table.Columns.Add(ReferenceName(document), typeof(TagDocumentTableCellViewModel));
                c.Caption = DisplayName(document);
                var item = CreateHeaderViewModel(document);
                c.ExtendedProperties.Add(typeof(HeaderViewModel), item);
            }
            //add a column for each document group
            foreach (var documentGroup in CalculationParameters.DocumentGroups.OrderBy(x => x.Name)) {
                table.Columns.Add(ReferenceName(documentGroup), typeof(TagDocumentTableCellViewModel))
                    .ExtendedProperties.Add(typeof(HeaderViewModel), CreateHeaderViewModel(documentGroup));
            }
            //add a column for each document folder
            foreach (var folder in CalculationParameters.DocumentFolders.OrderBy(x => x.Name)) {
                table.Columns.Add(ReferenceName(folder), typeof(TagDocumentTableCellViewModel))
                    .ExtendedProperties.Add(typeof(HeaderViewModel), CreateHeaderViewModel(folder));
            }
        }

        /// <summary>
        /// Add a row for codes/code groups/code folders to the table
        /// </summary>
        /// <param name="table"></param>
        /// <param name="tagOrGroup"></param>
        /// <param name="addTotals"></param>
        private void AddTagRow(DataTable table, Entity tagOrGroup, bool addTotals, bool showColor = true)
        {
            var newRow = table.NewRow();
            var header = CreateHeaderViewModel(tagOrGroup);
            header.HasColorSymbol = showColor;
            newRow[table.Columns[0]] = header;
            table.Rows.Add(newRow);

            //add a column for each document and document group
            foreach (var documentOrGroup in CalculationParameters.AllDocumentAxisEntities) {
                //add a cell for each column
                var newCell = new TagDocumentTableCellViewModel(documentOrGroup, tagOrGroup) { ColorChannel = ColorChannel };
                // Like the document rows: each document axis entity needs a column that
                // AddDocumentOrGroupColumns has already created.
                var column = table.Columns[ReferenceName(documentOrGroup)];
                newRow[column] = newCell;
                UpdateEntityCellValue(newCell);
            }

            //now add the totals in last column
            var totalColumn = table.Columns[TotalsColumnName];

            if (totalColumn != null) {
                //add a cell for each column
                var newTotalCell = new TagDocumentTableCellViewModel(null, tagOrGroup) { IsTotal = true, ColorChannel = ColorChannel };
                newTotalCell.UseColorMap = false;
                UpdateTotals(newTotalCell, tagOrGroup);
                newRow[totalColumn] = newTotalCell;
            }
        }

        /// <summary>
        /// Add a row for codes/code groups/code folders to the sankey diagram
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="tagOrGroup"></param>
        private void AddTagRow(DiagramBuilder builder, Entity tagOrGroup)
        {
            //add a column for each document and document group
            foreach (var documentOrGroup in CalculationParameters.AllDocumentAxisEntities) {
                //add a cell for each column
                var cell = new TagDocumentTableCellViewModel(documentOrGroup, tagOrGroup) { ColorChannel = ColorChannel };
                UpdateEntityCellValue(cell);

                // As with documents, only pairs with a positive count produce a link, here going
                // from the code side to the document side.
                if (cell.Count > 0)
                    builder.CreateLink(tagOrGroup, documentOrGroup, cell.Count, null);
            }
        }

        /// <summary>
        /// Updates the entity cell value.
        /// </summary>
        /// <param name="cellValue">The cell value.</param>
        private void UpdateEntityCellValue(TagDocumentTableCellViewModel cellValue)
        {
            //because of legacy TagDocumentTableCellViewModel is used to properly represent data in result tab (just updating some boolean for properties 
            //- which is rather ugly)
            var modifyer = CalculationParameters.CalculationModifyer;

            // IsRelevant and Count both use the current modifier. BinarizedCount always uses the
            // binarized modifier, so it is available whichever display mode is chosen.
            cellValue.IsRelevant = Counts.GetCount(cellValue.DocumentOrGroup, cellValue.TagOrGroup, modifyer) > 0;
            cellValue.Count = Counts.GetCount(cellValue.DocumentOrGroup, cellValue.TagOrGroup, modifyer);
            cellValue.BinarizedCount = Counts.GetCount(cellValue.DocumentOrGroup, cellValue.TagOrGroup, CalculationModifyer.Binarized);
            cellValue.TagRelativeFrequency = Counts.GetTagRelativeFrequency(cellValue.DocumentOrGroup, cellValue.TagOrGroup, modifyer);
            cellValue.DocumentRelativeFrequency = Counts.GetDocumentRelativeFrequency(cellValue.DocumentOrGroup, cellValue.TagOrGroup, modifyer);
            cellValue.TableRelativeFrequency = Counts.GetTableRelativeFrequency(cellValue.DocumentOrGroup, cellValue.TagOrGroup, modifyer);
            UpdateCellValueParameters(cellValue);
        }

        private HeaderViewModel CreateHeaderViewModel(Entity entity)
        {
            var result = new HeaderViewModel(entity) { ShowExtendedInformation = CalculationParameters.IsExtendedHeadersEnabled };
            // Every header created is tracked so that Dispose can release it. Headers made by the
            // HeaderViewModel.ForTotals calls in this class are not tracked.
            HeaderViewModels.Add(result);
            return result;
        }

        private void UpdateTagDocumentTable(DataTable table)
        {
            if (table.Columns.Count < 2 || table.Rows.Count < 2) { //table with "0" rows should be cleaned as well
                return;
            }

            // A totals row is assumed when the row count differs from codes plus code groups plus
            // code folders, and its last row is updated as totals.
            var hasTotals = (CalculationParameters.Tags.Count + CalculationParameters.TagGroups.Count + CalculationParameters.TagFolders.Count() != table.Rows.Count);
            // When totals are present, the last row is excluded here and refreshed separately
            // through UpdateTotalsRow.
            var rowCount = hasTotals ? table.Rows.Count - 1 : table.Rows.Count;


            // Every column header is refreshed to follow the current extended-headers setting
            // before the cells are recomputed.
            foreach (DataColumn column in table.Columns) {
                var hwm = column.ExtendedProperties[typeof(HeaderViewModel)] as HeaderViewModel;
                if (hwm != null) {
                    hwm.ShowExtendedInformation = CalculationParameters.IsExtendedHeadersEnabled;
                }
            }


            for (var rowIndex = 0; rowIndex < rowCount; rowIndex++) {
                var row = table.Rows[rowIndex];
                UpdateRow(table, row);
            }

            if (!hasTotals) {
                return;
            }

            var totalRow = table.Rows[table.Rows.Count - 1];
            UpdateTotalsRow(table, totalRow);
        }

        private void UpdateDocumentTagTable(DataTable table)
        {
            // Same inference for document rows: documents plus document groups plus document
            // folders, compared with the row count. A mismatch makes the last row be treated as
            // the totals row.
            var hasTotals = (CalculationParameters.Documents.Count + CalculationParameters.DocumentGroups.Count + CalculationParameters.DocumentFolders.Count() != table.Rows.Count);
            var rowCount = hasTotals ? table.Rows.Count - 1 : table.Rows.Count;

            foreach (DataColumn column in table.Columns) {
                var hwm = column.ExtendedProperties[typeof(HeaderViewModel)] as HeaderViewModel;
                if (hwm != null) {
                    hwm.ShowExtendedInformation = CalculationParameters.IsExtendedHeadersEnabled;
                }
            }

            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++) {

                var row = table.Rows[rowIndex];
                UpdateRow(table, row);
            }

            if (!hasTotals) {
                return;
            }

            var totalRow = table.Rows[table.Rows.Count - 1];
            UpdateTotalsRow(table, totalRow);
        }

        private void UpdateRow(DataTable table, DataRow row)
        {
            (row[0] as HeaderViewModel).ShowExtendedInformation = CalculationParameters.IsExtendedHeadersEnabled;
            for (var columnIndex = 1; columnIndex < table.Columns.Count; columnIndex++) {
                var column = table.Columns[columnIndex];

                if (!(row[column] is TagDocumentTableCellViewModel cellViewModel)) {
                    continue;
                }

                // A cell without a code axis entity is a per-document total. The check order
                // matters, because the grand-total cell has neither entity and is caught here with
                // a null document.
                if (cellViewModel.TagOrGroup == null) {
                    UpdateTotals(cellViewModel, cellViewModel.DocumentOrGroup);
                    continue;
                }

                // A cell without a document axis entity is a per-code total, taken from the totals
                // row of the other orientation.
                if (cellViewModel.DocumentOrGroup == null) {
                    UpdateTotals(cellViewModel, cellViewModel.TagOrGroup);
                    continue;
                }

                UpdateEntityCellValue(cellViewModel);
            }
        }

        private void UpdateTotalsRow(DataTable table, DataRow row)
        {
            DataColumn column;
            TagDocumentTableCellViewModel cellViewModel;

            // With a totals column, the first column (row header) and the last column (grand
            // total) are skipped. Without one, only the header column is skipped. For example, 6
            // columns with totals gives indices 1..4.
            var unTotalizedColumnCount = table.Columns[TotalsColumnName] != null ? table.Columns.Count - 2 : table.Columns.Count - 1;
            for (var columnIndex = 1; columnIndex <= unTotalizedColumnCount; columnIndex++) {
                column = table.Columns[columnIndex];

                cellViewModel = row[column] as TagDocumentTableCellViewModel;
                if (cellViewModel == null) {
                    continue;
                }

                var entity = cellViewModel.DocumentOrGroup ?? cellViewModel.TagOrGroup;
                UpdateTotals(cellViewModel, entity);
            }
            //update table total column as well
            //now add the totals in last column.
            if (table.Columns[TotalsColumnName] == null) {
                return;
            }
            column = table.Columns[TotalsColumnName];

            cellViewModel = row[column] as TagDocumentTableCellViewModel;
            if (cellViewModel != null) {
                UpdateTableTotalsCellValue(cellViewModel);
            }
        }

        private void UpdateTableTotalsCellValue(TagDocumentTableCellViewModel cellValue)
        {
            //because of legacy TagDocumentTableCellViewModel is used to properly represent data in result tab (just updating some boolean for properties 
            //- which is rather ugly)
            var modifyer = CalculationParameters.CalculationModifyer;

            cellValue.Count = Counts.GetTableTotal(modifyer);
            cellValue.BinarizedCount = Counts.GetTableTotal(CalculationModifyer.Binarized);
            // The grand-total cell is the whole table, so all three relative frequencies are fixed
            // at 1.
            cellValue.DocumentRelativeFrequency = 1;
            cellValue.TagRelativeFrequency = 1;
            cellValue.TableRelativeFrequency = 1;
            // Relevance of the grand total uses the overload without a modifier, unlike Count
            // above, which uses the current modifier.
            cellValue.IsRelevant = (Counts.GetTableTotal() != 0);
            UpdateCellValueParameters(cellValue);
        }

        private void UpdateTotals(TagDocumentTableCellViewModel cellValue, Entity entity)
        {
            //because of legacy TagDocumentTableCellViewModel is used to properly represent data in result tab (just updating some boolean for properties - which is rather ugly)
            var modifyer = CalculationParameters.CalculationModifyer;
            cellValue.IsRelevant = Counts.GetTotal(entity, modifyer) > 0;
            // This marks the cell as a total even when it was created without IsTotal, as in the
            // per-document cells of the document totals row.
            cellValue.IsTotal = true;  //total values will be used for colouring just total column/ row-totals will have different colouring
            cellValue.Count = Counts.GetTotal(entity, modifyer);
            cellValue.BinarizedCount = Counts.GetTotal(entity, CalculationModifyer.Binarized);
            cellValue.DocumentRelativeFrequency = Counts.GetRelativeTotal(entity, true, modifyer);
            cellValue.TagRelativeFrequency = Counts.GetRelativeTotal(entity, false, modifyer);
            //if tag total is zero than table frequency should be zero as well
            if (Math.Abs(Counts.GetTableTotal(modifyer)) < 0.0001) {
                cellValue.TableRelativeFrequency = 0;
            } else {
                cellValue.TableRelativeFrequency = cellValue.Count / Counts.GetTableTotal(modifyer);
            }

            UpdateCellValueParameters(cellValue);
        }

        private void UpdateCellValueParameters(TagDocumentTableCellViewModel cellValue)
        {
            //new parameters
            cellValue.IsAbsoluteFrequencySelected = CalculationParameters.IsAbsoluteFrequencyEnabled;
            cellValue.IsTableRelativeFrequnecySelected = CalculationParameters.IsTableRelativeFrequnecyEnabled;
            cellValue.IsNormalizedFrequencyEnabled = CalculationParameters.IsRelativeNormalizedFrequencyEnabled;
            cellValue.IsBinarizationEnabled = CalculationParameters.IsBinarized;
            //old parameters - these will be used to distinguish whether to use row/ column relative frequency
            if (CalculationParameters.IsTagsAsRowsEnabled) {
                cellValue.RowRelativeFrequency = cellValue.TagRelativeFrequency;
                cellValue.ColumnRelativeFrequency = cellValue.DocumentRelativeFrequency;
                cellValue.IsRowRelative = CalculationParameters.IsTagRelativeFrequencyEnabled;
                cellValue.IsColumnRelative = CalculationParameters.IsDocumentRelativeFrequencyEnabled;
            } else {
                cellValue.RowRelativeFrequency = cellValue.DocumentRelativeFrequency;
                cellValue.ColumnRelativeFrequency = cellValue.TagRelativeFrequency;
                cellValue.IsRowRelative = CalculationParameters.IsDocumentRelativeFrequencyEnabled;
                cellValue.IsColumnRelative = CalculationParameters.IsTagRelativeFrequencyEnabled;
            }
        }

        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, used as a column name that stays the
        /// same across languages and across updates.
        /// </summary>
        private string ReferenceName(Entity entity) => entity.Id.ToString(StringExtensions.NlsNeutral("N"));
        private string DisplayName(Entity entity)
        {
            string result = string.Empty;
            if (entity.EntityType == EntityType.Document) {
                // Documents are shown with their number and name through the localized format.
                // Other entities show only their name.
                result = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__D_〳0〵〳Colon〵_〳1〵, ((Document)entity).Number, ((Entity)(Document)entity).Name);
            } else {
                result = entity.Name;
            }

            return result;
        }

        #region IDisposable Support
        private bool DisposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing. Headers are released only when
            // disposing is true.
            if (!DisposedValue) {
                if (disposing) {
                    foreach (var hwm in HeaderViewModels)
                        hwm.Dispose();
                    HeaderViewModels.Clear();
                }

                DisposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
