/*
 * Reads a spreadsheet into a nested list of sheets, rows and cell strings through the Aspose.Cells
 * light-cells callbacks. Process opens the input with GetValidatedInputStream, which first
 * converts CSV and ODS files to an XLSX copy in a temp folder. It then hands the stream to a
 * Workbook whose loader calls StartSheet, StartRow, StartCell and ProcessCell, and these share
 * SheetNumber, RowNumber and ColumnNumber to place each value. After loading, empty rows are
 * dropped, and Value reads the result, returning an empty string for positions past the end. A
 * separate static class registers the Aspose license for the Words and Cells libraries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Cells;
using NLog;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Text {
    public static class AssemblyInitializer {
        private static readonly ILogger Log;

        /// <summary>
        /// Runs once, when the type is first used; if setting either license throws, the exception
        /// is logged as fatal and not rethrown.
        /// </summary>
        static AssemblyInitializer() {
            Log = LogManager.GetCurrentClassLogger();

            try {
                new Aspose.Words.License().SetLicense("Aspose.Total.lic");
                new Aspose.Cells.License().SetLicense("Aspose.Total.lic");

                Log.Info("Enabled Aspose License for " + typeof(AssemblyInitializer).Namespace + ".");
            } catch (Exception exception) {
                Log.Fatal($"Could not set Aspose license '{"Aspose.Total.lic"}', reason: {exception}");
            }
        }
    }

    /// <summary>
    /// Acts as its own light-cells handler, so one instance parses one file; calling Process again
    /// appends more sheets, because PlainTextContents is never cleared.
    /// </summary>
    public class SpreadsheetParser : LightCellsDataHandler {
        private static readonly ILogger Log = LogManager.GetCurrentClassLogger();
        private readonly string InputFileName;
        private readonly char CellSeparator;
        private readonly string WorkDir;

        /// <summary>
        /// Indexed as [sheet][row][column]; rows hold only the cells read, so their lengths can
        /// differ.
        /// </summary>
        public IList<IList<IList<string>>> PlainTextContents;
        private int SheetNumber;
        private int RowNumber;
        private int ColumnNumber;

        public SpreadsheetParser(string inputFileName, char cellSeparator = ';') {
            Contract.RequiresNotNull(inputFileName, nameof(inputFileName));

            this.InputFileName = inputFileName;
            this.CellSeparator = cellSeparator;
            // The work folder under the temp path is shared by all instances, so converted copies
            // of inputs with the same base name go to the same file.
            this.WorkDir = Path.Combine(Path.GetTempPath(), typeof(SpreadsheetParser).Name);
            if (!Directory.Exists(this.WorkDir)) {
                Directory.CreateDirectory(this.WorkDir);
            }

            this.PlainTextContents = new List<IList<IList<string>>>();
        }

        /// <summary>
        /// Only upper bounds are checked; asking for column 5 of a 2-cell row returns an empty
        /// string instead of throwing.
        /// </summary>
        public string Value(int sheetNumber, int rowNumber, int columnNumber) {
            if (sheetNumber < this.PlainTextContents.Count
                && rowNumber < this.PlainTextContents[sheetNumber].Count
                && columnNumber < this.PlainTextContents[sheetNumber][rowNumber].Count) {
                return this.PlainTextContents[sheetNumber][rowNumber][columnNumber];
            } else {
                return string.Empty;
            }
        }

        public void Process() {
            using (Stream inputStream = this.GetValidatedInputStream()) {
                try {
                    var loadOptions = new LoadOptions {LightCellsDataHandler = this};
                    // The workbook object is discarded because all data arrives through this
                    // instance's callbacks while the constructor reads the stream; on a
                    // CellsException the rows collected so far are kept.
                    new Workbook(inputStream, loadOptions);
                } catch (CellsException exception) {
                    Log.Fatal($"Could not parse: {exception}");
                }
            }

            // Runs after the stream is closed, even after a parse failure.
            this.RemoveEmptyRows();
        }

        private void RemoveEmptyRows() {
            foreach (IList<IList<string>> sheet in this.PlainTextContents) {
                // A row counts as empty when every cell is null or empty, including a row with no
                // cells; empty rows anywhere in the sheet are removed, not just trailing ones.
                // Enumerable.Reverse buffers the rows first, so removing from the sheet inside the
                // loop does not disturb the iteration.
                foreach (IList<string> row in sheet.Reverse().Select(row => new {row, emptyRow = row.All(string.IsNullOrEmpty)}).Where(@t => @t.emptyRow).Select(@t => @t.row)) {
                    sheet.Remove(row);
                }
            }
        }

        private Stream GetValidatedInputStream() {
            string inputFileName = this.InputFileName;
            // Lower-casing makes .CSV and .Csv count as CSV; any other extension leaves
            // loadOptions null and the file is opened as it is.
            string inputFileNameExtension = Path.GetExtension(inputFileName)?.ToLower();

            LoadOptions loadOptions = null;
            switch (inputFileNameExtension) {
                case ".csv":
                    // CSV cells are split on the configured separator (';' by default) and decoded
                    // with Encoding.Default.
                    loadOptions = new TxtLoadOptions(LoadFormat.Csv) {Separator = this.CellSeparator, Encoding = Encoding.Default};
                    break;

                case ".ods":
                    loadOptions = new LoadOptions();
                    break;
            }

            if (loadOptions != null) {
                string conversionFilename = Path.Combine(this.WorkDir, Path.GetFileNameWithoutExtension(inputFileName) + ".xlsx");
                var convertWorkbook = new Workbook(inputFileName, loadOptions);
                // Tracked revisions are accepted so the converted copy holds their final values.
                convertWorkbook.AcceptAllRevisions();
                convertWorkbook.Save(conversionFilename, SaveFormat.Xlsx);
                inputFileName = conversionFilename;
            }

            // The caller owns the returned stream; Process disposes it through its using block.
            return new FileStream(inputFileName, FileMode.Open);
        }

        public bool StartSheet(Worksheet sheet) {
            // The new sheet's index is remembered for the row and cell callbacks that follow.
            this.SheetNumber = this.PlainTextContents.Count;
            this.PlainTextContents.Add(new List<IList<string>>());
            return true;
        }

        public bool StartRow(int rowIndex) {
            // RowNumber is the position in the collected list, not rowIndex, so if rowIndex 2 is
            // followed by rowIndex 10 they become consecutive entries.
            this.RowNumber = this.PlainTextContents[this.SheetNumber].Count;
            this.PlainTextContents[this.SheetNumber].Add(new List<string>());
            return true;
        }

        public bool ProcessRow(Aspose.Cells.Row row) {
            // Every callback returns true, so this handler asks to skip no sheet, row or cell.
            return true;
        }

        public bool StartCell(int columnIndex) {
            this.ColumnNumber = columnIndex;
            return true;
        }

        /// <summary>
        /// Dates use the invariant culture format (month/day/year with a 24-hour time), numbers
        /// keep cell.StringValue, strings are trimmed, and any other value type, such as a boolean,
        /// becomes an empty string.
        /// </summary>
        public bool ProcessCell(Cell cell) {
            string contents = string.Empty;
            switch (cell.Type) {
                case CellValueType.IsDateTime:
                    contents = cell.DateTimeValue.ToString(CultureInfo.InvariantCulture);
                    break;

                case CellValueType.IsNumeric:
                    contents = cell.StringValue;
                    break;

                case CellValueType.IsString:
                    contents = cell.StringValue.Trim();
                    break;
            }

            IList<string> rowList = this.PlainTextContents[this.SheetNumber][this.RowNumber];
            // Pads with empty strings up to the column index so each value sits at its column:
            // cells read at columns 0 and 3 give [a, "", "", d].
            while (rowList.Count < this.ColumnNumber) {
                rowList.Add(string.Empty);
            }

            rowList.Add(contents);
            return true;
        }
    }
}
