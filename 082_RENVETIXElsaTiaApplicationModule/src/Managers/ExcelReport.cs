/*
 * Base for spreadsheet reports. It holds the entities, metadata, column definitions and target
 * file name, and gives subclasses the steps to build a workbook, write a frozen header row and one
 * data row per entity, then save. Saving writes the workbook as an XML file, converts it to XLSX
 * through the Aspose exporter and deletes the XML file. A subclass overrides Export to run these
 * steps, calling CreateWorkBook first and setting CurrentWorkSheet, because the data writer adds
 * rows to it. A cancel from the work client stops writing and is reported through Canceled.
 */
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public abstract class ExcelReport
    {
        protected IReadOnlyCollection<Entity> Entities;
        protected ExcelExportMetaData MetaData;
        internal RENVETIX.ElsaTia.AsposeExtensions.ElraVanExcelHelper AsposeHelper;
        protected WorkBook WorkBook;
        protected WorkSheet CurrentWorkSheet;
        protected string ExcelFileName;
        internal ExcelHelper ExportHelper;
        protected List<ExcelExportColumnDefinition> Columns;
        protected string ReportName;
        public UiString ErrorTerm { get; protected set; }

        /// <summary>
        /// WriteData sets this to true when it sees the work client canceled. Callers check it
        /// after writing.
        /// </summary>
        public bool Canceled;

        public ExcelReport(IReadOnlyCollection<Entity> entities, ExcelExportMetaData metaData, List<ExcelExportColumnDefinition> columns, string reportName, string filename)
        {
            Entities = entities;
            MetaData = metaData;
            Columns = columns;
            ReportName = reportName;
            ExcelFileName = filename;
        }

        /// <summary>
        /// The base returns null, and subclasses override it to produce the actual export.
        /// </summary>
        public virtual ManagerExportResult? Export(ProjectSession session, IBasicUiService service, AsyncWorkUnit wu)
        {
            return null;
        }

        /// <summary>
        /// The header row is frozen, so it stays visible while scrolling.
        /// </summary>
        protected virtual void WriteTableHeader(WorkSheet worksheet)
        {
            var row = worksheet.NewFrozenRow();

            foreach (var column in Columns)
            {
                // A color column takes two cells in data rows, the marker and the value. The
                // header therefore adds an empty cell 3 wide, so each caption stays above its
                // value.
                if(column.GetColorFunction != null)
                {
                    row.AddEmptyCell(3);
                }

                // Any orientation other than Right or Center maps to Left.
                var horizontalAlian = HorizontalAlignment.Left;
                if (column.Orientation == HorizontalOrientation.Right)
                {
                    horizontalAlian = HorizontalAlignment.Right;
                }
                else if (column.Orientation == HorizontalOrientation.Center)
                {
                    horizontalAlian = HorizontalAlignment.Center;
                }

                // Width is rounded to whole units. Math.Round rounds halves to even, so 20.5 gives
                // 20 and 21.5 gives 22.
                row.AddBoldCell(column.DisplayName, (int)Math.Round(column.Width), horizontalAlian);
            }

            row.WriteData();
        }

        /// <summary>
        /// Writes one row per entity, in collection order. Cancellation is checked before each
        /// entity and before each column. When a cancel is seen, Canceled is set and the method
        /// returns without writing the current row, and the earlier rows stay written.
        /// </summary>
        protected virtual void WriteData(IReadOnlyCollection<Entity> entities, WorkSheet worksheet, IWorkClient client)
        {
            foreach (var entity in entities)
            {
                if(client.IsCanceled)
                {
                    Canceled = true;
                    return;
                }

                var progressMessage = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Export__0_;

                // In the status text, quotations are named by FullDisplayName and other entities
                // by Name.
                if(entity is Quotation)
                {
                    client.StatusText = (UiString)string.Format(progressMessage, (entity as Quotation).FullDisplayName);
                }
                else
                {
                    client.StatusText = (UiString)string.Format(progressMessage, entity.Name);
                }

                var row = CurrentWorkSheet.NewRow();

                foreach(var column in Columns)
                {
                    if (client.IsCanceled)
                    {
                        Canceled = true;
                        return;
                    }

                    var colorFunction = column.GetColorFunction;
                    if(colorFunction != null)
                    {
                        var drawColor = colorFunction(entity);
                        var text = " ● ".NlsNeutral();
                        var color = Color.FromArgb(drawColor.A, drawColor.R, drawColor.G, drawColor.B);
                        // On System.Drawing.Color, == also compares the named state. So only the
                        // named Transparent color shows the hollow black circle, and any other
                        // color, zero alpha included, gets a filled circle in that color.
                        if(drawColor == System.Drawing.Color.Transparent)
                        {
                            color = System.Windows.Media.Colors.Black;
                            text = " ○ ".NlsNeutral();
                        }

                        var cell = row.NewCell();
                        var fragment = new TextFragment(text);
                        fragment.ForegroundColor = color;
                        cell.SetFragments(new List<TextFragment> { fragment });
                        cell.HorizontalAlignment = RENVETIX.ElsaTia.Common.ExcelExport.HorizontalAlignment.Center;
                        cell.VerticalAlignment = VerticalAlignment.Center;
                        cell.WriteData();
                    }

                    // Value cells written here are always black.
                    WriteCellData(entity, row, column, Colors.Black);
                }

                row.WriteData();
            }
        }

        /// <summary>
        /// Must run before any writing. It also replaces the file name given to the constructor.
        /// </summary>
        protected void CreateWorkBook(String excelFile)
        {
            ExcelFileName = excelFile;
            WorkBook = new WorkBook();
        }

        /// <summary>
        /// The workbook XML is written first because conversion reads that file. The export result
        /// is discarded here.
        /// </summary>
        protected void SaveWorkBook()
        {
            WorkBook.WriteData();
            ConvertToExcel(WorkBook.XMLFile);
        }

        /// <summary>
        /// Returns the exporter's result, wrapped. If exporting throws, the exception reaches the
        /// caller, but the finally block still deletes the XML file.
        /// </summary>
        protected ManagerExportResult? ConvertToExcel(String xmlPath)
        {
            ManagerExportResult? result = null;

            try
            {
                var exporter = new AsposeExcelExporter(xmlPath, ExcelFileName, AsposeExtensions.SpreadSheetFormats.XLSX);
                exporter.Export();
                result = new ManagerExportResult(exporter.Result);
            }
            finally
            {
                DeleteTempFile(xmlPath);
            }

            return result;
        }

        private void DeleteTempFile(string filename)
        {
            // Makes four delete passes. After a failed pass it forces a garbage collection and
            // waits for finalizers, which can release file handles still held, then sleeps 0, 5,
            // 50 or 500 ms for that pass. Math.Min keeps the index inside the array.
            var msgDelayArray = new int[] { 0, 5, 50, 500 };
            for (var count = 0; count < 4; count++)
            {
                try
                {
                    System.IO.File.Delete(filename);
                }
                catch (Exception)
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(msgDelayArray[Math.Min(count, msgDelayArray.Length - 1)]);
                }
            }
        }

        /// <summary>
        /// Chooses the cell type from definition.Format and unboxes the value from the data
        /// function to match. A value of another type, such as a long for Integer, throws
        /// InvalidCastException. Percent and unknown formats add no cell.
        /// </summary>
        protected void WriteCellData(Entity entity, Row row, ExcelExportColumnDefinition definition, Color textColor)
        {
            var value = string.Empty;
            var targetColumnWidth = (int)Math.Round(definition.Width);
            var horizontalAlian = HorizontalAlignment.Left;

            if (definition.Orientation == HorizontalOrientation.Right)
            {
                horizontalAlian = HorizontalAlignment.Right;
            }
            else if(definition.Orientation == HorizontalOrientation.Center)
            {
                horizontalAlian = HorizontalAlignment.Center;
            }

            var dataFunction = definition.GetDataFunction;
            switch (definition.Format)
            {
                case DataFormat.Text:
                    value = (string)dataFunction(entity);
                    var textCell = row.NewCell(value);
                    textCell.HorizontalAlignment = horizontalAlian;
                    textCell.VerticalAlignment = VerticalAlignment.Center;
                    textCell.Width = targetColumnWidth;
                    textCell.ForegroundColor = textColor;

                    textCell.WriteData();
                    break;

                case DataFormat.BlockText:
                    value = (string)dataFunction(entity);
                    var blockTextCell = row.NewCell(value);
                    blockTextCell.HorizontalAlignment = horizontalAlian;
                    blockTextCell.VerticalAlignment = VerticalAlignment.Center;
                    // BlockText differs from Text only in turning on content wrapping.
                    blockTextCell.WrapContent = true;
                    blockTextCell.Width = targetColumnWidth;
                    blockTextCell.ForegroundColor = textColor;

                    blockTextCell.WriteData();
                    break;

                case DataFormat.Integer:
                    var intValue = (int)dataFunction(entity);
                    var integerCell = row.NewCell(intValue);
                    integerCell.HorizontalAlignment = horizontalAlian;
                    integerCell.VerticalAlignment = VerticalAlignment.Center;
                    integerCell.Width = targetColumnWidth;
                    integerCell.ForegroundColor = textColor;

                    integerCell.WriteData();
                    break;

                case DataFormat.DateTime:
                    var dateValue = (DateTime)dataFunction(entity);
                    var dateTimeCell = row.NewCell(dateValue);
                    dateTimeCell.HorizontalAlignment = horizontalAlian;
                    dateTimeCell.VerticalAlignment = VerticalAlignment.Center;
                    dateTimeCell.Width = targetColumnWidth;
                    dateTimeCell.ForegroundColor = textColor;

                    dateTimeCell.WriteData();
                    break;

                case DataFormat.Percent:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the same marker cell that WriteData writes inline: a filled circle in the
        /// entity's color, or a hollow black circle for Transparent, centered in both directions.
        /// </summary>
        protected void WriteColorCell(Row row, Entity entity, Func<Entity, System.Drawing.Color> colorFunction)
        {
            var drawColor = colorFunction(entity);
            var text = " ● ".NlsNeutral();
            var color = Color.FromArgb(drawColor.A, drawColor.R, drawColor.G, drawColor.B);
            if (drawColor == System.Drawing.Color.Transparent)
            {
                color = System.Windows.Media.Colors.Black;
                text = " ○ ".NlsNeutral();
            }

            var cell = row.NewCell();
            var fragment = new TextFragment(text);
            fragment.ForegroundColor = color;
            cell.SetFragments(new List<TextFragment> { fragment });
            cell.HorizontalAlignment = RENVETIX.ElsaTia.Common.ExcelExport.HorizontalAlignment.Center;
            cell.VerticalAlignment = VerticalAlignment.Center;
            cell.WriteData();
        }
    }
}
