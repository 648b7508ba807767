/*
 * Reads an XML description of a workbook node by node with XmlReader, builds an Aspose.Cells
 * workbook from it and saves it as xlsx, xls, csv or ods. ExportExcel makes one forward-only pass.
 * Workbook, sheet, row and col elements move a ParserStates value and the current sheet, row and
 * column indices. Formatting elements nested in a col edit a FontStyle, which StoreStyle and the
 * formatting end tags turn into character ranges. A col's text is gathered in a StringBuilder and
 * written to the cell at the col end tag, stored according to the cell style's number format. The
 * usedFontStyles and cellStyles fields are rebuilt at the start of each export and shared across
 * its cells, so one instance runs one export at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;

using Aspose.Cells;
using System.Text;
using System.Globalization;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    /// <summary>
    /// RENVETIXExcelWriter contains method ExportExcel which takes an xml file and exports a readable spreadsheet file.
    /// </summary>
    public class RENVETIXExcelWriter : RENVETIXWriter
    {
        #region static Attributes and Methods
        /// <summary>
        /// Returns the maximum number of characters a cell can hold in the given format.
        /// </summary>
        public static int MaximumCellLength(SpreadSheetFormats format)
        {
            // Only OPENOFFICE gets 65535. Every other format, CSV included, gets 32767, so
            // MaximumCellLength(SpreadSheetFormats.EXCELXML) returns 32767.
            if (format != SpreadSheetFormats.OPENOFFICE)
                return 32767;
            else
                return 65535;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Create RENVETIXExcelWriter Instance with RENVETIXCallback
        /// </summary>
        /// <param name="callback">RENVETIXCallback</param>
        public RENVETIXExcelWriter(IConverterCallback callback) : base(callback)
        {
        }
        #endregion

        #region helper classes

        /// <summary>
        /// Mutable snapshot of the font used for a run of cell text. Unset values are marked by
        /// convention: a null name and a size of -1 mean the cell keeps its own name and size when
        /// the range is applied, and textColorIsSet says whether textColor is written at all.
        /// </summary>
        private class FontStyle
        {
            public bool isBold;
            public bool isItalic;
            /// <summary>
            /// The Font constructor copies the cell's color here without setting textColorIsSet, so
            /// an inherited color is carried along but never written back as a range color.
            /// </summary>
            public Nullable<Color> textColor;
            public bool textColorIsSet;
            public String name;
            public int size;
            /// <summary>
            /// A null value means the range leaves the cell's underline or strike untouched. The
            /// range-applying code checks for null before writing either.
            /// </summary>
            public Nullable<FontUnderlineType> underlineType;
            public Nullable<TextStrikeType> strikeType;

            public FontStyle()
            {
                this.isBold = false;
                this.isItalic = false;
                this.textColorIsSet = false;
                this.name = null;
                this.size = -1;
                this.underlineType = FontUnderlineType.None;
                this.strikeType = TextStrikeType.None;
            }

            /// <summary>
            /// Each field is a value type, a nullable or an immutable string, so copyFromFontStyle
            /// gives an independent snapshot that later edits to the source cannot reach.
            /// </summary>
            public FontStyle(FontStyle fontStyle)
            {
                this.copyFromFontStyle(fontStyle);
            }

            /// <summary>
            /// Seeds the active font from the cell style's font when the first formatting element
            /// inside a col appears, so a run starts with the cell's bold, italic, name, size,
            /// underline and strike. textColorIsSet keeps its default of false here.
            /// </summary>
            public FontStyle(Aspose.Cells.Font font)
            {
                this.isBold = font.IsBold;
                this.isItalic = font.IsItalic;
                this.textColor = font.Color;
                this.name = font.Name;
                this.size = font.Size;
                this.underlineType = font.Underline;
                this.strikeType = font.StrikeType;
            }

            public void copyFromFontStyle(FontStyle fontStyle)
            {
                this.isBold = fontStyle.isBold;
                this.isItalic = fontStyle.isItalic;
                this.textColor = fontStyle.textColor;
                this.textColorIsSet = fontStyle.textColorIsSet;
                this.name = fontStyle.name;
                this.size = fontStyle.size;
                this.underlineType = fontStyle.underlineType;
                this.strikeType = fontStyle.strikeType;
            }
        }

        /// <summary>
        /// One formatted run of a cell's text: Length characters from StartIndex, drawn with
        /// FontStyle. The constructor copies the style because the caller keeps changing the active
        /// FontStyle after recording, and a shared reference would change every earlier range along
        /// with it.
        /// </summary>
        private struct FontStyleRange
        {
            public FontStyle FontStyle;
            public int StartIndex;
            public int Length;

            public FontStyleRange(FontStyle fontStyle, int startIndex, int length)
            {
                this.FontStyle = new FontStyle(fontStyle);
                this.StartIndex = startIndex;
                this.Length = length;
            }
        }
        #endregion

        #region Attributes
        /// <summary>
        /// Trace output is guarded by IsTraceEnabled throughout, so the string concatenation
        /// happens only when tracing is on.
        /// </summary>
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Fonts in force outside the formatting element now open. StoreStyle pushes a copy before
        /// a nested element changes the active font. Each formatting end tag and each col end tag
        /// pops one to restore it, or falls back to the cell style's font when the stack is empty.
        /// </summary>
        private Stack<FontStyle> usedFontStyles;

        /// <summary>
        /// Ranges collected for the col being read. They are applied to the cell in the text branch
        /// at the col end tag and cleared after every col end, whichever branch ran.
        /// </summary>
        private List<FontStyleRange> cellStyles;

        /// <summary>
        /// Index of the worksheet being filled. It is -1 before the first sheet element, and that
        /// value is what lets the CSV path accept exactly one sheet.
        /// </summary>
        private int WorksheetIndex;

        /// <summary>
        /// ProcessSheetname cuts longer sheet names to this length, which is the 31-character limit
        /// Excel places on sheet names.
        /// </summary>
        private const int MaxCharactersSheetName = 31;

        /// <summary>
        /// These cell length limits are named in the truncation warnings sent at the col end tag.
        /// </summary>
        private const int ExcelCellLimit = 32767;

        private const int OpenOfficeCellLimit = 65535;

        /// <summary>
        /// Names already given to sheets in this export. ProcessSheetname checks against it to
        /// avoid duplicates and adds each name it returns.
        /// </summary>
        private List<String> SheetNames;

        #endregion

        #region process methods

        /// <summary>
        /// Convert an Excel XML file to a file on the disk.
        /// </summary>
        /// <param name="infile">the input file string</param>
        /// <param name="outfile">the output path string</param>
        /// <param name="format">SpreadSheetFormats Enum</param>
        /// <param name="delimiter">Spreadsheetformats = CSV this is the delimiter for spreadsheet fields</param>
        public void ExportExcel(string infile, string outfile, SpreadSheetFormats format = SpreadSheetFormats.EXCELXML, char delimiter = ';')
        {
            // Runs the whole conversion in one pass, and no error escapes it. XML errors, save
            // errors and any other exception are logged and passed to the callback receiver when
            // one is set. The callback gets Done(1) for each start element and once after parsing,
            // then URL and Status(0) after saving. It gets Status(1) instead when
            // TellAmountOfNodes returns false.
            if (Log.IsTraceEnabled)
                Log.Trace("input:" + infile);

            if (Log.IsTraceEnabled)
                Log.Trace("output:" + outfile);

            // The workbook always starts as xlsx. The format argument picks the save options at
            // the end. For CSV it also limits parsing to the first sheet, turns off freezing and
            // ignores the workbook element.
            Workbook oWorkbook = new Workbook();
            oWorkbook.FileFormat = FileFormatType.Excel2007Xlsx;
            if (format != SpreadSheetFormats.EXCEL)
            {
                // Turns off Aspose's Excel restriction checks for every format except EXCEL, so
                // cell contents are not held to Excel's limits while the workbook is built.
                oWorkbook.Settings.CheckExcelRestriction = false;//bypass excel restriction in aspose
            }

            // Reset here because the same instance may export several files. SheetNames starts
            // empty so that names from an earlier export are not treated as duplicates.
            WorksheetIndex = -1;
            SheetNames = new List<string>();
            Cells currentWorksheetCells = null;//inicialize current worksheet
            // rowIndex starts at -1, and each row sets colIndex to -1, so after their increments
            // the first row and the first col both land on index 0. freezeRow and freezeCol stay
            // -1 until a freeze attribute asks for a pane. xSpan and ySpan default to 1, which
            // means no merge.
            int rowIndex = -1; //inicialize current row
            int freezeRow = -1;
            int freezeCol = -1;
            int colIndex = 0;//inicialize current column
            // colCount is the widest column count seen in the current sheet. Col elements and
            // horizontal spans raise it, and it resets only when a new sheet starts.
            int colCount = 0;//colcount for current row while creating xlsx
            int xSpan = 1;//
            int ySpan = 1;
            ElraVanExcelHelper excelHelper = new ElraVanExcelHelper();
            // The current col's text accumulates here. currentIndexInCurrentColumString and
            // currentColStringLength mark the run now formatted by activeSheetStoredFont, which
            // stays null until a formatting element appears inside the col.
            StringBuilder currentColumString = new StringBuilder();
            FontStyle activeSheetStoredFont = null;
            int currentIndexInCurrentColumString = 0;
            int currentColStringLength = 0;
            // activeIndex holds the workbook's activeSheet attribute until the workbook end tag,
            // where it becomes the active sheet. It stays 0 when the attribute is missing or not
            // an integer.
            int activeIndex = 0;
            this.usedFontStyles = new Stack<FontStyle>();
            this.cellStyles = new List<FontStyleRange>();
            Style currentCellStyle = excelHelper.CreateStyle();
            // Transparent means no fill was given. It is reset after each cell.
            Color backgroundColor = Color.Transparent;  // background color read from the input
            // Autofit bookkeeping as (sheet, index) pairs: the columns seen, the rows seen, and
            // the columns given an explicit width. All autofitting waits until parsing is done.
            List<Tuple<int, int>> columnsAutoFit = new List<Tuple<int, int>>();
            List<Tuple<int, int>> rowsAutoFit = new List<Tuple<int, int>>();
            List<Tuple<int, int>> sheetColumnSetAutofit = new List<Tuple<int, int>>();
            // The state decides how text nodes are read. Text becomes cell content only in the COL
            // state, and FINISHIT stops the read loop.
            ParserStates state = ParserStates.NOTHING;

            FileStream fs = null;
            string name;
            XmlNodeType nType;
            string attrResult;
            try
            {
                // The stream is opened and passed by reference to TellAmountOfNodes from the base
                // class. Only when that returns true is the stream wrapped in an XmlReader and
                // parsed.
                fs = new FileStream(infile, FileMode.Open);
                if (this.TellAmountOfNodes(ref fs))
                {
                    using (XmlReader reader = XmlReader.Create(fs))
                    {
                        try
                        {
                            // Forward-only loop over all nodes. Element names are lower-cased, so
                            // element matching ignores case, but the attribute names passed to
                            // GetAttribute are still matched case-sensitively.
                            while ((state != ParserStates.FINISHIT) && reader.Read())
                            {
                                name = reader.Name.ToLower();
                                nType = reader.NodeType;
                                switch (nType)
                                {
                                    case XmlNodeType.Element:
                                        #region starts
                                        if (Log.IsTraceEnabled)
                                            Log.Trace("name:" + reader.Name);
                                        // For every format except CSV, the workbook element only
                                        // supplies the active sheet index. CSV output ignores it.
                                        if ((format != SpreadSheetFormats.CSV) && (name == "workbook"))
                                        {
                                            #region new worksheet
                                            if (reader.HasAttributes == true)
                                            {
                                                attrResult = reader.GetAttribute("activeSheet");
                                                if (attrResult != null && attrResult.Length > 0)
                                                {
                                                    try
                                                    {
                                                        // Convert.ToInt32 turns "2" into 2. A value such as
                                                        // "two" throws FormatException, which is logged and
                                                        // leaves activeIndex at 0. A number too large for an
                                                        // int throws OverflowException, which this catch
                                                        // does not take, so the export ends in the outer
                                                        // catch.
                                                        activeIndex = Convert.ToInt32(attrResult);
                                                    }
                                                    catch (System.FormatException ex)
                                                    {
                                                        Log.Error("exceptionInfo: wrong number format, expected Integer, got :" + attrResult);
                                                        Log.Error("exception message " + ex.Message);
                                                    }//catch exception
                                                }//check if attribtue was not null

                                            }//end if attributes
                                            #endregion
                                        }//end workbook
                                        else
                                        {
                                            //for csv only the first sheet is read
                                            if ((WorksheetIndex <= -1 || format != SpreadSheetFormats.CSV) && name == "sheet")
                                            {
                                                #region get Worksheet
                                                // A sheet element is accepted for every format
                                                // except CSV. For CSV only the first one counts,
                                                // because after it WorksheetIndex is no longer -1. A
                                                // new Aspose workbook already holds one sheet: at
                                                // index 0 the test 1 > 1 fails and that sheet is
                                                // reused, while at index 1 the test 2 > 1 adds a
                                                // sheet.
                                                WorksheetIndex++;
                                                if (WorksheetIndex + 1 > oWorkbook.Worksheets.Count)
                                                {
                                                    oWorkbook.Worksheets.Add();
                                                }
                                                if (reader.HasAttributes == true)
                                                {
                                                    attrResult = reader.GetAttribute("name");
                                                    if (attrResult != null)
                                                    {
                                                        if (attrResult != string.Empty)
                                                        {
                                                            // Only non-empty names are applied. ProcessSheetname
                                                            // may shorten the name or change its end to keep it
                                                            // unique before it is set.
                                                            ProcessSheetname(ref attrResult);
                                                            oWorkbook.Worksheets[WorksheetIndex].Name = attrResult;
                                                        }
                                                    }
                                                }
                                                // Called while the sheet is still empty. The real
                                                // column fitting happens after parsing.
                                                oWorkbook.Worksheets[WorksheetIndex].AutoFitColumns();
                                                // Entering SHEET resets the grid position, so the
                                                // next row element moves rowIndex to 0 and its first
                                                // col lands on column 0.
                                                state = ParserStates.SHEET;
                                                currentWorksheetCells = oWorkbook.Worksheets[WorksheetIndex].Cells;
                                                rowIndex = -1;
                                                colIndex = 0;
                                                colCount = 0;
                                                xSpan = 1;
                                                ySpan = 1;
                                                #endregion
                                            }
                                            else if ((int)state > 0)
                                            {
                                                switch (name.ToLower())
                                                {
                                                    case "row":
                                                        #region row
                                                        // Each row element advances one row, and colIndex
                                                        // goes to -1 so its first col lands on column 0.
                                                        // InsertRow adds a row only when rowIndex is past
                                                        // the last used row. Otherwise the row already
                                                        // exists, for example one inserted earlier by a
                                                        // vertical span.
                                                        state = ParserStates.ROW;
                                                        colIndex = -1;
                                                        ++rowIndex;
                                                        if (currentWorksheetCells != null && currentWorksheetCells.MaxRow < rowIndex)
                                                        {
                                                            currentWorksheetCells.InsertRow(rowIndex);
                                                        }
                                                        // Resets the first colCount cells of the new row to
                                                        // the workbook's default style. With colCount 3 that
                                                        // is columns 0, 1 and 2, the width reached by
                                                        // earlier rows of this sheet.
                                                        int i = 0;//could be colSpan missing, safty measurement
                                                        while (i < colCount)
                                                        {
                                                            currentWorksheetCells?[rowIndex, i].SetStyle(oWorkbook.DefaultStyle);
                                                            i++;
                                                        }
                                                        #region spreadSheeta
                                                        if (reader.HasAttributes == true)
                                                        {
                                                            attrResult = reader.GetAttribute("freeze");
                                                            if (attrResult != null)
                                                            {
                                                                // The freeze only takes the exact string "true" and
                                                                // is ignored for CSV. A later frozen row replaces an
                                                                // earlier one, since freezeRow simply takes the
                                                                // latest rowIndex.
                                                                if (attrResult.Equals("true") && format != SpreadSheetFormats.CSV)
                                                                    freezeRow = rowIndex;
                                                            }
                                                        }
                                                        // Every row is queued for AutoFitRow after parsing.
                                                        // The pairs never repeat, because rowIndex only
                                                        // grows within a sheet and each pair carries the
                                                        // sheet index.
                                                        rowsAutoFit.Add(Tuple.Create(WorksheetIndex, rowIndex));
                                                        #endregion
                                                        #endregion
                                                        break;
                                                    case "col":
                                                        #region col
                                                        // Each col starts from a fresh helper style, so
                                                        // formatting never carries over from the previous
                                                        // cell.
                                                        currentCellStyle = excelHelper.CreateStyle();
                                                        state = ParserStates.COL;
                                                        colIndex += 1;
                                                        // Adds one column to the sheet when this col reaches
                                                        // past colCount. In the first row colCount is 0, so
                                                        // col 0 gives 0 + 1 > 0: column 0 is inserted and
                                                        // colCount becomes 1. In a later row, col 0 finds
                                                        // colCount already at 1 and inserts nothing.
                                                        if (colIndex + 1 > colCount)
                                                        {
                                                            if (currentWorksheetCells != null)
                                                                currentWorksheetCells.InsertColumn(colCount);
                                                            colCount++;
                                                        }
                                                        // The one-argument SetBaseStyle call prepares the
                                                        // cell before any attribute is read. The call that
                                                        // passes currentCellStyle and backgroundColor comes
                                                        // at the col end tag, or at once for an empty col.
                                                        if (currentWorksheetCells != null)
                                                            excelHelper.SetBaseStyle(currentWorksheetCells[rowIndex, colIndex]);
                                                        //Workaround for autofit
                                                        var tuple = Tuple.Create(this.WorksheetIndex, colIndex);
                                                        // The list keeps one pair per sheet and column.
                                                        // SingleOrDefault returns null for a pair not yet in
                                                        // the list, and this guard ensures it never sees two
                                                        // matches, which would make it throw.
                                                        if (columnsAutoFit.SingleOrDefault(c => c.Item1 == WorksheetIndex && c.Item2 == colIndex) == null)
                                                        {
                                                            columnsAutoFit.Add(tuple);
                                                            if(Log.IsTraceEnabled)
                                                                Log.Trace("added sheet " + WorksheetIndex.ToString() + " col " + colIndex.ToString());
                                                        }
                                                        #region spreadSheeta
                                                        // A col without attributes skips everything below,
                                                        // ProcessColumAttributes included. Its cell keeps
                                                        // the fresh style and the default spans.
                                                        if (reader.HasAttributes == false)
                                                            break;
                                                        if (format != SpreadSheetFormats.CSV)
                                                        {//no freeze for csv
                                                            // Within a sheet, freezeCol keeps the rightmost col
                                                            // marked for freezing. Freeze on cols 1 and 3 leaves
                                                            // freezeCol at 3.
                                                            attrResult = reader.GetAttribute("freeze");
                                                            if (attrResult != null)
                                                            {
                                                                if (attrResult.Equals("true") && colIndex > freezeCol)
                                                                    freezeCol = colIndex;
                                                            }
                                                        }//end check format
                                                        if (currentWorksheetCells != null)
                                                        {
                                                            // A numericFormat attribute becomes the style's
                                                            // Custom format string and is written to the cell
                                                            // with a StyleFlag that changes only the number
                                                            // format. It also makes the cell's own style the
                                                            // currentCellStyle. Because this runs before
                                                            // ProcessColumAttributes, the non-empty Custom stops
                                                            // a type attribute there from overriding it.
                                                            attrResult = reader.GetAttribute("numericFormat");
                                                            if (attrResult != null)
                                                            {
                                                                Style style = currentWorksheetCells[rowIndex, colIndex].GetStyle();
                                                                StyleFlag styleFlag = new StyleFlag();
                                                                styleFlag.NumberFormat = true;
                                                                style.Custom = attrResult;
                                                                currentCellStyle = style;
                                                                currentWorksheetCells[rowIndex, colIndex].SetStyle(style, styleFlag);
                                                            }
                                                        }
                                                        // ProcessColumAttributes applies borders, wrap, font
                                                        // name and size, text color and the type-based
                                                        // number format. It may change both objects passed
                                                        // by reference.
                                                        ProcessColumAttributes(reader, ref currentCellStyle, ref activeSheetStoredFont);
                                                        // span sets the merge width and rowspan the merge
                                                        // height. span="3" makes xSpan 3, while span="x"
                                                        // fails to parse and leaves xSpan at 1.
                                                        attrResult = reader.GetAttribute("span");
                                                        if (attrResult != null)
                                                        {
                                                            this.ConvertStringToInt(attrResult, ref xSpan);
                                                        }
                                                        attrResult = reader.GetAttribute("rowspan");
                                                        if (attrResult != null)
                                                        {
                                                            this.ConvertStringToInt(attrResult, ref ySpan);
                                                        }
                                                        // A valid width is set at once, and the column is
                                                        // recorded so the final autofit pass leaves that
                                                        // width alone. double.TryParse here uses the current
                                                        // culture, and a width it rejects is ignored without
                                                        // a log entry.
                                                        attrResult = reader.GetAttribute("width");
                                                        if (attrResult != null)
                                                        {
                                                            double res;
                                                            if (double.TryParse(attrResult, out res))
                                                            {
                                                                excelHelper.SetColumnsWidth(oWorkbook.Worksheets[WorksheetIndex], colIndex, res);
                                                                //Workaround for autofit
                                                                if (sheetColumnSetAutofit.SingleOrDefault(c => c.Item1 == this.WorksheetIndex && c.Item2 == colIndex) == null)
                                                                {
                                                                    sheetColumnSetAutofit.Add(tuple);
                                                                    if (Log.IsTraceEnabled)
                                                                        Log.Trace("added sheet " + WorksheetIndex.ToString() + " col " + colIndex.ToString());
                                                                }
                                                            }
                                                        }
                                                        // FromHtml accepts forms such as "#FF0000" or a
                                                        // known color name. Anything it rejects is logged
                                                        // and the fill stays as it was. The catch takes
                                                        // every exception because FromHtml can fail with
                                                        // types other than FormatException.
                                                        attrResult = reader.GetAttribute("backgroundColor");
                                                        if (attrResult != null)
                                                        {
                                                            try
                                                            {
                                                                backgroundColor = ColorTranslator.FromHtml(attrResult);
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Log.Error("exceptionInfo: wrong format at Backgroundcolor, got :" + reader.Value);
                                                                Log.Error("exception message " + ex.Message);
                                                            }//catch exception
                                                        }
                                                        // The alignment goes into currentCellStyle, which
                                                        // the col end applies, and also straight onto the
                                                        // cell through the helper.
                                                        attrResult = reader.GetAttribute("textAlignment");
                                                        if (attrResult != null)
                                                        {
                                                            currentCellStyle.HorizontalAlignment = this.ParseTextAlignmentAttribute(attrResult);
                                                            excelHelper.SetHorizontalAlignment(oWorkbook.Worksheets[this.WorksheetIndex], rowIndex, colIndex, currentCellStyle.HorizontalAlignment);
                                                        }
                                                        attrResult = reader.GetAttribute("verticalAlignment");
                                                        if (attrResult != null)
                                                        {
                                                            currentCellStyle.VerticalAlignment = this.ParseVerticalAlignmentAttribute(attrResult);
                                                            excelHelper.SetVerticalAlignment(oWorkbook.Worksheets[this.WorksheetIndex], rowIndex, colIndex, currentCellStyle.VerticalAlignment);
                                                        }
                                                        #endregion
                                                        #endregion
                                                        break;
                                                    case "textcolor":
                                                        #region Textcolor
                                                        // The textcolor element is acted on here only in the
                                                        // COL state and only with a color attribute. Its end
                                                        // tag still closes a run if a font is active.
                                                        if( state != ParserStates.COL)
                                                        {
                                                            break;//format wrong
                                                        }
                                                        attrResult = reader.GetAttribute("color");
                                                        if( attrResult == null)
                                                        {
                                                            break;//format wrong
                                                        }
                                                        // This pattern is shared by textcolor, font,
                                                        // underline, strike, italic and bold. The first
                                                        // formatting element of a col seeds the active font
                                                        // from the cell style's font. Any later one first
                                                        // calls StoreStyle, which records the text read so
                                                        // far as a range and saves the current font on the
                                                        // stack, so the change below applies only to the
                                                        // text that follows.
                                                        if (activeSheetStoredFont == null)
                                                        {
                                                            activeSheetStoredFont = new FontStyle(currentCellStyle.Font);
                                                        }
                                                        else
                                                        {
                                                            StoreStyle(activeSheetStoredFont, ref currentIndexInCurrentColumString, currentColumString.Length, ref currentColStringLength);
                                                        }
                                                        try
                                                        {
                                                            // textColorIsSet is set only after FromHtml
                                                            // succeeds, so a bad color leaves the range without
                                                            // an explicit color.
                                                            activeSheetStoredFont.textColor = ColorTranslator.FromHtml(attrResult);
                                                            activeSheetStoredFont.textColorIsSet = true;
                                                        }
                                                        catch (System.FormatException ex)
                                                        {
                                                            Log.Error("exceptionInfo: wrong format at Textcolor, got :" + reader.Value);
                                                            Log.Error("exception message " + ex.Message);
                                                        }
                                                        #endregion
                                                        break;
                                                    case "font":
                                                        #region Font
                                                        // A font element changes the run only if it has a
                                                        // name or a size that parses as an integer. With
                                                        // neither, it is skipped before the active font is
                                                        // touched. A size of -1 means no size was given.
                                                        bool gotANewFont = false;
                                                        String newFontName = null;
                                                        int newFontSize = -1;
                                                        attrResult = reader.GetAttribute("name");
                                                        if (attrResult != null)
                                                        {
                                                            gotANewFont = true;
                                                            newFontName = attrResult;
                                                        }
                                                        attrResult = reader.GetAttribute("size");
                                                        if (attrResult != null)
                                                        {
                                                            if(ConvertStringToInt(attrResult, ref newFontSize))
                                                            {
                                                                gotANewFont = true;
                                                            }
                                                        }
                                                        if( !gotANewFont)
                                                        {
                                                            break;//False format 
                                                        }
                                                        if (activeSheetStoredFont == null)
                                                        {
                                                            activeSheetStoredFont = new FontStyle(currentCellStyle.Font);
                                                        }
                                                        else
                                                        {
                                                            StoreStyle(activeSheetStoredFont, ref currentIndexInCurrentColumString, currentColumString.Length, ref currentColStringLength);
                                                        }
                                                        if(newFontName != null )
                                                        {
                                                            activeSheetStoredFont.name = newFontName;
                                                        }
                                                        if( newFontSize > -1)
                                                        {
                                                            activeSheetStoredFont.size = newFontSize;
                                                        }
                                                        #endregion
                                                        break;
                                                    case "underline":
                                                        #region underline
                                                        attrResult = reader.GetAttribute("type");
                                                        if (attrResult == null)
                                                        {
                                                            break;//false format
                                                        }
                                                        FontUnderlineType newUnderlineType = this.ParseUnderlineTypeAttribute(attrResult);
                                               
                                                        if (activeSheetStoredFont == null)
                                                        {
                                                            activeSheetStoredFont = new FontStyle(currentCellStyle.Font);
                                                        }
                                                        else
                                                        {
                                                            StoreStyle(activeSheetStoredFont, ref currentIndexInCurrentColumString, currentColumString.Length, ref currentColStringLength);
                                                        }
                                                        activeSheetStoredFont.underlineType = newUnderlineType;
                                                        // When the cell has a nonzero Number or a Custom
                                                        // format, the value is stored at the col end by one
                                                        // of the typed branches or the float branch, and
                                                        // neither uses the character ranges. So the
                                                        // underline is also set on the whole cell style to
                                                        // keep it visible. The same test guards strike,
                                                        // italic and bold.
                                                        if (currentCellStyle.Number != 0 || currentCellStyle.Custom != String.Empty)
                                                        {
                                                            currentCellStyle.Font.Underline = newUnderlineType;
                                                        }
                                                        #endregion
                                                        break;
                                                    case "strike":
                                                        #region strike
                                                        attrResult = reader.GetAttribute("type");
                                                        if (attrResult == null)
                                                        {
                                                            break;//false format
                                                        }
                                                        TextStrikeType newStrikeType = this.ParseTextStrikeTypeAttribute(attrResult);

                                                        if (activeSheetStoredFont == null)
                                                        {
                                                            activeSheetStoredFont = new FontStyle(currentCellStyle.Font);
                                                        }
                                                        else
                                                        {
                                                            StoreStyle(activeSheetStoredFont, ref currentIndexInCurrentColumString, currentColumString.Length, ref currentColStringLength);
                                                        }
                                                        activeSheetStoredFont.strikeType = newStrikeType;
                                                        if (currentCellStyle.Number != 0 || currentCellStyle.Custom != String.Empty)
                                                        {
                                                            currentCellStyle.Font.StrikeType = newStrikeType;
                                                        }
                                                        #endregion
                                                        break;
                                                    case "backgroundcolor":
                                                        #region backgroundcolor
                                                        // Switches to BACKGROUNDCOLOR so the element's text
                                                        // is read as the cell fill rather than added to the
                                                        // cell content. Its end tag returns the state to
                                                        // COL.
                                                        state = ParserStates.BACKGROUNDCOLOR;
                                                        #endregion
                                                        break;
                                                    case "italic":
                                                        #region italic
                                                        if (activeSheetStoredFont == null)
                                                        {
                                                            activeSheetStoredFont = new FontStyle(currentCellStyle.Font);
                                                        }
                                                        else
                                                        {
                                                            StoreStyle(activeSheetStoredFont, ref currentIndexInCurrentColumString, currentColumString.Length, ref currentColStringLength);
                                                        }
                                                        activeSheetStoredFont.isItalic = true;
                                                        if (currentCellStyle.Number != 0 || currentCellStyle.Custom != String.Empty)//check number format because aspose seems to care for it
                                                        {
                                                            currentCellStyle.Font.IsItalic = true;
                                                        }
                                                        #endregion
                                                        break;
                                                    case "bold":
                                                        #region bold
                                                        if (activeSheetStoredFont == null)
                                                        {
                                                            activeSheetStoredFont = new FontStyle(currentCellStyle.Font);
                                                        }
                                                        else
                                                        {
                                                            StoreStyle(activeSheetStoredFont, ref currentIndexInCurrentColumString, currentColumString.Length, ref currentColStringLength);
                                                        }
                                                        activeSheetStoredFont.isBold = true;
                                                        if (currentCellStyle.Number != 0 || currentCellStyle.Custom != String.Empty)
                                                        {
                                                            currentCellStyle.Font.IsBold = true;
                                                        }
                                                        #endregion
                                                        break;
                                                    case "left":
                                                        #region alignLeft
                                                        // left, center and right only set the cell style's
                                                        // horizontal alignment. Unlike the textAlignment
                                                        // attribute, they reach the cell only when the col
                                                        // end applies the style.
                                                        currentCellStyle.HorizontalAlignment = TextAlignmentType.Left;
                                                        #endregion
                                                        break;
                                                    case "center":
                                                        #region alignCenter
                                                        currentCellStyle.HorizontalAlignment = TextAlignmentType.Center;
                                                        #endregion
                                                        break;
                                                    case "right":
                                                        #region alignRight
                                                        currentCellStyle.HorizontalAlignment = TextAlignmentType.Right;
                                                        #endregion
                                                        break;
                                                    default:
                                                        // Any other element moves the state to SHEET, where
                                                        // text nodes are ignored, so its text never joins
                                                        // the cell content.
                                                        state = ParserStates.SHEET;
                                                        break;
                                                }
                                            }//not nothing
                                        }
                                        // XmlReader reports no EndElement for a self-closing
                                        // element, so an empty element other than row finishes the
                                        // cell here: the style is applied and, for a col, the
                                        // spans are merged. <col span="2"/> at colIndex 1 merges
                                        // columns 1 and 2 and moves colIndex to 2. The cell-level
                                        // state is then reset as at a col end tag.
                                        if (reader.IsEmptyElement && (name != "row"))
                                        {
                                            if (currentWorksheetCells != null)
                                                excelHelper.SetBaseStyle(currentWorksheetCells[rowIndex, colIndex], currentCellStyle, backgroundColor);
                                            if (name == "col")
                                            {
                                                if (xSpan > 1 || ySpan > 1)
                                                {
                                                    if (currentWorksheetCells != null && ySpan > 1)
                                                        currentWorksheetCells.InsertRows(rowIndex + 1, ySpan - 1);
                                                    currentWorksheetCells?.Merge(rowIndex, colIndex, ySpan, xSpan);
                                                    colIndex += xSpan - 1;
                                                    if (colIndex + 1 > colCount)
                                                        colCount = colIndex + 1;
                                                }
                                                xSpan = 1;
                                                ySpan = 1;
                                            }
                                            currentCellStyle = excelHelper.CreateStyle();
                                            backgroundColor = Color.Transparent;
                                            activeSheetStoredFont = null;
                                            currentIndexInCurrentColumString = 0;
                                            currentColStringLength = 0;
                                        }
                                        // Progress is reported as one unit per element start,
                                        // including empty elements and elements that are ignored.
                                        if( this.CallbackReceiver != null) { this.CallbackReceiver.Done(1); }
                                        #endregion
                                        break;

                                    case XmlNodeType.EndElement:
                                        #region ends
                                        if (Log.IsTraceEnabled) Log.Trace("/" + reader.Name);
                                        if ((format != SpreadSheetFormats.CSV) && (name == "workbook"))
                                        {
                                            // The active sheet is set only after the whole
                                            // workbook is read, when all its sheets exist.
                                            oWorkbook.Worksheets.ActiveSheetIndex = activeIndex;
                                        }
                                        else if (name == "col")
                                        {
                                            #region col
                                            // The col text is taken and the builder cleared at
                                            // once, so the next col starts empty whatever happens
                                            // below.
                                            String currentColumnString = currentColumString.ToString();
                                            currentColumString.Clear();
                                            //Fit to cellsize
                                            if (format == SpreadSheetFormats.EXCEL && currentColumnString.Length >= 32767)
                                            {
                                                // Only EXCEL and OPENOFFICE cut the text; xlsx and
                                                // csv keep it whole. Remove keeps the first 32767
                                                // characters, so a cell of 40000 characters becomes
                                                // 32767 and the callback gets a warning.
                                                currentColumnString = currentColumnString.Remove(32767);
                                                if (this.CallbackReceiver != null)
                                                {
                                                    this.CallbackReceiver.Warning("removed characters from cell exceeding the " +
                                                        ExcelCellLimit.ToString() + " maximum of Excel format");
                                                }//give warning
                                            }
                                            else if (format == SpreadSheetFormats.OPENOFFICE && currentColumnString.Length >= 65535)
                                            {
                                                // The same cut at 65535 characters for Calc output.
                                                currentColumnString = currentColumnString.Remove(OpenOfficeCellLimit);
                                                if (this.CallbackReceiver != null)
                                                {
                                                    this.CallbackReceiver.Warning("removed characters from cell exceeding the " +
                                                        OpenOfficeCellLimit.ToString() + " maximum of Calc format");
                                                }//give warning
                                            }


                                            // Records the last run of the col under the active
                                            // font. For <col>ab<bold>cd</bold>ef</col>, the bold
                                            // end tag has already recorded [2,4) as bold and reset
                                            // the font, and here [4,6) is recorded plain. "ab",
                                            // read before the first formatting element, gets no
                                            // range and keeps the cell style.
                                            if (activeSheetStoredFont != null)
                                            {
                                                FontStyleRange tempFontRecordCell =
                                                    new FontStyleRange(activeSheetStoredFont, currentIndexInCurrentColumString,
                                                                        currentColStringLength);
                                                this.cellStyles.Add(tempFontRecordCell);
                                            }
                                            if( this.usedFontStyles.Count > 0 )
                                            {
                                                activeSheetStoredFont = this.usedFontStyles.Pop();
                                            }
                                            else
                                            {
                                                activeSheetStoredFont = new FontStyle(currentCellStyle.Font);
                                            }
                                            currentIndexInCurrentColumString += currentColStringLength;
                                            currentColStringLength = 0;
                                            // The style, including any fill from backgroundColor,
                                            // is applied before the value, so the value goes into
                                            // an already formatted cell.
                                            if (currentWorksheetCells != null)
                                                excelHelper.SetBaseStyle(currentWorksheetCells[rowIndex, colIndex], currentCellStyle, backgroundColor);
                                            // The cell style's number format decides how the text
                                            // is stored. Cases 1, 15, 4, 6 and 9 parse it as
                                            // integer, date, float, currency and percentage, as
                                            // their log messages show. Empty text stores nothing,
                                            // and text that fails to parse is logged and leaves
                                            // the cell without a value. Every other Number goes to
                                            // the default branch.
                                            switch (currentCellStyle.Number)
                                            {
                                                case 1:
                                                    try
                                                    {
                                                        // Convert.ToInt32 uses the current culture. "42"
                                                        // stores 42, "4.2" throws FormatException and
                                                        // "99999999999" throws OverflowException, and both
                                                        // exceptions are logged.
                                                        if (currentWorksheetCells != null && currentColumnString.Length > 0)
                                                            currentWorksheetCells[rowIndex, colIndex].PutValue(Convert.ToInt32(currentColumnString));
                                                    }
                                                    catch (System.FormatException ex)
                                                    {
                                                        Log.Error("exceptionInfo: wrong format, expected Integer, got :" + currentColumnString);
                                                        Log.Error("exception message " + ex.Message);
                                                    }//catch exception
                                                    catch (System.OverflowException ex)
                                                    {
                                                        Log.Error("exceptionInfo: value out of range, expected Integer, got :" + currentColumnString);
                                                        Log.Error("exception message " + ex.Message);
                                                    }//catch exception
                                                    break;
                                                case 15:
                                                    try
                                                    {
                                                        DateTime tempDate;
                                                        if (currentWorksheetCells != null && currentColumnString.Length > 0)
                                                        {
                                                            // Convert.ToDateTime parses with the current
                                                            // culture, so the day and month order it accepts
                                                            // depends on the machine.
                                                            tempDate = Convert.ToDateTime(currentColumnString);
                                                            currentWorksheetCells[rowIndex, colIndex].PutValue(tempDate);
                                                        }
                                                    }
                                                    catch (System.FormatException ex)
                                                    {
                                                        Log.Error("exceptionInfo: wrong format, expected date string, got :" + currentColumnString);
                                                        Log.Error("exception message " + ex.Message);
                                                    }//catch exception
                                                    break;
                                                case 4:
                                                    try
                                                    {
                                                        // Parsed with the invariant culture, so the decimal
                                                        // separator is a dot: "3.5" stores 3.5.
                                                        if (currentWorksheetCells != null && currentColumnString.Length > 0)
                                                            currentWorksheetCells[rowIndex, colIndex].PutValue(Convert.ToDouble(currentColumnString, CultureInfo.InvariantCulture));
                                                    }   
                                                    catch (System.FormatException ex)
                                                    {
                                                        Log.Error("exceptionInfo: wrong format, expected float, got :" + currentColumnString);
                                                        Log.Error("exception message " + ex.Message);
                                                    }//catch exception
                                                    break;
                                                case 6:
                                                    try
                                                    {
                                                        if (currentWorksheetCells != null && currentColumnString.Length > 0)
                                                        {
                                                            currentWorksheetCells[rowIndex, colIndex].PutValue(Convert.ToDouble(currentColumnString, CultureInfo.InvariantCulture));
                                                        }
                                                    }
                                                    catch (System.FormatException ex)
                                                    {
                                                        Log.Error("exceptionInfo: wrong format, expected currency, got :" + currentColumnString);
                                                        Log.Error("exception message " + ex.Message);
                                                    }//catch exception
                                                    break;
                                                case 9:
                                                    try
                                                    {
                                                        double percentage;
                                                        if (currentWorksheetCells != null && currentColumnString.Length > 0)
                                                        {
                                                            // The text holds a percent value and the cell stores
                                                            // its fraction. "25" becomes 0.25, which a percent
                                                            // format shows as 25%.
                                                            percentage = Convert.ToDouble(currentColumnString, CultureInfo.InvariantCulture)/100;
                                                            currentWorksheetCells[rowIndex, colIndex].PutValue(percentage);
                                                        }
                                                    }
                                                    catch (System.FormatException ex)
                                                    {
                                                        Log.Error("exceptionInfo: wrong format, expected percentage, got :" + currentColumnString);
                                                        Log.Error("exception message " + ex.Message);
                                                    }//catch exception//catch exception
                                                    break;
                                                default:
                                                    // Text branch, used when no Custom format is set.
                                                    if (currentWorksheetCells != null && currentCellStyle.Custom.Length == 0)//account for Custom Format Strings
                                                    {
                                                        // The text 'abc is passed on as ''abc, so the cell
                                                        // keeps one apostrophe as part of its text.
                                                        if (currentColumnString.StartsWith("'"))
                                                        {
                                                            currentColumnString = "'" + currentColumnString;
                                                        }//double the lead ' so that Aspose will ignore it
                                                        currentWorksheetCells[rowIndex, colIndex].PutValue(currentColumnString);
                                                        // Each recorded run is applied through
                                                        // Characters(start, length), and zero-length runs,
                                                        // such as one closed before any text, are skipped.
                                                        // Name and size change only when set, bold and
                                                        // italic are always written, and the color is
                                                        // written only when textColorIsSet.
                                                        foreach(FontStyleRange fontToApply in this.cellStyles)
                                                        {
                                                            if( fontToApply.Length != 0 )
                                                            {
                                                                FontSetting cellCharacters = currentWorksheetCells[rowIndex, colIndex].Characters(fontToApply.StartIndex, fontToApply.Length);
                                                                String fontSetName = fontToApply.FontStyle.name;
                                                                if (fontSetName != null)
                                                                {
                                                                    cellCharacters.Font.Name = fontSetName;
                                                                }
                                                                if (fontToApply.FontStyle.size > -1)
                                                                {
                                                                    cellCharacters.Font.Size = fontToApply.FontStyle.size;
                                                                }
                                                                cellCharacters.Font.IsBold = fontToApply.FontStyle.isBold;
                                                                cellCharacters.Font.IsItalic = fontToApply.FontStyle.isItalic;
                                                                Nullable<TextStrikeType> tempStrikeType = fontToApply.FontStyle.strikeType;
                                                                if( tempStrikeType != null )
                                                                {
                                                                    cellCharacters.Font.StrikeType = tempStrikeType.GetValueOrDefault();
                                                                }
                                                                // IsStrikeout follows the resulting StrikeType, so a
                                                                // run whose strike type is None also clears the
                                                                // strikeout flag.
                                                                if( cellCharacters.Font.StrikeType == TextStrikeType.None)
                                                                {
                                                                    cellCharacters.Font.IsStrikeout = false;
                                                                }
                                                                else
                                                                {
                                                                    cellCharacters.Font.IsStrikeout = true;
                                                                }
                                                                Nullable<FontUnderlineType> tempFontUnderline = fontToApply.FontStyle.underlineType;
                                                                if( tempFontUnderline != null )
                                                                {
                                                                    cellCharacters.Font.Underline = tempFontUnderline.GetValueOrDefault();
                                                                }
                                                                if (Log.IsTraceEnabled) Log.Trace("underline " + cellCharacters.Font.Underline.ToString());
                                                                if ( fontToApply.FontStyle.textColorIsSet )
                                                                {
                                                                    Nullable<Color> tempTextColor = fontToApply.FontStyle.textColor;
                                                                    if (tempTextColor != null)
                                                                    {
                                                                        cellCharacters.Font.Color = tempTextColor.GetValueOrDefault();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        //try float
                                                        try
                                                        {
                                                            // A Custom format is set, so the text is stored as a
                                                            // double parsed with the invariant culture for the
                                                            // format to display. Text that is not a number is
                                                            // logged and not stored.
                                                            if (currentWorksheetCells != null && currentColumnString.Length > 0)
                                                            {
                                                                currentWorksheetCells[rowIndex, colIndex].PutValue(Convert.ToDouble(currentColumnString, CultureInfo.InvariantCulture));
                                                            }
                                                        }
                                                        catch (System.FormatException ex)
                                                        {
                                                            Log.Error("exceptionInfo: wrong format , expected float, got :" + currentColumnString);
                                                            Log.Error("exception message " + ex.Message);
                                                        }//catch exception

                                                    }

                                                    break;
                                            }//end switch style
                                            // Ranges belong to one cell, so they are dropped after
                                            // every col end.
                                            this.cellStyles.Clear();
                                            // Merges the spanned block, with the cell as its
                                            // top-left corner. For a vertical span, rows are
                                            // inserted below: ySpan 3 at row 4 inserts two rows at
                                            // 5 and merges rows 4 to 6. For xSpan 3 at colIndex 2,
                                            // columns 2 to 4 are merged and colIndex becomes 4, so
                                            // the next col lands on 5 and colCount grows to at
                                            // least 5.
                                            if (xSpan > 1 || ySpan > 1)
                                            {
                                                #region multispan
                                                if (currentWorksheetCells != null && ySpan > 1)
                                                {
                                                    currentWorksheetCells.InsertRows(rowIndex + 1, ySpan - 1);
                                                }
                                                currentWorksheetCells?.Merge(rowIndex, colIndex, ySpan, xSpan);
                                                if (xSpan > 1)
                                                {
                                                    colIndex += xSpan - 1;
                                                    if (colIndex + 1 > colCount)
                                                    {
                                                        colCount = colIndex + 1;
                                                    }
                                                }
                                                #endregion
                                            }//end multispan
                                            // Returns to ROW with a fresh style, no fill, no
                                            // active font and zeroed run markers, ready for the
                                            // next col.
                                            xSpan = 1;
                                            ySpan = 1;
                                            state = ParserStates.ROW;
                                            currentCellStyle = excelHelper.CreateStyle();
                                            backgroundColor = Color.Transparent;
                                            activeSheetStoredFont = null;
                                            currentIndexInCurrentColumString = 0;
                                            currentColStringLength = 0;
                                            #endregion
                                        }//endif end col
                                        else if ( activeSheetStoredFont != null &&
                                                  (name == "bold" || name == "italic" || name == "textcolor" || name == "font" ||
                                                    name == "underline" || name == "strike"))
                                        {
                                            // A formatting end tag records its run under the
                                            // active font and restores the font from before the
                                            // element. For <bold>a<italic>b</italic>c</bold>: the
                                            // italic start records [0,1) as bold and pushes a bold
                                            // copy. The italic end records [1,2) as bold italic
                                            // and pops the bold copy. The bold end records [2,3)
                                            // as bold and, with the stack empty, restores the cell
                                            // font.
                                            FontStyleRange tempFontRecordCell =
                                                    new FontStyleRange(activeSheetStoredFont, currentIndexInCurrentColumString,
                                                                        currentColStringLength);
                                            this.cellStyles.Add(tempFontRecordCell);
                                            if( this.usedFontStyles.Count > 0 )
                                            {
                                                activeSheetStoredFont = this.usedFontStyles.Pop();
                                            }
                                            else
                                            {
                                                activeSheetStoredFont = new FontStyle(currentCellStyle.Font);
                                            }
                                            // The next run starts right after this one. The text
                                            // handler also sets the start from the builder length,
                                            // so both agree when text follows.
                                            currentIndexInCurrentColumString += currentColStringLength;
                                            currentColStringLength = 0;
                                        }
                                        else if( name == "xspan" || name == "yspan" || name == "backgroundcolor")
                                        {
                                            // Leaving one of these child elements returns text
                                            // handling to the cell content.
                                            state = ParserStates.COL;
                                        }
                                        if (name == "sheet")
                                        {
                                            // For CSV the sheet end stops the read loop, so the
                                            // rest of the document is never read.
                                            if (format == SpreadSheetFormats.CSV)
                                            {
                                                state = ParserStates.FINISHIT;
                                            }
                                            else
                                            {
                                                if (freezeRow > -1 || freezeCol > -1)
                                                {
                                                    // FreezePanes gets the first unfrozen row and column
                                                    // followed by the frozen row and column counts.
                                                    // freezeRow 0 with freezeCol -1 gives (1, 0, 1, 0),
                                                    // which freezes only the first row. The freeze
                                                    // markers are then reset for the next sheet.
                                                    oWorkbook.Worksheets[WorksheetIndex].FreezePanes(freezeRow + 1, freezeCol + 1, freezeRow + 1, freezeCol + 1);
                                                }
                                                freezeRow = -1;
                                                freezeCol = -1;
                                                state = ParserStates.NOTHING;
                                            }
                                        }
                                        #endregion
                                        break;
                                    case XmlNodeType.Text:
                                        #region stuff
                                        if (Log.IsTraceEnabled) Log.Trace(reader.Value);
                                        switch (state)
                                        {
                                            case ParserStates.COL:
                                                // Each text node opens a new run at the current end
                                                // of the builder, so currentColStringLength covers
                                                // that node alone. Text outside COL is not
                                                // collected.
                                                currentIndexInCurrentColumString = currentColumString.Length;
                                                if(Log.IsTraceEnabled) Log.Trace("current start index: " + currentIndexInCurrentColumString.ToString());
                                                currentColumString.Append(reader.Value);
                                                currentColStringLength = reader.Value.Length;
                                                break;
                                            case ParserStates.XSPAN:
                                                // Span text is parsed like the span attributes, and
                                                // the old value is kept on failure.
                                                this.ConvertStringToInt(reader.Value, ref xSpan);
                                                break;
                                            case ParserStates.YSPAN:
                                                this.ConvertStringToInt(reader.Value, ref ySpan);
                                                break;
                                            case ParserStates.TEXTCOLOR:
                                                try
                                                {
                                                    // A color given as element text goes straight onto
                                                    // the cell style's font. On success the state moves
                                                    // to NOTHING; on failure it stays as it was and the
                                                    // error is logged.
                                                    currentCellStyle.Font.Color = ColorTranslator.FromHtml(reader.Value);
                                                    state = ParserStates.NOTHING;
                                                }
                                                catch (System.FormatException ex)
                                                {
                                                    Log.Error("exceptionInfo: wrong format at Textcolor, got :" + reader.Value);
                                                    Log.Error("exception message " + ex.Message);
                                                }//only if given explicit in RENVETIX
                                                break;
                                            case ParserStates.BACKGROUNDCOLOR:
                                                try
                                                {
                                                    backgroundColor = ColorTranslator.FromHtml(reader.Value);
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log.Error("exceptionInfo: wrong format at Backgroundcolor, got :" + reader.Value);
                                                    Log.Error("exception message " + ex.Message);
                                                }//catch exception
                                                break;
                                            case ParserStates.BOLD:
                                                //Aspose Bug when numeric to text without format
                                                currentCellStyle.Font.IsBold = true;
                                                break;
                                        }//end parser state

                                        #endregion
                                        break;
                                    case XmlNodeType.ProcessingInstruction:
                                    case XmlNodeType.XmlDeclaration:
                                        #region xml
                                        if (Log.IsTraceEnabled) Log.Trace(reader.Name + " " + reader.Value);
                                        #endregion
                                        break;
                                    case XmlNodeType.Comment:
                                        #region comment
                                        if (Log.IsTraceEnabled) Log.Trace(reader.Value);
                                        #endregion
                                        break;
                                }
                            }
                        }
                        catch (XmlException xmlEx)
                        {
                            // A malformed document ends the loop early. What was built so far
                            // still goes through autofit and saving below, and the callback gets
                            // XMLMALFORMED.
                            Log.Error("exception: " + xmlEx.Message);
                            if (this.CallbackReceiver != null)
                            {
                                this.CallbackReceiver.Exception(Exceptions.XMLMALFORMED, xmlEx.Message);
                            }
                        }
                        finally
                        {
                            // The stream is closed here, and the using block then disposes the
                            // reader.
                            if (fs != null)
                                fs.Close();
                        }
                        // The final progress unit, for the parse as a whole.
                        if (this.CallbackReceiver != null) { this.CallbackReceiver.Done(1); }
                    }
                    //correct autofit
                    //Aspose BUG the setting of from RENVETIX via rows with xspan > 1 will keep the column widths minimal - but it WILL
                    // take them into account while autofitrow, but not autocolumn, so call them after all input is complete
                    if (columnsAutoFit.Count > 0)
                    {
                        // Columns given an explicit width are skipped, so autofit does not replace
                        // that width.
                        foreach (var column in columnsAutoFit)
                        {
                            if (sheetColumnSetAutofit.SingleOrDefault(c => c.Item1 == column.Item1 && c.Item2 == column.Item2) == null)
                            {
                                excelHelper.AutoFitColumn(oWorkbook.Worksheets[column.Item1], column.Item2);
                            }
                        }
                    }
                    // Every row that was seen is fitted, after the column pass has run.
                    foreach (var row in rowsAutoFit)
                    {
                        oWorkbook.Worksheets[row.Item1].AutoFitRow(row.Item2);
                    }

                    #region writing to file
                    // Each save catches its own exceptions and reports FINALIZEERROR with the
                    // output path. The URL and Status(0) calls after the switch run either way.
                    switch (format)
                    {
                        case SpreadSheetFormats.EXCELXML:
                            #region XML "Excel"
                            try
                            {
                                oWorkbook.Save(outfile, Aspose.Cells.SaveFormat.Xlsx);
                            }
                            catch(System.Exception exep)
                            {
                                if(CallbackReceiver != null)
                                { 
                                    CallbackReceiver.Exception(Exceptions.FINALIZEERROR, "occured at " + outfile + " message is " + exep.Message);
                                }
                            }
                            break;
                            #endregion
                        case SpreadSheetFormats.EXCEL:
                            #region XLS "Office"
                            try
                            {
                                Aspose.Cells.XlsSaveOptions opts = new XlsSaveOptions();
                                // CachedFileFolder points Aspose at the system temp folder for the
                                // temporary data it may keep while writing the xls file.
                                opts.CachedFileFolder = System.IO.Path.GetTempPath();
                                oWorkbook.Save(outfile, opts);
                            }
                            catch (System.Exception exep)
                            {
                                if (CallbackReceiver != null)
                                {
                                    CallbackReceiver.Exception(Exceptions.FINALIZEERROR, "occured at " + outfile + " message is " + exep.Message);
                                }
                            }
                            break;
                            #endregion
                        case SpreadSheetFormats.CSV:
                            #region Comma separated values
                            // The delimiter argument becomes the field separator, so the default
                            // ';' writes rows such as a;b;c.
                            TxtSaveOptions txtSaveOptions = new TxtSaveOptions();
                            txtSaveOptions.Separator = delimiter;
                            try
                            {
                                oWorkbook.Save(outfile, txtSaveOptions);
                            }
                            catch (System.Exception exep)
                            {
                                if (CallbackReceiver != null)
                                {
                                    CallbackReceiver.Exception(Exceptions.FINALIZEERROR, "occured at " + outfile + " message is " + exep.Message);
                                }
                            }
                            break;
                            #endregion
                        case SpreadSheetFormats.OPENOFFICE:
                            #region ODF OpenOffice CalcML
                            try
                            {
                                oWorkbook.Save(outfile, Aspose.Cells.SaveFormat.Ods);
                            }
                            catch (System.Exception exep)
                            {
                                if (CallbackReceiver != null)
                                {
                                    CallbackReceiver.Exception(Exceptions.FINALIZEERROR, "occured at " + outfile + " message is " + exep.Message);
                                }
                            }
                            break;
                            #endregion
                    }
                    if (CallbackReceiver != null)
                    {
                        CallbackReceiver.URL(outfile);
                        CallbackReceiver.Status(0);//success
                    }
                    #endregion
                }else
                {
                    // When TellAmountOfNodes returns false, nothing is parsed or saved and only
                    // Status(1) is sent.
                    if (CallbackReceiver != null)
                    {
                        CallbackReceiver.Status(1);//error-no nodes
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Catches failures outside the XML loop's own handler, such as an input file that
                // cannot be opened or an exception from a conversion not caught while parsing.
                // They are reported as FINALIZEERROR naming the input file.
                Log.Error("exceptionInfo: couldn't open or process xml file:");
                Log.Error("exception message " + ex.Message);
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Exception(Exceptions.FINALIZEERROR, "occured at " + infile + " message is " + ex.Message);
                }
            }

        }//end process



        /// <summary>
        /// Maps the cell type string of the input to a number format.
        /// </summary>
        /// <param name="typeString"> typestring from RENVETIX</param>
        /// <returns> float, date, currency, percentage, Integer or if anything unclear String, default String</returns>
        private int ParseCellTypeAttribute(string typeString)
        {
            // Lower-cases the type, so "Date" and "DATE" match. "string" and any unknown type map
            // to the string cell type. ProcessColumAttributes stores the returned value as
            // Style.Number.
            switch (typeString.ToLower())
            {
                case "date":
                    return (int)SpreadSheetCellTypes.CellTypeDate;
                case "integer":
                    return (int)SpreadSheetCellTypes.CellTypeInteger;
                case "float":
                    return (int)SpreadSheetCellTypes.CellTypeFloat;
                case "currency":
                    return (int)SpreadSheetCellTypes.CellTypeCurrency;
                case "percentage":
                    return (int)SpreadSheetCellTypes.CellTypePercentage;
                case "string":
                default:
                    return (int)SpreadSheetCellTypes.CellTypeString;
            }//end switch type
        }//end parseCellType


        /// <summary>
        /// Matching ignores case. Any value other than left, right or center falls back to Left, so
        /// "justify" gives Left. Used for a col's textAlignment attribute.
        /// </summary>
        private TextAlignmentType ParseTextAlignmentAttribute(string textAlignmentString)
        {
            switch (textAlignmentString.ToLower())
            {
                case "left":
                    return TextAlignmentType.Left;
                case "right":
                    return TextAlignmentType.Right;
                case "center":
                    return TextAlignmentType.Center;
                default:
                    return TextAlignmentType.Left;
            }
        }//end parseCellTextAlignment

        /// <summary>
        /// The same scheme for vertical alignment: top, center or bottom, with Top for any other
        /// value.
        /// </summary>
        private TextAlignmentType ParseVerticalAlignmentAttribute(string verticalAlignmentString)
        {
            switch (verticalAlignmentString.ToLower())
            {
                case "top":
                    return TextAlignmentType.Top;
                case "center":
                    return TextAlignmentType.Center;
                case "bottom":
                    return TextAlignmentType.Bottom;
                default:
                    return TextAlignmentType.Top;
            }
        }//end parseCellVertikalAlignment

        /// <summary>
        /// Only single and double are recognized, in any letter case. Any other value gives None,
        /// which the range code turns into IsStrikeout false.
        /// </summary>
        private TextStrikeType ParseTextStrikeTypeAttribute(string strikeTypeString)
        {
            switch(strikeTypeString.ToLower())
            {
                case "single":
                    return TextStrikeType.Single;
                case "double":
                    return TextStrikeType.Double;
                default:
                    return TextStrikeType.None;
            }
        }//end of ParseStrikeTypeAttribute

        /// <summary>
        /// Maps a lower-cased type name to the enum member with the same spelling, so "DashLong"
        /// gives DashLong. An unknown name gives None, which removes the underline from the range.
        /// </summary>
        private FontUnderlineType ParseUnderlineTypeAttribute(string underlineTypeString)
        {
            switch(underlineTypeString.ToLower() )
            {
                case "accounting":
                    return FontUnderlineType.Accounting;
                case "dash":
                    return FontUnderlineType.Dash;
                case "dashdotdotheavy":
                    return FontUnderlineType.DashDotDotHeavy;
                case "dashdotheavy":
                    return FontUnderlineType.DashDotHeavy;
                case "dashedheavy":
                    return FontUnderlineType.DashedHeavy;
                case "dashlong":
                    return FontUnderlineType.DashLong;
                case "dashlongheavy":
                    return FontUnderlineType.DashLongHeavy;
                case "dotdash":
                    return FontUnderlineType.DotDash;
                case "dotdotdash":
                    return FontUnderlineType.DotDotDash;
                case "dotted":
                    return FontUnderlineType.Dotted;
                case "dottedheavy":
                    return FontUnderlineType.DottedHeavy;
                case "double":
                    return FontUnderlineType.Double;
                case "doubleaccounting":
                    return FontUnderlineType.DoubleAccounting;
                case "heavy":
                    return FontUnderlineType.Heavy;
                case "single":
                    return FontUnderlineType.Single;
                case "wave":
                    return FontUnderlineType.Wave;
                case "wavydouble":
                    return FontUnderlineType.WavyDouble;
                case "wavyheavy":
                    return FontUnderlineType.WavyHeavy;
                case "words":
                    return FontUnderlineType.Words;
                default:
                    return FontUnderlineType.None;
            }
        }//end of ParserUnderlineTypeAttribute

        /// <summary>
        /// Applies the attributes of a column element to the cell style.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="currentCellStyle"></param>
        /// <param name="currentFontStyle"></param>
        private void ProcessColumAttributes(XmlReader reader, ref Style currentCellStyle, ref FontStyle currentFontStyle)
        {
            // Attributes are read by exact, case-sensitive names, and the border and wrap flags
            // respond only to the exact value "true". ApplyBorders is called in every case, so a
            // col without border attributes passes all four flags as false.
            ElraVanExcelHelper excelHelper = new ElraVanExcelHelper();

            bool leftBorder = false;
            bool topBorder = false;
            bool rightBorder = false;
            bool bottomBorder = false;

            if (reader.GetAttribute("leftBorder") == "true") leftBorder = true;
            if (reader.GetAttribute("topBorder") == "true") topBorder = true;
            if (reader.GetAttribute("rightBorder") == "true") rightBorder = true;
            if (reader.GetAttribute("bottomBorder") == "true") bottomBorder = true;

            excelHelper.ApplyBorders(ref currentCellStyle, leftBorder, topBorder, rightBorder, bottomBorder);

            if (reader.GetAttribute("wrap") == "true")
            {
                currentCellStyle.IsTextWrapped = true;
            }

            // font and fontSize set the cell style's font. A fontSize that is not an integer is
            // ignored.
            var tempAttrValue = reader.GetAttribute("font");
            if (tempAttrValue != null)
            {
                currentCellStyle.Font.Name = tempAttrValue;
            }
            tempAttrValue = reader.GetAttribute("fontSize");
            int tempOtherValue;
            if (tempAttrValue != null && int.TryParse(tempAttrValue, out tempOtherValue))
            {
                currentCellStyle.Font.Size = tempOtherValue;
            }
            // A textColor attribute colors the whole cell style. It also colors the active
            // FontStyle, when one exists, so later ranges carry the same color.
            tempAttrValue = reader.GetAttribute("textColor");
            if (tempAttrValue != null)
            {
                try
                {
                    Color tempColor = ColorTranslator.FromHtml(tempAttrValue);
                    currentCellStyle.Font.Color = tempColor;
                    if (currentFontStyle != null)
                    {
                        currentFontStyle.textColor = tempColor;
                        currentFontStyle.textColorIsSet = true;
                    }
                }
                catch (System.FormatException ex)
                {
                    Log.Error("exceptionInfo: wrong format at Textcolor, got :" + reader.Value);
                    Log.Error("exception message " + ex.Message);
                }//only if given explicit in RENVETIX
            }//colored text for column definition

            // type sets the Number format only when no Custom format exists. A numericFormat
            // attribute read earlier has already set Custom, so it takes precedence over type.
            tempAttrValue = reader.GetAttribute("type");
            if (tempAttrValue != null)
            {
                //do not apply type if explict format set in Custom (will always be delivered from RENVETIX)
                if (string.IsNullOrEmpty(currentCellStyle.Custom))
                {
                    currentCellStyle.Number = this.ParseCellTypeAttribute(tempAttrValue);
                }
            }
        }//end of process column attributes

        /// <summary>
        /// int.TryParse sets its out argument to 0 on failure, so the old value is saved and
        /// restored. "12" sets 12 and returns true; "12a" keeps the previous value and returns
        /// false.
        /// </summary>
        private bool ConvertStringToInt(String numberString, ref int number)
        {
            int numberTemp = number;
            if (int.TryParse(numberString, out number))
            {
                return true;
            }
            else
            {
                number = numberTemp;
                return false;
            }
        }

        /// <summary>
        /// Closes the run written so far under the current font, then remembers that font so the
        /// matching end tag can restore it. The range starts at currentStartIndex and takes
        /// currentLength, which is the length of the current run. For example, start 0 with a run
        /// of 5 records [0,5) and moves the start to 5.
        /// </summary>
        private void StoreStyle(FontStyle currentFontStyle,
                               ref int currentStartIndex, int colStringLength, ref int currentLength)
        {
            // The range is built from a copy of the font and a second copy is pushed, so neither
            // the recorded range nor the restored font changes when the caller next edits
            // currentFontStyle. The null-conditional calls do nothing if ExportExcel has not yet
            // created the collections.
            FontStyleRange tempFontRecordCell =
                new FontStyleRange(currentFontStyle, currentStartIndex, currentLength);
            this.cellStyles?.Add(tempFontRecordCell);
            currentStartIndex = currentStartIndex + currentLength;
            currentLength = 0;
            FontStyle tempFontRecordSheet = new FontStyle(currentFontStyle);
            this.usedFontStyles?.Push(tempFontRecordSheet);
        }

        private void ProcessSheetname(ref String sheetName )
        {
            //check for correct lenght
            if(sheetName.Length > RENVETIXExcelWriter.MaxCharactersSheetName )
            {
                // The name is cut first so the uniqueness check compares the name that will be
                // used. A 40-character name is cut to its first 31.
                sheetName = sheetName.Substring(0, RENVETIXExcelWriter.MaxCharactersSheetName);
            }
            //check if already existing
            int appendNumber = 2;
            // On a clash, the end of the name is overwritten by a counter starting at 2, keeping
            // the length. If "Data" is taken it becomes "Dat2", and if that is taken too, "Dat3".
            // From 10 on, two characters are replaced, so "Dat9" gives "Da10". A one-character
            // name "A" becomes "2".
            while(this.SheetNames != null && this.SheetNames.Contains(sheetName))
            {
                String stringToInsert = appendNumber.ToString();
                sheetName = sheetName.Substring(0, sheetName.Length - stringToInsert.Length) + stringToInsert;
                appendNumber++;
            }
            // The final name is recorded so later sheets are checked against it.
            this.SheetNames?.Add(sheetName);
        }

        #endregion
    }
}
