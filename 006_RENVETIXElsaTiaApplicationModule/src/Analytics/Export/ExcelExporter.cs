/*
 * Writes a code co-occurrence table or a code-document table into a workbook, converts it to an
 * .xlsx file and opens that file. The table is a DataTable whose first-row items and column
 * properties carry HeaderViewModel objects. The target path is asked for through a save dialog
 * during construction, so CanExport is known before ExportToExcel runs. ExportToExcel builds a
 * fresh WorkBook and fills one data sheet, plus an info sheet when ShowHeader is set and metadata
 * exists. It then writes an intermediate XML file, which ConvertToExcel turns into the xlsx
 * through the Aspose exporter and deletes afterwards. Every cell, row and sheet is filled first
 * and then finished with WriteData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Export
{
    internal class ExcelExporter
    {
        /// <summary>
        /// When true, an info sheet with the export metadata is added after the data sheet.
        /// </summary>
        private readonly bool ShowHeader;

        /// <summary>
        /// Optional; null skips the info sheet even when ShowHeader is true.
        /// </summary>
        private ExcelExportMetaData MetaData;

        private readonly IUiService Service;

        /// <summary>
        /// Source data: column 0 holds row headers, and every later column holds one code's cell
        /// view models, with that code's HeaderViewModel stored in the column's ExtendedProperties
        /// under its type.
        /// </summary>
        private readonly DataTable ResultTable;

        /// <summary>
        /// Created anew on each ExportToExcel call and shared by all sheet writers during that
        /// call.
        /// </summary>
        private WorkBook WorkBook;

        /// <summary>
        /// Set only by the co-occurrence constructor; its ExportValue decides whether each code
        /// gets a count column, a coefficient column or both.
        /// </summary>
        private readonly CoocHeaderInformation CoocInforation;

        /// <summary>
        /// Set only by the code-document constructor; its cell content flags decide how many value
        /// columns each code gets.
        /// </summary>
        private readonly CodeDocumentHeaderInformation CodeDocumentInforation;

        /// <summary>
        /// Copied from the code-document information; true selects the one-column-per-code
        /// binarized layout.
        /// </summary>
        private bool IsBinary;

        /// <summary>
        /// Supplies the last-used folder settings for the save dialog and is handed to the helper
        /// that opens Excel.
        /// </summary>
        private readonly ProjectSession Session;

        /// <summary>
        /// Path returned by the save dialog; the base constructor never sets it, so it stays null
        /// there.
        /// </summary>
        public string ExportFileName { get; }

        /// <summary>
        /// False when no file name was obtained, so callers can check it before starting the
        /// export.
        /// </summary>
        public bool CanExport
        {
            get { return !string.IsNullOrEmpty(ExportFileName); }
        }

        /// <summary>
        /// Outcome reported by the Aspose exporter; it stays null until ConvertToExcel has run.
        /// </summary>
        public RENVETIXExcelWriterResult Result { get; private set; }

        /// <summary>
        /// Stores the shared inputs only and shows no dialog, so with this constructor alone
        /// CanExport stays false.
        /// </summary>
        public ExcelExporter(DataTable table, ExcelExportMetaData meta, bool showHeader, IUiService service)
        {
            ResultTable = table;
            ShowHeader = showHeader;
            MetaData = meta;
            Service = service;
        }

        /// <summary>
        /// Shows the save dialog right away, so constructing this exporter already interacts with
        /// the user.
        /// </summary>
        public ExcelExporter(
            DataTable table,
            ExcelExportMetaData meta,
            bool showHeader,
            CoocHeaderInformation information,
            IUiService service)
            : this(table, meta, showHeader, service)
        {
            CoocInforation = information;
            Session = information.Session;
            ExportFileName = GetUniqueFileName(information.Project.Name, TableTypeEnum.CodeCooccurrenceTable);
        }

        /// <summary>
        /// Also records whether the table holds binarized values, which later picks the
        /// code-document layout; the save dialog is shown here as well.
        /// </summary>
        public ExcelExporter(
            DataTable table,
            ExcelExportMetaData meta,
            bool showHeader,
            CodeDocumentHeaderInformation information,
            IUiService service)
            : this(table, meta, showHeader, service)
        {
            CodeDocumentInforation = information;
            IsBinary = information.IsBinarized;
            Session = information.Session;
            ExportFileName = GetUniqueFileName(information.Project.Name, TableTypeEnum.CodeDocumentTable);
        }

        /// <summary>
        /// Returns false only when building the workbook threw; that exception is caught. A failed
        /// xlsx conversion still returns true, leaves the failure in Result and skips opening
        /// Excel. ConvertToExcel has no catch, so an exception from the exporter leaves this
        /// method. Any table type other than co-occurrence takes the code-document path.
        /// </summary>
        public bool ExportToExcel(TableTypeEnum tableType)
        {
            var xmlPath = string.Empty;
            var success = true;
            try
            {
                WorkBook = new WorkBook();
                if (tableType == TableTypeEnum.CodeCooccurrenceTable)
                {
                    ExportCoocTable();
                }
                else
                {
                    ExportCodeDocumentTable();
                }

                // This writes the intermediate XML whose path is read next, so the conversion must
                // come after it.
                WorkBook.WriteData();

                xmlPath = WorkBook.XMLFile;
            }
            catch (Exception e)
            {
                success = false;
                xmlPath = string.Empty;
            }

            // Conversion is skipped when building failed, and Excel opens only after a successful
            // conversion whose file exists.
            if (success && ConvertToExcel(xmlPath))
            {
                OpenFileInExcel();
            }

            return success;
        }

        private void ExportCoocTable()
        {
            WriteCoocTable();
            if (ShowHeader)
            {
                WriteCoocLegend();
            }
        }

        /// <summary>
        /// Creates the info sheet after the data sheet and lets the metadata fill it.
        /// </summary>
        private void WriteCoocLegend()
        {
            // sheet info
            if (MetaData != null)
            {
                var infoSheet = WorkBook.NewSheet(UiStrings.Global__Info.UiString());
                MetaData.ExportToExcel(infoSheet);
                infoSheet.WriteData();
            }
        }

        /// <summary>
        /// With ExportValue.Both every code takes two adjacent value columns, count and
        /// coefficient. In that case the header row pads each code header with one empty cell and a
        /// second frozen row labels the pair. With Count or Coefficient each code has one column
        /// and no second row. Example: three code columns exported as Both give 1 + 3×2 = 7 sheet
        /// columns.
        /// </summary>
        private void WriteCoocTable()
        {
            var sheet = WorkBook.NewSheet(ResultTable.TableName);
            var isFirst = true;

            // column headers
            var headerRow = sheet.NewFrozenRow();
            // The first column holds the row headers, so its header cell is a blank frozen cell 30
            // wide.
            foreach (DataColumn col in ResultTable.Columns)
            {
                if (isFirst)
                {
                    var cell = headerRow.NewCell(string.Empty);
                    cell.IsFrozen = true;
                    cell.Width = 30;
                    cell.WriteData();
                    isFirst = false;
                }
                else
                {
                    // Every column after the first must carry its HeaderViewModel in
                    // ExtendedProperties.
                    var header = col.ExtendedProperties[typeof(HeaderViewModel)] as HeaderViewModel;
                    // Co-occurrence headers pass -1 as the member count; AddHeaderCell prints
                    // member counts only for tag entities.
                    AddHeaderCell(headerRow, header.Entity, header.Name, header.QuotationCount, -1, 11);

                    if (CoocInforation.ExportValue == ExportValue.Both)
                    {
                        headerRow.AddEmptyCell();
                    }                  
                }
            }

            headerRow.WriteData();

            // second row if necessary
            isFirst = true;
            // isFirst was reset just above so that this second pass again treats the first column
            // as the row-header column.
            if (CoocInforation.ExportValue == ExportValue.Both)
            {
                headerRow = sheet.NewFrozenRow();
                foreach (DataColumn col in ResultTable.Columns)
                {
                    if (isFirst)
                    {
                        headerRow.AddEmptyCell(30);
                        isFirst = false;
                    }
                    else
                    {
                        // Labels follow the order in which the data rows write their values, count
                        // before coefficient.
                        headerRow.AddBoldCell("count".NlsNeutral(), 11, HorizontalAlignment.Right);
                        headerRow.AddBoldCell("coefficient".NlsNeutral(), 11, HorizontalAlignment.Right);
                    }
                }

                headerRow.WriteData();
            }

            // The first item of each row is normally its HeaderViewModel; any other value gets an
            // empty 30-wide cell. All later items are written according to ExportValue.
            foreach (DataRow dr in ResultTable.Rows)
            {
                isFirst = true;
                var row = sheet.NewRow();
                foreach (var item in dr.ItemArray)
                {
                    if (isFirst)
                    {
                        var header = item as HeaderViewModel;
                        if (header == null)
                        {
                            row.AddEmptyCell(30);
                        }
                        else
                        {
                            AddHeaderCell(row, header.Entity, header.Name, header.QuotationCount, -1, 30);
                        }

                        isFirst = false;
                    }
                    else
                    {
                        // Direct cast: every item after the first must be a
                        // CooccurrenceValueViewModel.
                        var cell = (CooccurrenceValueViewModel)item;
                        if (CoocInforation.ExportValue == ExportValue.Count)
                        {
                            row.AddCell(cell.Count, 11, HorizontalAlignment.Right, VerticalAlignment.Middle);
                        }
                        else if (CoocInforation.ExportValue == ExportValue.Coefficient)
                        {
                            // Coefficients use the Numeric3 cell format, while counts are written
                            // as plain values.
                            row.AddCell(
                                cell.Coefficient,
                                11,
                                2,
                                CellFormat.Numeric3,
                                HorizontalAlignment.Right,
                                VerticalAlignment.Middle);
                        }
                        else
                        {
                            // Both: the count comes first, then the coefficient, matching the
                            // labels of the second header row.
                            row.AddCell(cell.Count, 11, HorizontalAlignment.Right, VerticalAlignment.Middle);
                            row.AddCell(cell.Coefficient, 11, 2, CellFormat.Numeric3, HorizontalAlignment.Right, VerticalAlignment.Middle);
                        }
                    }
                }

                row.WriteData();
            }

            sheet.WriteData();
        }

        /// <summary>
        /// A binarized table gets one column per code. Otherwise the number of columns per code
        /// follows the selected cell content flags.
        /// </summary>
        private void ExportCodeDocumentTable()
        {
            if (IsBinary)
            {
                WriteBinaryCodeDocumentTable();
            }
            else
            {
                WriteCodeDocumentTable();
            }

            if (ShowHeader)
            {
                WriteCodeDocumentLegend();
            }
        }

        private void WriteCodeDocumentLegend()
        {
            if (MetaData != null)
            {
                var infoSheet = WorkBook.NewSheet(UiStrings.Global__Info.UiString());
                MetaData.ExportToExcel(infoSheet);
                infoSheet.WriteData();
            }
        }

        /// <summary>
        /// Each code column expands to countPerCode sheet columns, one per selected frequency kind,
        /// in the fixed order count, row-relative, column-relative, table-relative. Column-relative
        /// values are left out of the table's last column, in both the label row and the data rows.
        /// When that flag is set, the last code therefore has one value cell fewer.
        /// </summary>
        private void WriteCodeDocumentTable()
        {
            var sheet = WorkBook.NewSheet(ResultTable.TableName);
            // Example: with Count and RowRelativeFrequency selected, countPerCode is 2.
            var countPerCode = GetColumnCountPerCode();

            var isFirst = true;

            // column headers
            var headerRow = sheet.NewFrozenRow();
            foreach (DataColumn col in ResultTable.Columns)
            {
                if (isFirst)
                {
                    var cell = headerRow.NewCell(string.Empty);
                    cell.IsFrozen = true;
                    cell.Width = 30;
                    cell.WriteData();
                    isFirst = false;
                }
                else
                {
                    var header = col.ExtendedProperties[typeof(HeaderViewModel)] as HeaderViewModel;
                    AddHeaderCell(headerRow, header.Entity, header.Name, header.QuotationCount, header.MemberCount, 11);

                    // Pads each header with countPerCode - 1 empty cells so that the next code
                    // header lands above its own first value column; with countPerCode 3 each
                    // header is followed by two blanks.
                    if (countPerCode > 1)
                    {
                        if (col == ResultTable.Columns[ResultTable.Columns.Count - 1])
                        {
                            var countInRow = countPerCode;
                            if (CodeDocumentInforation.CellContentType
                                .HasFlag(CompositeCellDataType.ColumnRelativeFrequency))
                            {
                                countInRow--;
                            }

                            for (var i = 0; i < countPerCode - 1; i++)
                            {
                                headerRow.AddEmptyCell(11);
                            }
                        }
                        else
                        {
                            for (var i = 0; i < countPerCode - 1; i++)
                            {
                                headerRow.AddEmptyCell( 11);
                            }
                        }
                    }
                }
            }

            headerRow.WriteData();

            // second row if necessary
            if (countPerCode > 1)
            {
                isFirst = true;

                headerRow = sheet.NewFrozenRow();
                foreach (DataColumn col in ResultTable.Columns)
                {
                    if (isFirst)
                    {
                        headerRow.AddEmptyCell(30);
                        isFirst = false;
                    }
                    else
                    {
                        if (CodeDocumentInforation.CellContentType
                            .HasFlag(CompositeCellDataType.Count))
                        {
                            AddWrappedHeaderCell(headerRow, UiStrings.Global__Absolute.UiString());
                        }

                        if (CodeDocumentInforation.CellContentType
                            .HasFlag(CompositeCellDataType.RowRelativeFrequency))
                        {
                            AddWrappedHeaderCell(headerRow, UiStrings.Global__Row〳Hyphen〵relative.UiString());
                        }

                        if (CodeDocumentInforation.CellContentType
                            .HasFlag(CompositeCellDataType.ColumnRelativeFrequency))
                        {
                            // The last column gets no column-relative label, matching the data
                            // rows below.
                            if (col != ResultTable.Columns[ResultTable.Columns.Count - 1])
                            {
                                AddWrappedHeaderCell(headerRow, UiStrings.Global__Column〳Hyphen〵relative.UiString());
                            }
                        }

                        if (CodeDocumentInforation.CellContentType
                            .HasFlag(CompositeCellDataType.TableRelativeFrequency))
                        {
                            AddWrappedHeaderCell(headerRow, UiStrings.Global__Table〳Hyphen〵relative.UiString());
                        }
                    }
                }

                headerRow.WriteData();
            }

            // data
            foreach (DataRow dr in ResultTable.Rows)
            {
                isFirst = true;
                var row = sheet.NewRow();
                foreach (var item in dr.ItemArray)
                {
                    if (isFirst)
                    {
                        // Unlike the co-occurrence sheet, the first item must be a HeaderViewModel
                        // here; there is no empty-cell fallback.
                        var header = item as HeaderViewModel;
                        AddHeaderCell(row, header.Entity, header.Name, header.QuotationCount, header.MemberCount, 30);

                        isFirst = false;
                        
                    }
                    else
                    {
                        // The first value cell written for a code is 16 wide and any further ones
                        // are 11, so the first column of each group is the wider one.
                        var width = 16;
                        var cell = item as TagDocumentTableCellViewModel;
                        if (CodeDocumentInforation.CellContentType
                            .HasFlag(CompositeCellDataType.Count))
                        {
                            // Counts are rounded with Math.Round's default midpoint-to-even rule,
                            // so 2.5 becomes 2 and 3.5 becomes 4.
                            row.AddCell(
                                (int)Math.Round(cell.Count),
                                width,
                                HorizontalAlignment.Right,
                                VerticalAlignment.Middle);
                            width = 11;
                        }

                        if (CodeDocumentInforation.CellContentType
                            .HasFlag(CompositeCellDataType.RowRelativeFrequency))
                        {
                            row.AddCell(
                                cell.RowRelativeFrequency,
                                width,
                                2,
                                CellFormat.Percent,
                                HorizontalAlignment.Right,
                                VerticalAlignment.Middle);
                            width = 11;
                        }

                        if (CodeDocumentInforation.CellContentType
                            .HasFlag(CompositeCellDataType.ColumnRelativeFrequency))
                        {
                            // A reference comparison with the row's last item identifies the last
                            // column, which gets no column-relative value.
                            if (item != dr.ItemArray[dr.ItemArray.Length - 1])
                            {
                                row.AddCell(
                                    cell.ColumnRelativeFrequency,
                                    width,
                                    2,
                                    CellFormat.Percent,
                                    HorizontalAlignment.Right,
                                    VerticalAlignment.Middle);
                                width = 11;
                            }
                        }

                        if (CodeDocumentInforation.CellContentType
                            .HasFlag(CompositeCellDataType.TableRelativeFrequency))
                        {
                            row.AddCell(
                                cell.TableRelativeFrequency,
                                width,
                                2,
                                CellFormat.Percent,
                                HorizontalAlignment.Right,
                                VerticalAlignment.Middle);
                            width = 11;
                        }
                    }
                }

                row.WriteData();
            }

            sheet.WriteData();
        }

        /// <summary>
        /// Writes one centered, 20-wide cell per code holding the rounded binarized count. Because
        /// each code has exactly one value column, there is no padding and no label row.
        /// </summary>
        private void WriteBinaryCodeDocumentTable()
        {
            var sheet = WorkBook.NewSheet(ResultTable.TableName);
            
            var countPerCode = GetColumnCountPerCode();

            var isFirst = true;

            // column headers
            var headerRow = sheet.NewFrozenRow();
            foreach (DataColumn col in ResultTable.Columns)
            {
                if (isFirst)
                {
                    var cell = headerRow.NewCell(string.Empty);
                    cell.IsFrozen = true;
                    cell.Width = 30;
                    cell.WriteData();
                    isFirst = false;
                }
                else
                {
                    var header = col.ExtendedProperties[typeof(HeaderViewModel)] as HeaderViewModel;
                    AddHeaderCell(headerRow, header.Entity, header.Name, header.QuotationCount, header.MemberCount, 11);
                }
            }

            headerRow.WriteData();

            // data
            foreach (DataRow dr in ResultTable.Rows)
            {
                isFirst = true;
                var row = sheet.NewRow();
                foreach (var item in dr.ItemArray)
                {
                    if (isFirst)
                    {
                        var header = item as HeaderViewModel;
                        AddHeaderCell(row, header.Entity, header.Name, header.QuotationCount, header.MemberCount, 30);

                        isFirst = false;

                    }
                    else
                    {
                        var cell = item as TagDocumentTableCellViewModel;
                        var binarizedCount = (int)Math.Round(cell.BinarizedCount);
                        var c = row.NewCell(binarizedCount);
                        c.Width = 20;
                        c.VerticalAlignment = VerticalAlignment.Middle;
                        c.HorizontalAlignment = HorizontalAlignment.Center;
                        c.WriteData();
                    }
                }

                row.WriteData();
            }

            sheet.WriteData();
        }

        /// <summary>
        /// Writes one row per filter: a bold global-filter label 30 wide, then the filter text 120
        /// wide. A null or empty list writes nothing.
        /// </summary>
        private void WriteGlobalFilters(WorkSheet sheet, List<string> filters)
        {
            if (filters != null && filters.Any())
            {
                foreach (var filter in filters)
                {
                    var row = sheet.NewRow();
                    row.AddBoldCell(UiStrings.Global__Global_Filter.UiString(), 30);
                    row.AddCell(filter, 120);
                    row.WriteData();
                }
            }
        }

        /// <summary>
        /// Converts the intermediate XML into an xlsx at ExportFileName and stores the exporter's
        /// Result. Success needs both a Success result and the file actually existing on disk. The
        /// finally block deletes the XML whether the export succeeds, fails or throws.
        /// </summary>
        private bool ConvertToExcel(string xmlPath)
        {
            var success = false;
            try
            {
                var exporter = new AsposeExcelExporter(xmlPath, ExportFileName, SpreadSheetFormats.Xlsx);
                exporter.Export();
                // Result is stored before the check so that callers can inspect the outcome even
                // when the conversion failed.
                Result = exporter.Result;
                if (Result.Result == ResultType.Success)
                {
                    success = File.Exists(ExportFileName);
                }
                else
                {
                    success = false;
                }
            }
            finally
            {
                DeleteTempFile(xmlPath);
            }

            return success;
        }

        private void OpenFileInExcel()
        {
            ExcelHelper.OpenExcel(ExportFileName, Session);
        }

        /// <summary>
        /// Suggests a name built from the project name made Windows-conforming, falling back to
        /// Export when nothing remains, plus a table-specific tail. For example, a code-document
        /// export suggests the project name followed by _CD with the xlsx extension. The dialog
        /// starts in the last-used reporting folder.
        /// </summary>
        private string GetUniqueFileName(string originalProjectName, TableTypeEnum tableType)
        {
            var nameRule = new WindowsFileNamingRule();
            nameRule.Name = originalProjectName;
            var name = nameRule.ConformingName;
            if (name.Length == 0)
            {
                name = "Export".NlsNeutral();
            }

            var ext = "xlsx".NlsNeutral();
            var tail = string.Empty;
            if (tableType == TableTypeEnum.CodeDocumentTable)
            {
                tail = "_CD".NlsNeutral();
            }
            else
            {
                tail = "_COOC".NlsNeutral();
            }

            var lastPath = LastUsedFolderUtility.GetLastUsedFolderByDomain(
                    Session.ApplicationSession,
                    LastUsedFolderUtility.DOMAIN_REPORTING,
                    false);

            var nameParameters = new SaveFilenNameParameters
            {
                EntityName = name,
                DefaultDirectory = lastPath,
                DefaultExtension = ext,
                Tail = tail,
            };

            var fileName = Service.AskForSaveFileName(nameParameters);

            // An empty result leaves the stored folder unchanged and makes CanExport false.
            if (!string.IsNullOrEmpty(fileName))
            {
                var newPath = Path.GetDirectoryName(fileName);
                // The chosen folder is saved only when it differs from the stored one, ignoring
                // case, so reusing the same folder writes nothing.
                if (!lastPath.Equals(newPath, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(
                        Session.ApplicationSession,
                        LastUsedFolderUtility.DOMAIN_REPORTING,
                        newPath);
                }
            }

            return fileName;
        }

        /// <summary>
        /// Tries to delete the file four times. After a failure it forces a garbage collection and
        /// waits for finalizers, which can release file handles still held by unreferenced objects.
        /// It then sleeps 0, 5, 50 and 500 ms for passes 0 to 3. File.Delete does not throw for a
        /// missing file, so passes after a successful delete do nothing, and a failure on the last
        /// pass is swallowed.
        /// </summary>
        private void DeleteTempFile(string filename)
        {
            var timeout = new[] { 0, 5, 50, 500 };
            for (var i = 0; i < 4; i++)
            {
                try
                {
                    File.Delete(filename);
                }
                catch (Exception e)
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(timeout[Math.Min(i, timeout.Length - 1)]);
                }
            }
        }

        /// <summary>
        /// Binarized content always means one column. Otherwise there is one column for each set
        /// flag among the four frequency kinds, so Count plus TableRelativeFrequency gives 2 and no
        /// flag gives 0.
        /// </summary>
        private int GetColumnCountPerCode()
        {
            var count = 0;
            if (CodeDocumentInforation.CellContentCount == CompositeCellDataCount.Binarized)
            {
                count = 1;
            }
            else
            {
                if (CodeDocumentInforation.CellContentType.HasFlag(CompositeCellDataType.Count))
                {
                    count++;
                }

                if (CodeDocumentInforation.CellContentType
                    .HasFlag(CompositeCellDataType.ColumnRelativeFrequency))
                {
                    count++;
                }

                if (CodeDocumentInforation.CellContentType
                    .HasFlag(CompositeCellDataType.RowRelativeFrequency))
                {
                    count++;
                }

                if (CodeDocumentInforation.CellContentType
                    .HasFlag(CompositeCellDataType.TableRelativeFrequency))
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Bold, bottom-aligned, wrapped label used in the code-document label row; no width is
        /// set, so the cell takes the row's default.
        /// </summary>
        private void AddWrappedHeaderCell(Row row, string header)
        {
            var cell = row.NewCell(header);
            cell.Bold = true;
            cell.VerticalAlignment = VerticalAlignment.Bottom;
            cell.WrapContent = true;
            cell.WriteData();
        }

        /// <summary>
        /// Returns Transparent when the entity has no color definition. Otherwise it builds an
        /// opaque color from the red, green and blue parts, so the result equals Transparent only
        /// in the no-definition case.
        /// </summary>
        private System.Drawing.Color GetEntityColor(Entity entity)
        {
            if (entity.ColorDefinition == null)
            {
                return System.Drawing.Color.Transparent;
            }

            var asefColor = entity.ColorDefinition.ForgroundColorValue;
            return System.Drawing.Color.FromArgb(asefColor.Red, asefColor.Green, asefColor.Blue);
        }

        /// <summary>
        /// Builds a rich-text cell from fragments. A code gets a colored ● marker, or a gray ○ when
        /// it has no color, then the name in black. A gray second line follows with the quotation
        /// count, plus the member count for tags. Example: a tag with 12 quotations and 3 members
        /// ends with Gr=12;  GS=3. A null entity yields a plain bold text cell instead.
        /// </summary>
        private void AddHeaderCell(
            Row row,
            Entity entity,
            string text,
            int quotationCount,
            int memberCount,
            int width)
        {
            if (entity == null)
            {
                row.AddBoldCell(text, width);
                return;
            }

            var fragments = new List<TextFragment>();
            TextFragment fragment = null;
            

            if (entity.EntityType == EntityType.Code)
            {
                var exportRollupColor = GetEntityColor(entity);
                // Converts the System.Drawing color into the WPF color type that text fragments
                // use.
                var color = System.Windows.Media.Color.FromArgb(exportRollupColor.A, exportRollupColor.R, exportRollupColor.G, exportRollupColor.B);
                var marker = "● ".NlsNeutral();
                if (exportRollupColor == System.Drawing.Color.Transparent)
                {
                    color = Colors.Gray;
                    marker = "○ ".NlsNeutral();
                }

                fragment = new TextFragment(marker);
                fragment.ForegroundColor = color;
                fragments.Add(fragment);
            }

            fragment = new TextFragment(text);
            fragment.ForegroundColor = Colors.Black;
            fragments.Add(fragment);

            var suffix = string.Empty;
            if (entity.EntityType == EntityType.Tag)
            {
                suffix = string.Format("\nGr={0};  GS={1}".NlsNeutral(), quotationCount, memberCount);
            }
            else
            {
                suffix = string.Format("\nGr={0}".NlsNeutral(), quotationCount);
            }

            fragment = new TextFragment(suffix);
            // The count line is gray so that it reads as secondary to the black name above it.
            fragment.ForegroundColor = System.Windows.Media.Color.FromRgb(127, 127, 127);

            fragments.Add(fragment);

            var cell = row.NewCell();
            cell.SetFragments(fragments);
            cell.HorizontalAlignment = HorizontalAlignment.Left;
            cell.VerticalAlignment = VerticalAlignment.Bottom;
            cell.Width = width;
            cell.WrapContent = true;
            cell.Bold = true;
            cell.WriteData();
        }
    }
}
