/*
 * Reads a spreadsheet file into the nested Cells list of sheets, rows and cells, each cell holding
 * trimmed text and its value type. Process opens the input, first converting CSV (with a guessed
 * encoding) or ODS to a temporary XLSX. It then builds a Workbook with this object as the
 * LightCellsDataHandler, so the loader calls StartSheet, StartRow, StartCell and ProcessCell while
 * reading. Those callbacks append into Cells through the shared SheetIndex, RowIndex and
 * ColumnIndex fields. Afterwards empty rows are dropped and short rows padded so each sheet is
 * rectangular.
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
using Ude;

namespace RENVETIX.ElsaTia.BusinessFramework.Text
{
    /// <summary>
    /// An immutable text and type pair; the defaults, empty text with IsNull, are what gaps and
    /// padding use.
    /// </summary>
    public class SpreadsheetCell
    {
        public string Text { get; }
        public CellValueType Type { get; }

        public SpreadsheetCell(string text = "", CellValueType type = CellValueType.IsNull)
        {
            Text = text;
            Type = type;
        }
    }

    public class SpreadsheetParser : LightCellsDataHandler
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        private readonly string InputFileName;
        private readonly string WorkDir;

        private readonly char CsvSeparator;
        public const char CsvSeparatorComma = ',';
        public const char CsvSeparatorSemicolon = ';';
        public const char CsvSeparatorDefault = CsvSeparatorSemicolon;

        /// <summary>
        /// Indexed as Cells[sheet][row][column]; it is never cleared, so calling Process twice
        /// appends the sheets a second time.
        /// </summary>
        public readonly IList<IList<IList<SpreadsheetCell>>> Cells;

        public SpreadsheetParser(string inputFileName, char csvSeparator = CsvSeparatorDefault)
        {
            Contract.RequiresNotNull(inputFileName, nameof(inputFileName));

            InputFileName = inputFileName;
            CsvSeparator = csvSeparator;

            // Converted files share this one temporary folder and are named only from the input's
            // base name, so inputs with equal base names map to the same target.
            WorkDir = Path.Combine(Path.GetTempPath(), "SpreadsheetParser");
            if (!Directory.Exists(WorkDir))
            {
                Directory.CreateDirectory(WorkDir);
            }

            Cells = new List<IList<IList<SpreadsheetCell>>>();
        }

        public void Process(bool loadFirstSheetOnly = false)
        {
            try
            {
                Stream stream;
                try
                {
                    stream = GetValidatedInputStream();
                }
                catch (IOException ioException)
                {
                    // Returning here skips the row cleanup below, leaving Cells as it was.
                    Log.Fatal("Error when reading the stream: {IOException}", ioException);
                    return;
                }

                var loadOptions = new LoadOptions
                {
                    LightCellsDataHandler = this
                };
                if (loadFirstSheetOnly)
                {
                    loadOptions.LoadFilter = new FirstSheetLoadFilter();
                }

                using (stream)
                {
                    // The workbook itself is discarded; its data arrives only through the
                    // callbacks below, during this constructor call.
                    _ = new Workbook(stream, loadOptions);
                }
            }
            catch (CellsException cellsException)
            {
                // A parse error is logged, and cleanup still runs on whatever sheets and rows the
                // callbacks had already collected.
                Log.Fatal("Could not parse: {CellsException}", cellsException);
            }

            RemoveEmptyRows();
            PadShortRows();
        }

        /// <summary>
        /// Returns a read stream for the file to parse. A ".csv" is loaded with the configured
        /// separator and a detected encoding, and a ".ods" with default options; both are saved as
        /// XLSX, e.g. "data.csv" becomes "data.xlsx" in WorkDir, and that copy is opened instead.
        /// Any other extension, or none, opens the input directly.
        /// </summary>
        private Stream GetValidatedInputStream()
        {
            string currentFile = InputFileName;
            string extension = Path.GetExtension(currentFile)?.ToLower();

            LoadOptions options = null;
            switch (extension)
            {
                case ".csv":
                    Encoding encoding = GetEncoding(currentFile);
                    options = new TxtLoadOptions(LoadFormat.Csv)
                    {
                        Separator = CsvSeparator,
                        Encoding = encoding
                    };
                    break;
                case ".ods":
                    options = new LoadOptions();
                    break;
            }
            // Else default load options are used

            if (options != null)
            {
                string targetFile = Path.Combine(WorkDir, Path.GetFileNameWithoutExtension(currentFile) + ".xlsx");
                var workbook = new Workbook(currentFile, options);
                // Revisions are accepted so the saved copy holds the final cell values.
                workbook.AcceptAllRevisions();
                workbook.Save(targetFile, SaveFormat.Xlsx);
                currentFile = targetFile;
            }

            // FileShare.ReadWrite lets the file be opened while another process holds it for
            // writing.
            return new FileStream(currentFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        /// <summary>
        /// Feeds the whole file to Ude's detector and maps the charset name it reports to a .NET
        /// Encoding.
        /// </summary>
        private static Encoding GetEncoding(string filePath)
        {
            using var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            var charsetDetector = new CharsetDetector();
            charsetDetector.Feed(fileStream);
            charsetDetector.DataEnd();
            Log.Info("Detected charset {DetectorCharset} with confidence {DetectorConfidence}", charsetDetector.Charset,
                charsetDetector.Confidence);
            // With no result or a confidence below 0.1, the guess is ignored and Encoding.Default
            // is used.
            if (charsetDetector.Charset == null || charsetDetector.Confidence < 0.1)
            {
                return Encoding.Default;
            }

            switch (charsetDetector.Charset)
            {
                case "ASCII":
                    return Encoding.ASCII;
                case "UTF-8":
                    return Encoding.UTF8;
                case "UTF-16LE":
                    return Encoding.Unicode;
                case "UTF-16BE":
                    return Encoding.BigEndianUnicode;
                case "UTF-32LE":
                    return Encoding.UTF32;
                case "UTF-32BE":
                    return Encoding.GetEncoding("utf-32BE");
                case "windows-1251":
                    return Encoding.GetEncoding("windows-1251");
                case "windows-1252":
                    return Encoding.GetEncoding("Windows-1252");
                case "windows-1253":
                    return Encoding.GetEncoding("windows-1253");
                case "windows-1255":
                    return Encoding.GetEncoding("windows-1255");
                case "Big5":
                    return Encoding.GetEncoding("big5");
                case "EUC-KR":
                    return Encoding.GetEncoding("euc-kr");
                case "EUC-JP":
                    return Encoding.GetEncoding("euc-jp");
                case "gb18030":
                    return Encoding.GetEncoding("GB18030");
                case "ISO-2022-JP":
                    return Encoding.GetEncoding("iso-2022-jp");
                case "ISO-2022-KR":
                    return Encoding.GetEncoding("iso-2022-kr");
                case "HZ-GB-2312":
                    return Encoding.GetEncoding("gb2312");
                case "Shift-JIS":
                    return Encoding.GetEncoding("shift_jis");
                case "x-mac-cyrillic":
                    return Encoding.GetEncoding("x-mac-cyrillic");
                case "KOI8-R":
                    return Encoding.GetEncoding("koi8-r");
                case "IBM855":
                    return Encoding.GetEncoding("IBM855");
                case "IBM866":
                    return Encoding.GetEncoding("cp866");
                case "ISO-8859-5":
                    return Encoding.GetEncoding("iso-8859-5");
                case "ISO-8859-7":
                    return Encoding.GetEncoding("iso-8859-7");
                case "ISO-8859-8":
                    return Encoding.GetEncoding("iso-8859-8");
                // Charset names not listed above also fall back to Encoding.Default.
                default:
                    return Encoding.Default;
            }
        }

        /// <summary>
        /// Restricts loading to the sheet at index 0.
        /// </summary>
        private class FirstSheetLoadFilter : LoadFilter
        {
            public override int[] SheetsInLoadingOrder
            {
                get
                {
                    return new int[1] { 0 };
                }
            }
        }

        /// <summary>
        /// Removes every row whose cells all have null or empty text, wherever it sits in the
        /// sheet; a row with no cells counts as empty.
        /// </summary>
        private void RemoveEmptyRows()
        {
            foreach (var sheet in Cells)
            {
                // Rows are removed by reference, and each row is its own list, so only that exact
                // row goes.
                var rowsToDelete = sheet.Reverse()
                    .Select(row => new {row, emptyRow = row.All(cell => string.IsNullOrEmpty(cell.Text))})
                    .Where(i => i.emptyRow)
                    .Select(i => i.row);
                foreach (var row in rowsToDelete)
                {
                    sheet.Remove(row);
                }
            }
        }

        /// <summary>
        /// Appends default empty cells so each row matches the sheet's longest row, e.g. rows of 3,
        /// 5 and 2 cells all end with 5.
        /// </summary>
        private void PadShortRows()
        {
            foreach (var sheet in Cells)
            {
                // Prepend(0) keeps Max defined for a sheet with no rows.
                int maxLength = sheet.Select(row => row.Count).Prepend(0).Max();

                foreach (var row in sheet)
                {
                    int n = maxLength - row.Count;
                    for (int m = 0; m < n; ++m)
                    {
                        row.Add(new SpreadsheetCell());
                    }
                }
            }
        }

        #region Aspose Callbacks

        /// <summary>
        /// Cursor shared by the callbacks: which sheet and row of Cells the next cell goes into,
        /// and the column the loader reported for it.
        /// </summary>
        int SheetIndex;
        int RowIndex;
        int ColumnIndex;

        /// <summary>
        /// Each sheet the loader starts gets a new list at the end of Cells; returning true lets
        /// the loader read it.
        /// </summary>
        public bool StartSheet(Worksheet sheet)
        {
            SheetIndex = Cells.Count;
            Cells.Add(new List<IList<SpreadsheetCell>>());
            return true;
        }

        /// <summary>
        /// The loader's rowIndex is not used: RowIndex is the position of the row just added, so
        /// row numbers count only the rows the loader started.
        /// </summary>
        public bool StartRow(int rowIndex)
        {
            RowIndex = Cells[SheetIndex].Count;
            Cells[SheetIndex].Add(new List<SpreadsheetCell>());
            return true;
        }

        public bool ProcessRow(Row row)
        {
            return true;
        }

        /// <summary>
        /// Only stored here; ProcessCell uses it to fill column gaps.
        /// </summary>
        public bool StartCell(int columnIndex)
        {
            ColumnIndex = columnIndex;
            return true;
        }

        /// <summary>
        /// Date values are written in invariant culture, numeric and string values are trimmed, and
        /// whitespace-only strings become IsNull. Other types keep their type with empty text.
        /// </summary>
        public bool ProcessCell(Cell cell)
        {
            string text = string.Empty;
            CellValueType type = cell.Type;
            switch (type)
            {
                case CellValueType.IsDateTime:
                    text = cell.DateTimeValue.ToString(CultureInfo.InvariantCulture);
                    break;
                case CellValueType.IsNumeric:
                    text = cell.StringValue.Trim();
                    break;
                case CellValueType.IsString:
                    text = cell.StringValue.Trim();
                    if (string.IsNullOrEmpty(text))
                    {
                        type = CellValueType.IsNull;
                    }
                    break;
            }

            var row = Cells[SheetIndex][RowIndex];
            // Fills skipped columns with empty cells so the new cell lands at ColumnIndex, e.g.
            // cells at columns 0 and 3 give [A, "", "", D].
            while(row.Count < ColumnIndex)
            {
                row.Add(new SpreadsheetCell("", CellValueType.IsNull));
            }
            row.Add(new SpreadsheetCell(text, type));

            return true;
        }

        #endregion
    }
}
