/*
 * Converts an XML document made of workbook, sheet, row and col tags into an Aspose.Cells workbook
 * and saves it as XLSX, XLS, CSV or ODS. ExportExcel reads the XML once, forward only, with an
 * XmlReader and runs a small state machine. Start tags open sheets, rows and cells and gather
 * style attributes, text nodes add to the current cell's text, and end tags write the typed value,
 * the per-character font runs, merges and the cell style. Nested inline tags such as bold, italic,
 * underline, strike, font and textcolor become FontStyleRange runs over the cell text, and a stack
 * of FontStyle copies restores the enclosing style at each end tag. After parsing, columns without
 * an explicit width and every row seen are auto-fitted, and progress, warnings, errors and the
 * output path go to the callback receiver.
 */
namespace RENVETIX.ElsaTia.AsposeExtensions
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;

    using Aspose.Cells;

    using NLog;

    using RENVETIX.ElsaTia.CrossPlatform.Common;

    using Color = System.Drawing.Color;
    using Style = Aspose.Cells.Style;

    /// <summary>
    /// Stateful writer: the font-style stack, the run list, the worksheet index and the sheet-name
    /// list are instance fields, and ExportExcel re-creates or resets all four at its start. One
    /// instance therefore carries the parse state of a single export at a time, and two exports
    /// running at once on the same instance would share those fields.
    /// </summary>
    public class RENVETIXExcelWriter : RENVETIXWriter
    {
        #region Static Fields

        /// <summary>
        /// The log.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Excels' tabname is limited to 31 characters
        /// </summary>
        private const int MaxCharactersSheetName = 31;

        /// <summary>
        /// The limit of characters in one Excel cell.
        /// </summary>
        private const int ExcelCellLimit = 32767;

        /// <summary>
        /// The limit of characters in one Calc cell.
        /// </summary>
        private const int OpenOfficeCellLimit = 65535;

        #endregion

        #region Fields

        /// <summary>
        /// The used font styles.
        /// </summary>
        private Stack<FontStyle> usedFontStyles;

        /// <summary>
        /// The cell styles.
        /// </summary>
        private List<FontStyleRange> cellStyles;

        /// <summary>
        /// The current index of the worksheet.
        /// </summary>
        private int WorksheetIndex;

        /// <summary>
        /// The sheet names.
        /// </summary>
        private List<string> SheetNames;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RENVETIXExcelWriter"/> class.
        /// </summary>
        /// <param name="callback">The callback.</param>
        public RENVETIXExcelWriter(IConverterCallback callback)
            : base(callback)
        {
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Methode that generates a spreadsheet file from previously processed xml file
        /// </summary>
        public void ExportExcel(
            string infile, 
            string outfile, 
            SpreadSheetFormats format = SpreadSheetFormats.EXCELXML, 
            char delimiter = ';')
        {
            Log.Trace("input:" + infile);
            Log.Trace("output:" + outfile);

            // create that things are set empty
            var wb = new Workbook { FileFormat = FileFormatType.Excel2007Xlsx };

            // CheckExcelRestriction is turned off for every target except legacy EXCEL, so XLSX,
            // CSV and ODS output are not held to Excel's limits. The col end tag then truncates
            // cell text only for the EXCEL and OPENOFFICE targets, each against its own cap.
            if (format != SpreadSheetFormats.EXCEL)
            {
                wb.Settings.CheckExcelRestriction = false;
            }

            // A value of -1 means no sheet tag has been seen yet, and the first sheet tag raises
            // it to 0. In CSV mode this same value is what limits sheet parsing to the first
            // sheet.
            this.WorksheetIndex = -1;
            this.SheetNames = new List<string>();
            // Cells of the current worksheet. It stays null until a sheet tag arrives, and row and
            // col tags are dispatched only after the parser state has left NOTHING, which first
            // happens at that same sheet tag.
            Aspose.Cells.Cells currentCells = null;

            // used for text that is styled:
            this.usedFontStyles = new Stack<FontStyle>();

            // used for columns that contain styled text.
            this.cellStyles = new List<FontStyleRange>();

            // current row index in the sheet
            var rowIndex = -1;

            // current row freeze > -1 means there is a freeze pane and a row to freeze
            var rowfreeze = -1;

            // current column freeze > -1 means there is a freeze pane and a column to freeze
            var colfreeze = -1;

            // current table column
            var colIndex = 0;
            // Holds the finished text of a cell at its col end tag, after any length truncation,
            // and is what gets converted to the typed value.
            string end;

            // index of the sheet to activate
            var activeSheet = 0;

            // lenght of the current row in the sheet
            var rowLength = 0;

            // value of current xspan
            var currentCellXSpan = 1;

            // value of current yspan
            var currentCellYSpan = 1;

            // helper class to create cell styles (aligned, colored, etc...)
            var styleHelper = new ElraVanExcelHelper();

            // necessary to handle text with features that is
            // split within one table cell e.g. "some <b>bolded</b> and still <i>ita<u>li</u>c text</i>"
            var currentColumnText = new StringBuilder();
            // Font of the inline run being gathered. A null value means no inline style tag has
            // opened in the current cell yet, so the text so far carries only the whole-cell style
            // and needs no run of its own.
            FontStyle currentFontStyle = null;
            // currentStartAtIndex and currentLength locate the latest text node inside
            // currentColumnText, and together they give the span a run is recorded over. Example:
            // after the text nodes "ab" and "cde", start is 2 and length is 3.
            int currentStartAtIndex = 0, currentLength = 0;

            // current cell style
            var currentCellStyle = styleHelper.CreateStyle();

            // current state of the parser
            ParserStates currentState = ParserStates.NOTHING;

            // current cell background color
            var currentBackgroundColor = Color.Transparent;

            // we have to remember where we set fit columns and where we didn't
            var columnindices = new List<Tuple<int, int>>();
            // columnindices (just above) lists every (sheet, row) pair for row auto-fit.
            // autoFitNeeded lists each distinct (sheet, column) that received a col tag.
            var autoFitNeeded = new List<Tuple<int, int>>();
            // columnHasSetWidth lists columns given an explicit width; the final pass leaves these
            // out of column auto-fit so the requested width survives.
            var columnHasSetWidth = new List<Tuple<int, int>>();

            // An exception not handled inside, including a failure to open infile, lands in the
            // outer catch. That catch logs it and reports FINALIZEERROR with the input path, and
            // an exception raised while parsing skips saving entirely.
            try
            {
                // The stream is passed by reference to TellAmountOfNodes, and only a true result
                // leads to parsing and saving. On false the callback gets Status(1) instead.
                var fs = new FileStream(infile, FileMode.Open);
                if (this.TellAmountOfNodes(ref fs))
                {
                    // just for the progress bar, lets discover how much XML tags are in!
                    using (var reader = XmlReader.Create(fs))
                    {
                        // Only XmlException is handled at this level. Malformed XML ends the loop
                        // and is reported as XMLMALFORMED, and the workbook built up to that point
                        // still goes on to auto-fit and saving.
                        try
                        {
                            // store current tag name for last levels
                            while (currentState != ParserStates.FINISHIT && reader.Read())
                            {
                                // set current element
                                string element = reader.Name.ToLower();

                                // safe nodetype
                                var nodeType = reader.NodeType;
                                // The loop ends at the end of the input or when a CSV sheet end
                                // sets FINISHIT. Element names are lowered before comparison, so
                                // tag names are case-insensitive, while the attribute names passed
                                // to GetAttribute must match exactly.
                                switch (nodeType)
                                {
                                    case XmlNodeType.Element:
                                        // Start tags are handled in this order: workbook reads the
                                        // active sheet (not in CSV mode), sheet opens a worksheet,
                                        // and any other tag reaches the inner switch only once a
                                        // sheet has moved the state away from NOTHING. In CSV mode
                                        // a workbook tag falls into the later branches and does
                                        // nothing, and a sheet tag is accepted only while
                                        // WorksheetIndex is still -1.
                                        Log.Trace("name:" + reader.Name);

                                        // Converter is in default mode excel xml file
                                        if (format != SpreadSheetFormats.CSV
                                            && element == "workbook")
                                        {
                                            // activeSheet stays 0 when the attribute is missing,
                                            // empty or not a number; a FormatException is only
                                            // logged and parsing goes on.
                                            if (reader.HasAttributes)
                                            {
                                                // handle default sheet
                                                var attributeString = reader.GetAttribute("activeSheet");
                                                if (!string.IsNullOrEmpty(attributeString))
                                                {
                                                    try
                                                    {
                                                        // Example: activeSheet="2" makes the third worksheet
                                                        // active when the workbook end tag is reached,
                                                        // because the sheet index is zero-based.
                                                        activeSheet = Convert.ToInt32(attributeString);
                                                    }
                                                    catch (FormatException fe)
                                                    {
                                                        Log.Error(
                                                            "exceptionInfo: wrong number format, expected Integer, got :"
                                                            + attributeString);
                                                        Log.Error("exception message " + fe.Message);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // did we find a sheet tag
                                            if ((this.WorksheetIndex <= -1 || format != SpreadSheetFormats.CSV)
                                                && element == "sheet")
                                            {
                                                // increment worksheetindex
                                                this.WorksheetIndex++;

                                                // does workbook already have than much worksheets?
                                                if (this.WorksheetIndex + 1 > wb.Worksheets.Count)
                                                {
                                                    // if not add one
                                                    wb.Worksheets.Add();
                                                }

                                                // check for attributes
                                                if (reader.HasAttributes)
                                                {
                                                    // check for headline of worksheet
                                                    var sheetName = reader.GetAttribute("name");
                                                    // Before this point the sheet index was raised, and
                                                    // one worksheet was added only when the index ran
                                                    // past the sheets already present. With one sheet
                                                    // present, index 0 reuses it and index 1 adds a
                                                    // second. Without a non-empty name attribute the
                                                    // worksheet keeps the name it already has.
                                                    if (!string.IsNullOrEmpty(sheetName))
                                                    {
                                                        // cutoff Sheetname to 31 characters cause its a allowed 
                                                        // maximum of all excel and open office formats.
                                                        this.ProcessSheetname(ref sheetName);
                                                        // ProcessSheetname has already cut the name to 31
                                                        // characters and made it differ from every name used
                                                        // earlier in this export.
                                                        wb.Worksheets[this.WorksheetIndex].Name = sheetName;
                                                    }
                                                }

                                                // This fit runs as the sheet starts. Columns are
                                                // fitted again one by one after the whole document
                                                // is parsed, when their content exists.
                                                wb.Worksheets[this.WorksheetIndex].AutoFitColumns();

                                                // update current parsing state
                                                currentState = ParserStates.SHEET;
                                                // From here on, row and col tags write into this
                                                // sheet's cells, and the SHEET state is what lets
                                                // the inner tag switch run.
                                                currentCells = wb.Worksheets[this.WorksheetIndex].Cells;

                                                // reset state to parsing at the beginning of sheet
                                                rowIndex = -1;
                                                // Row and column counters restart for every sheet,
                                                // and rowIndex -1 makes the first row tag land on
                                                // row 0. Freeze positions are not reset here but at
                                                // the sheet end tag.
                                                colIndex = 0;
                                                rowLength = 0;
                                                currentCellXSpan = 1;
                                                currentCellYSpan = 1;
                                            }
                                            else if (currentState != ParserStates.NOTHING)
                                            {
                                                // did we find a row tag
                                                switch (element)
                                                {
                                                    case "row":
                                                        {
                                                            currentState = ParserStates.ROW;

                                                            // colIndex is set to -1 so that the first col tag of
                                                            // this row moves it to column 0.
                                                            colIndex = -1;

                                                            // increment rowindex, and insert new row if necessary
                                                            rowIndex++;
                                                            // MaxRow is the index of the last row that holds
                                                            // cells, and it is -1 on an empty sheet. A row is
                                                            // inserted only when rowIndex lies past it.
                                                            if (currentCells.MaxRow < rowIndex)
                                                            {
                                                                currentCells.InsertRow(rowIndex);
                                                            }

                                                            // do we already know how many columns we have
                                                            // so lets insert them
                                                            int ci;
                                                            // rowLength is the widest column count seen so far
                                                            // in this sheet. Every such column gets the workbook
                                                            // default style in the new row before any col tag of
                                                            // the row sets its own style.
                                                            for (ci = 0; ci < rowLength; ci++)
                                                            {
                                                                currentCells[rowIndex, ci].SetStyle(
                                                                    wb.DefaultStyle);
                                                            }

                                                            // test if attributes are supplied
                                                            if (reader.HasAttributes)
                                                            {
                                                                var attributeString = reader.GetAttribute("freeze");
                                                                // freeze counts only when it is exactly "true", and
                                                                // never for CSV. A later frozen row replaces an
                                                                // earlier one, while for columns the larger index is
                                                                // kept.
                                                                if (attributeString != null && attributeString.Equals("true")
                                                                    && format != SpreadSheetFormats.CSV)
                                                                {
                                                                    // Example: freeze on the first row gives rowfreeze
                                                                    // 0, which the sheet end turns into a pane with one
                                                                    // frozen row.
                                                                    rowfreeze = rowIndex;
                                                                }
                                                            }

                                                            // Every row start records (sheet, row) so that
                                                            // AutoFitRow can run on it after parsing.
                                                            columnindices.Add(new Tuple<int, int>(this.WorksheetIndex, rowIndex));

                                                            break;
                                                        }

                                                    case "col":
                                                        {
                                                            // Each cell starts from a fresh style from the
                                                            // helper, so no property of the previous cell
                                                            // carries over.
                                                            currentCellStyle = styleHelper.CreateStyle();
                                                            currentState = ParserStates.COL;

                                                            // increment column-index
                                                            colIndex++;

                                                            // do we know enough columns, otherwise insert a new one!
                                                            if (colIndex + 1 > rowLength)
                                                            {
                                                                // rowLength counts the columns created so far in
                                                                // this sheet, and a column is inserted at index
                                                                // rowLength only when this cell lies beyond them.
                                                                // Example: in the first row rowLength 0 and colIndex
                                                                // 0 give an insert and rowLength 1, and a second col
                                                                // gives rowLength 2.
                                                                currentCells.InsertColumn(rowLength);
                                                                rowLength++;
                                                            }

                                                            // The base style is applied right away, so the cell
                                                            // holds it even before its end tag writes the style
                                                            // gathered for it.
                                                            styleHelper.SetBaseStyle(currentCells[rowIndex, colIndex]);

                                                            var currentIndexPair = new Tuple<int, int>(
                                                                this.WorksheetIndex, colIndex);

                                                            // SingleOrDefault yields null when no pair matches,
                                                            // so each (sheet, column) is added once. Because the
                                                            // list never holds duplicates, SingleOrDefault never
                                                            // meets two matches and does not throw.
                                                            if (
                                                                autoFitNeeded.SingleOrDefault(
                                                                    c =>
                                                                    c.Item1 == this.WorksheetIndex
                                                                    && c.Item2 == colIndex) == null)
                                                            {
                                                                autoFitNeeded.Add(currentIndexPair);
                                                                Log.Trace(
                                                                    "added sheet " + this.WorksheetIndex + " col "
                                                                    + colIndex);
                                                            }

                                                            if (reader.HasAttributes)
                                                            {
                                                                var freezeAttribute = reader.GetAttribute("freeze");
                                                                if (freezeAttribute != null
                                                                    && format != SpreadSheetFormats.CSV
                                                                    && freezeAttribute.Equals("true"))
                                                                {
                                                                    // Column freeze keeps the largest frozen column
                                                                    // index of the sheet. Example: freeze on columns 0
                                                                    // and 2 leaves colfreeze 2, which freezes three
                                                                    // columns.
                                                                    if (colIndex > colfreeze)
                                                                    {
                                                                        colfreeze = colIndex;
                                                                    }
                                                                }

                                                                var currentNumFormat = reader.GetAttribute("numericFormat");
                                                                // A numericFormat string becomes the cell's Custom
                                                                // format, and the StyleFlag limits SetStyle to the
                                                                // number format part.
                                                                if (!string.IsNullOrEmpty(currentNumFormat))
                                                                {
                                                                    var myStyle = currentCells[rowIndex, colIndex].GetStyle();
                                                                    var sFlag = new StyleFlag
                                                                                    {
                                                                        NumberFormat = true
                                                                    };

                                                                    // The style read from the cell already carries the
                                                                    // base style. With Custom added it replaces the
                                                                    // working style, so ProcessColumAttributes below
                                                                    // ignores a type attribute, and the end tag converts
                                                                    // the text to a double instead of storing a string.
                                                                    myStyle.Custom = currentNumFormat;
                                                                    currentCellStyle = myStyle;
                                                                    currentCells[rowIndex, colIndex].SetStyle(
                                                                        myStyle, 
                                                                        sFlag);
                                                                }

                                                                // Borders, wrap, font name and size, text color and
                                                                // the type-based number format are read into
                                                                // currentCellStyle by reference. textColor also
                                                                // reaches the current run when one already exists.
                                                                this.ProcessColumAttributes(
                                                                    reader, 
                                                                    ref currentCellStyle, 
                                                                    ref currentFontStyle);

                                                                var attributeString = reader.GetAttribute("span");
                                                                // span and rowspan give the merge width and height.
                                                                // A non-integer value leaves the count at 1, which
                                                                // means no merge in that direction.
                                                                if (!string.IsNullOrEmpty(attributeString))
                                                                {
                                                                    this.ConvertStringToInt(
                                                                        attributeString, 
                                                                        ref currentCellXSpan);
                                                                }

                                                                var rowAttributeString = reader.GetAttribute("rowspan");
                                                                if (!string.IsNullOrEmpty(rowAttributeString))
                                                                {
                                                                    this.ConvertStringToInt(
                                                                        rowAttributeString, 
                                                                        ref currentCellYSpan);
                                                                }

                                                                var attributeWidth = reader.GetAttribute("width");
                                                                if (!string.IsNullOrEmpty(attributeWidth))
                                                                {
                                                                    double width;
                                                                    // width is parsed with the current culture. On
                                                                    // success the column width is set and the column is
                                                                    // recorded, so the final auto-fit pass leaves it
                                                                    // alone. A width that does not parse is ignored, and
                                                                    // the column stays open to auto-fit.
                                                                    if (double.TryParse(attributeWidth, out width))
                                                                    {
                                                                        styleHelper.SetColumnsWidth(
                                                                            wb.Worksheets[this.WorksheetIndex], 
                                                                            colIndex, 
                                                                            width);
                                                                        // Same once-only check as for autoFitNeeded, keyed
                                                                        // by (sheet, column).
                                                                        if (
                                                                            columnHasSetWidth.SingleOrDefault(
                                                                                c =>
                                                                                c.Item1 == this.WorksheetIndex
                                                                                && c.Item2 == colIndex) == null)
                                                                        {
                                                                            columnHasSetWidth.Add(
                                                                                new Tuple<int, int>(
                                                                                    this.WorksheetIndex, 
                                                                                    colIndex));
                                                                            Log.Trace(
                                                                                "added sheet " + this.WorksheetIndex
                                                                                + " col " + colIndex);
                                                                        }
                                                                    }
                                                                }

                                                                var backgroundColorString = reader.GetAttribute("backgroundColor");
                                                                // The color is kept in currentBackgroundColor and
                                                                // applied only when SetBaseStyle runs at the cell
                                                                // end. A value ColorTranslator cannot read is
                                                                // logged, and the earlier color stays.
                                                                if (!string.IsNullOrEmpty(backgroundColorString))
                                                                {
                                                                    try
                                                                    {
                                                                        currentBackgroundColor =
                                                                            System.Drawing.ColorTranslator.FromHtml(
                                                                                backgroundColorString);
                                                                    }
                                                                    catch (Exception e)
                                                                    {
                                                                        Log.Error(
                                                                            "exceptionInfo: wrong format at Backgroundcolor, got :"
                                                                            + reader.Value);
                                                                        Log.Error("exception message " + e.Message);
                                                                    }
                                                                }

                                                                var horizontalAlignmentString = reader.GetAttribute("textAlignment");
                                                                // The alignment is stored in currentCellStyle and
                                                                // also applied to the cell at once. Unknown values
                                                                // map to Left.
                                                                if (!string.IsNullOrEmpty(horizontalAlignmentString))
                                                                {
                                                                    currentCellStyle.HorizontalAlignment =
                                                                        this.ParseTextAlignmentAttribute(
                                                                            horizontalAlignmentString);
                                                                    styleHelper.SetHorizontalAlignment(
                                                                        wb.Worksheets[this.WorksheetIndex], 
                                                                        rowIndex, 
                                                                        colIndex, 
                                                                        currentCellStyle.HorizontalAlignment);
                                                                }

                                                                var verticalAlignmentString = reader.GetAttribute("verticalAlignment");

                                                                // Vertical alignment is read last. Without it the
                                                                // break just leaves the col case, since nothing
                                                                // follows in that case. Unknown values map to Top.
                                                                if (string.IsNullOrEmpty(verticalAlignmentString))
                                                                {
                                                                    break;
                                                                }

                                                                currentCellStyle.VerticalAlignment =
                                                                    this.ParseVerticalAlignmentAttribute(
                                                                        verticalAlignmentString);
                                                                styleHelper.SetVerticalAlignment(
                                                                    wb.Worksheets[this.WorksheetIndex], 
                                                                    rowIndex, 
                                                                    colIndex, 
                                                                    currentCellStyle.VerticalAlignment);
                                                            }

                                                            break;
                                                        }

                                                    case "textcolor":
                                                        // An inline textcolor tag takes effect only inside a
                                                        // cell; elsewhere it is ignored.
                                                        if (currentState == ParserStates.COL)
                                                        {
                                                            var textcolorString = reader.GetAttribute("color");
                                                            if (!string.IsNullOrEmpty(textcolorString))
                                                            {
                                                                // Every inline style tag uses the same steps. With
                                                                // no run open, the new run starts from the cell's
                                                                // font. Otherwise StoreStyle first records the text
                                                                // so far under the old run and pushes a copy of it,
                                                                // so the matching end tag can restore the enclosing
                                                                // style.
                                                                if (currentFontStyle == null)
                                                                {
                                                                    currentFontStyle = new FontStyle(currentCellStyle.Font);
                                                                }
                                                                else
                                                                {
                                                                    this.StoreStyle(
                                                                        currentFontStyle, 
                                                                        ref currentStartAtIndex, 
                                                                        currentColumnText.Length, 
                                                                        ref currentLength);
                                                                }

                                                                try
                                                                {
                                                                    currentFontStyle.textColor =
                                                                        System.Drawing.ColorTranslator.FromHtml(
                                                                            textcolorString);
                                                                    // textColorIsSet marks the color as explicit, and
                                                                    // only runs with this mark override the character
                                                                    // color when the runs are applied.
                                                                    currentFontStyle.textColorIsSet = true;
                                                                }
                                                                catch (FormatException fe)
                                                                {
                                                                    Log.Error(
                                                                        "exceptionInfo: wrong format at Textcolor, got :"
                                                                        + reader.Value);
                                                                    Log.Error("exception message " + fe.Message);
                                                                }
                                                            }
                                                        }

                                                        break;

                                                    case "font":
                                                        // The font tag counts as given when either a name or
                                                        // an integer size is present. A tag with neither
                                                        // leaves the run state as it was.
                                                        var nameIsSet = false;
                                                        string fontName = null;
                                                        var fontSize = -1;
                                                        var fontNameString = reader.GetAttribute("name");
                                                        if (!string.IsNullOrEmpty(fontNameString))
                                                        {
                                                            nameIsSet = true;
                                                            fontName = fontNameString;
                                                        }

                                                        var fontSizeString = reader.GetAttribute("size");
                                                        // ConvertStringToInt keeps fontSize at -1 when the
                                                        // text is not an integer, and -1 later means the run
                                                        // keeps its current size.
                                                        if (!string.IsNullOrEmpty(fontSizeString)
                                                            && this.ConvertStringToInt(fontSizeString, ref fontSize))
                                                        {
                                                            nameIsSet = true;
                                                        }

                                                        if (nameIsSet)
                                                        {
                                                            if (currentFontStyle == null)
                                                            {
                                                                currentFontStyle = new FontStyle(currentCellStyle.Font);
                                                            }
                                                            else
                                                            {
                                                                this.StoreStyle(
                                                                    currentFontStyle, 
                                                                    ref currentStartAtIndex, 
                                                                    currentColumnText.Length, 
                                                                    ref currentLength);
                                                            }

                                                            // Only the properties given on the tag replace those
                                                            // inherited from the enclosing run or the cell font.
                                                            if (fontName != null)
                                                            {
                                                                currentFontStyle.name = fontName;
                                                            }

                                                            if (fontSize > -1)
                                                            {
                                                                currentFontStyle.size = fontSize;
                                                            }
                                                        }

                                                        break;

                                                    case "underline":
                                                        var underlineTypeString = reader.GetAttribute("type");
                                                        if (!string.IsNullOrEmpty(underlineTypeString))
                                                        {
                                                            // Underline types are matched case-insensitively. An
                                                            // unknown value gives None, which turns underlining
                                                            // off for this run.
                                                            var underlineType = this.ParseUnderlineTypeAttribute(
                                                                underlineTypeString);
                                                            if (currentFontStyle == null)
                                                            {
                                                                currentFontStyle = new FontStyle(currentCellStyle.Font);
                                                            }
                                                            else
                                                            {
                                                                this.StoreStyle(
                                                                    currentFontStyle, 
                                                                    ref currentStartAtIndex, 
                                                                    currentColumnText.Length, 
                                                                    ref currentLength);
                                                            }

                                                            currentFontStyle.underlineType = underlineType;

                                                            // When the cell carries a non-zero Number or a
                                                            // custom format, the underline is also put on the
                                                            // whole-cell font. Values written by the non-string
                                                            // branches at the end tag receive no character runs,
                                                            // so the whole-cell font is the only place the style
                                                            // can show for them.
                                                            if (currentCellStyle.Number != 0
                                                                || currentCellStyle.Custom != string.Empty)
                                                            {
                                                                currentCellStyle.Font.Underline = underlineType;
                                                            }
                                                        }

                                                        break;

                                                    case "strike":
                                                        var strikeTypeString = reader.GetAttribute("type");
                                                        if (!string.IsNullOrEmpty(strikeTypeString))
                                                        {
                                                            // Same run handling as underline: unknown strike
                                                            // values give None, and formatted cells also get the
                                                            // strike on the whole-cell font.
                                                            var strikeType = this.ParseTextStrikeTypeAttribute(
                                                                strikeTypeString);
                                                            if (currentFontStyle == null)
                                                            {
                                                                currentFontStyle = new FontStyle(currentCellStyle.Font);
                                                            }
                                                            else
                                                            {
                                                                this.StoreStyle(
                                                                    currentFontStyle, 
                                                                    ref currentStartAtIndex, 
                                                                    currentColumnText.Length, 
                                                                    ref currentLength);
                                                            }

                                                            currentFontStyle.strikeType = strikeType;

                                                            if (currentCellStyle.Number != 0
                                                                || currentCellStyle.Custom != string.Empty)
                                                            {
                                                                currentCellStyle.Font.StrikeType = strikeType;
                                                            }
                                                        }

                                                        break;

                                                    case "backgroundcolor":
                                                        // In its tag form, backgroundcolor holds the color
                                                        // as text. The text node sets the cell background,
                                                        // and the end tag returns the state to COL.
                                                        currentState = ParserStates.BACKGROUNDCOLOR;

                                                        break;

                                                    case "italic":
                                                        if (currentFontStyle == null)
                                                        {
                                                            currentFontStyle = new FontStyle(currentCellStyle.Font);
                                                        }
                                                        else
                                                        {
                                                            this.StoreStyle(
                                                                currentFontStyle, 
                                                                ref currentStartAtIndex, 
                                                                currentColumnText.Length, 
                                                                ref currentLength);
                                                        }

                                                        // Italic is only switched on here. A nested run
                                                        // inherits it from the copy of the enclosing style,
                                                        // and no tag turns it off again inside that run.
                                                        currentFontStyle.isItalic = true;

                                                        if (currentCellStyle.Number != 0
                                                            || currentCellStyle.Custom != string.Empty)
                                                        {
                                                            currentCellStyle.Font.IsItalic = true;
                                                        }

                                                        break;
                                                    case "bold":
                                                        if (currentFontStyle == null)
                                                        {
                                                            currentFontStyle = new FontStyle(currentCellStyle.Font);
                                                        }
                                                        else
                                                        {
                                                            this.StoreStyle(
                                                                currentFontStyle, 
                                                                ref currentStartAtIndex, 
                                                                currentColumnText.Length, 
                                                                ref currentLength);
                                                        }

                                                        // Bold follows the same pattern as italic, including
                                                        // the copy to the whole-cell font for formatted
                                                        // cells.
                                                        currentFontStyle.isBold = true;

                                                        if (currentCellStyle.Number != 0
                                                            || currentCellStyle.Custom != string.Empty)
                                                        {
                                                            currentCellStyle.Font.IsBold = true;
                                                        }

                                                        break;
                                                    // left, center and right set horizontal alignment on
                                                    // the cell style, which is written at the cell end.
                                                    // They open no run and do not change the parser
                                                    // state.
                                                    case "left":
                                                        currentCellStyle.HorizontalAlignment =
                                                            TextAlignmentType.Left;
                                                        break;
                                                    case "center":
                                                        currentCellStyle.HorizontalAlignment =
                                                            TextAlignmentType.Center;
                                                        break;
                                                    case "right":
                                                        currentCellStyle.HorizontalAlignment =
                                                            TextAlignmentType.Right;
                                                        break;
                                                    default:
                                                        {
                                                            // if there is no more case, reset current parser status
                                                            currentState = ParserStates.SHEET;
                                                            break;
                                                        }
                                                }
                                            }
                                        }

                                        // necessary for empty cells to still update style properties
                                        if (reader.IsEmptyElement && element != "row")
                                        {
                                            // XmlReader reports no end tag for a self-closing
                                            // element, so an empty col is styled here instead of
                                            // at its end tag. The per-cell state is reset the same
                                            // way the col end tag resets it. Empty row tags are
                                            // skipped, as a row has no cell style of its own.
                                            styleHelper.SetBaseStyle(
                                                currentCells[rowIndex, colIndex], 
                                                currentCellStyle, 
                                                currentBackgroundColor);

                                            currentCellStyle = styleHelper.CreateStyle();
                                            currentBackgroundColor = Color.Transparent;
                                            currentFontStyle = null;
                                            currentStartAtIndex = 0;
                                            currentLength = 0;
                                        }

                                        if (this.CallbackReceiver != null)
                                        {
                                            // One progress unit per start tag, plus one more after
                                            // the read loop finishes.
                                            this.CallbackReceiver.Done(1);
                                        }

                                        break;
                                    case XmlNodeType.EndElement:
                                        Log.Trace("/" + reader.Name);

                                        switch (element)
                                        {
                                            case "workbook":
                                                if (format != SpreadSheetFormats.CSV)
                                                {
                                                    // The active sheet is set only at the workbook end,
                                                    // once all sheets have been created.
                                                    wb.Worksheets.ActiveSheetIndex = activeSheet;
                                                }

                                                break;
                                            case "col":
                                                {
                                                    end = currentColumnText.ToString();

                                                    // The builder is emptied as soon as its text is
                                                    // taken, so the next cell starts with no text.
                                                    currentColumnText.Clear();

                                                    // Cell text is cut only for the two targets with a
                                                    // known cap. Example: 40000 characters become the
                                                    // first 32767 for EXCEL, and 70000 become the first
                                                    // 65535 for OPENOFFICE, and a warning is sent each
                                                    // time. Other targets keep the full text.
                                                    if (format == SpreadSheetFormats.EXCEL
                                                        && end.Length >= ExcelCellLimit)
                                                    {
                                                        end = end.Remove(ExcelCellLimit);
                                                        if (CallbackReceiver != null)
                                                        {
                                                            CallbackReceiver.Warning(
                                                                $"removed characters from cell exceding the {ExcelCellLimit} maximum of Excel format");
                                                        }
                                                    }
                                                    else if (format == SpreadSheetFormats.OPENOFFICE
                                                             && end.Length >= OpenOfficeCellLimit)
                                                    {
                                                        end = end.Remove(OpenOfficeCellLimit);
                                                        if (CallbackReceiver != null)
                                                        {
                                                            CallbackReceiver.Warning(
                                                                $"removed characters from cell exceding the {OpenOfficeCellLimit} maximum of Calc format");
                                                        }
                                                    }

                                                    // A run is still open here if any inline tag was
                                                    // used in this cell, and the text since the last run
                                                    // boundary is recorded under it. Example: for "some
                                                    // <b>bold</b> text", the bold end tag recorded bold
                                                    // at 5..8, and this step records the plain cell font
                                                    // at 9..13. "some " needs no run because no run was
                                                    // open yet.
                                                    if (currentFontStyle != null)
                                                    {
                                                        // add last style to the list
                                                        var styleRange = new FontStyleRange(
                                                            currentFontStyle, 
                                                            currentStartAtIndex, 
                                                            currentLength);
                                                        this.cellStyles.Add(styleRange);
                                                    }

                                                    if (this.usedFontStyles.Count > 0)
                                                    {
                                                        currentFontStyle = this.usedFontStyles.Pop();
                                                    }
                                                    else
                                                    {
                                                        currentFontStyle = new FontStyle(currentCellStyle.Font);
                                                    }

                                                    currentStartAtIndex += currentLength;
                                                    currentLength = 0;

                                                    // insert cells have to be fit
                                                    switch (currentCellStyle.Number)
                                                    {
                                                        // The String type and any Number not listed below
                                                        // take this branch. Only with no Custom format is
                                                        // the text written as a string together with its
                                                        // character runs.
                                                        case (int)SpreadSheetCellTypes.CellTypeString:
                                                        default:
                                                            {
                                                                if (currentCellStyle.Custom.Length == 0)
                                                                {
                                                                    // A leading apostrophe is doubled before PutValue:
                                                                    // "'abc" is written as "''abc".
                                                                    if (end.StartsWith("'"))
                                                                    {
                                                                        end = "'" + end;
                                                                    }

                                                                    // The string is written first so that Characters()
                                                                    // below can address ranges inside it.
                                                                    currentCells[rowIndex, colIndex].PutValue(end);

                                                                    // iterate over cellstyles list and add them to the current column.
                                                                    foreach (var styleRange in this.cellStyles)
                                                                    {
                                                                        // Each recorded run becomes a character range of the
                                                                        // cell. Name and size are applied only when the run
                                                                        // defines them, and bold, italic, strike and
                                                                        // underline always. Color is applied only when it
                                                                        // was set explicitly, so colors inherited from the
                                                                        // cell font are not written onto the range.
                                                                        var range = currentCells[
                                                                                        rowIndex, 
                                                                                        colIndex].Characters(
                                                                            styleRange.StartIndex, 
                                                                                            styleRange.Length);
                                                                        var fontNameString = styleRange.FontStyle.name;

                                                                        if (fontNameString != null)
                                                                        {
                                                                            range.Font.Name = fontNameString;
                                                                        }

                                                                        if (styleRange.FontStyle.size > -1)
                                                                        {
                                                                            range.Font.Size = styleRange.FontStyle.size;
                                                                        }

                                                                        range.Font.IsBold = styleRange.FontStyle.isBold;
                                                                        range.Font.IsItalic = styleRange.FontStyle.isItalic;
                                                                        range.Font.StrikeType =
                                                                            styleRange.FontStyle.strikeType;

                                                                        // IsStrikeout is kept in step with StrikeType: None
                                                                        // clears it, and Single or Double sets it.
                                                                        if (
                                                                            range.Font.StrikeType
                                                                            == TextStrikeType.None)
                                                                        {
                                                                            range.Font.IsStrikeout = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            range.Font.IsStrikeout = true;
                                                                        }

                                                                        range.Font.Underline =
                                                                            styleRange.FontStyle.underlineType;

                                                                        Log.Trace(
                                                                            "underline "
                                                                            + range.Font.Underline.ToString());

                                                                        if (styleRange.FontStyle.textColorIsSet)
                                                                        {
                                                                            range.Font.Color =
                                                                                styleRange.FontStyle.textColor;
                                                                        }
                                                                    }

                                                                    break;
                                                                }

                                                                // otherwise treat it as a number because its custom textstring will caused a error/crash if stringcontent is put in formated cell
                                                                try
                                                                {
                                                                    // Empty text leaves the cell empty. With the
                                                                    // invariant culture, "1.5" reads as one and a half
                                                                    // whatever the machine culture is. Text such as
                                                                    // "abc" raises FormatException, which is logged and
                                                                    // also leaves the cell empty.
                                                                    if (end.Length > 0)
                                                                    {
                                                                        currentCells[rowIndex, colIndex].PutValue(
                                                                            Convert.ToDouble(
                                                                                end, 
                                                                                System.Globalization.CultureInfo.InvariantCulture));
                                                                    }
                                                                }
                                                                catch (FormatException fe)
                                                                {
                                                                    Log.Error(
                                                                        "exceptionInfo: wrong format , expected float, got :"
                                                                        + end);
                                                                    Log.Error(
                                                                        "exception message " + fe.Message);
                                                                }

                                                                break;
                                                            }

                                                        case (int)SpreadSheetCellTypes.CellTypeDate:
                                                            {
                                                                try
                                                                {
                                                                    if (end.Length > 0)
                                                                    {
                                                                        // Dates are parsed with the current culture, unlike
                                                                        // the numeric branches. A date that does not parse
                                                                        // is logged, and the cell stays empty.
                                                                        var dateInColl = Convert.ToDateTime(end);
                                                                        currentCells[rowIndex, colIndex].PutValue(
                                                                            dateInColl);
                                                                    }
                                                                }
                                                                catch (FormatException fe)
                                                                {
                                                                    Log.Error(
                                                                        "exceptionInfo: wrong format, expected date string, got :"
                                                                        + end);
                                                                    Log.Error(
                                                                        "exception message " + fe.Message);
                                                                }

                                                                break;
                                                            }

                                                        case (int)SpreadSheetCellTypes.CellTypeInteger:
                                                            {
                                                                try
                                                                {
                                                                    // Integers go through Convert.ToInt32 with the
                                                                    // current culture. "3000000000" is beyond Int32, and
                                                                    // its OverflowException is logged like a format
                                                                    // error, leaving the cell empty.
                                                                    if (end.Length > 0)
                                                                    {
                                                                        currentCells[rowIndex, colIndex].PutValue(
                                                                            Convert.ToInt32(end));
                                                                    }
                                                                }
                                                                catch (FormatException fe)
                                                                {
                                                                    Log.Error(
                                                                        "exceptionInfo: wrong format, expected Integer, got :"
                                                                        + end);
                                                                    Log.Error(
                                                                        "exception message " + fe.Message);
                                                                }
                                                                catch (OverflowException oe)
                                                                {
                                                                    Log.Error(
                                                                        "exceptionInfo: value out of range, expected Integer, got :"
                                                                        + end);
                                                                    Log.Error(
                                                                        "exception message " + oe.Message);
                                                                }

                                                                break;
                                                            }

                                                        case (int)SpreadSheetCellTypes.CellTypeFloat:
                                                            {
                                                                try
                                                                {
                                                                    if (end.Length > 0)
                                                                    {
                                                                        // Float and currency values are parsed the same way
                                                                        // as custom-formatted ones, using the invariant
                                                                        // culture, so the decimal point is always a dot
                                                                        // here.
                                                                        currentCells[rowIndex, colIndex].PutValue(
                                                                            Convert.ToDouble(
                                                                                end, 
                                                                                System.Globalization.CultureInfo.InvariantCulture));
                                                                    }
                                                                }
                                                                catch (FormatException fe)
                                                                {
                                                                    Log.Error(
                                                                        "exceptionInfo: wrong format, expected float, got :"
                                                                        + end);
                                                                    Log.Error(
                                                                        "exception message " + fe.Message);
                                                                }

                                                                break;
                                                            }

                                                        case (int)SpreadSheetCellTypes.CellTypeCurrency:
                                                            {
                                                                try
                                                                {
                                                                    if (end.Length > 0)
                                                                    {
                                                                        currentCells[rowIndex, colIndex].PutValue(
                                                                            Convert.ToDouble(
                                                                                end, 
                                                                                System.Globalization.CultureInfo.InvariantCulture));
                                                                    }
                                                                }
                                                                catch (FormatException fe)
                                                                {
                                                                    Log.Error(
                                                                        "exceptionInfo: wrong format, expected currency, got :"
                                                                        + end);
                                                                    Log.Error(
                                                                        "exception message " + fe.Message);
                                                                }

                                                                break;
                                                            }

                                                        case (int)SpreadSheetCellTypes.CellTypePercentage:
                                                            {
                                                                try
                                                                {
                                                                    if (end.Length > 0)
                                                                    {
                                                                        // The text is a percent figure, and the stored value
                                                                        // is its fraction: "25" becomes 0.25.
                                                                        var value = Convert.ToDouble(
                                                                            end, 
                                                                            System.Globalization.CultureInfo.InvariantCulture) / 100.0;

                                                                        currentCells[rowIndex, colIndex].PutValue(value);
                                                                    }
                                                                }
                                                                catch (FormatException fe)
                                                                {
                                                                    Log.Error(
                                                                        "exceptionInfo: wrong format, expected percentage, got :"
                                                                        + end);
                                                                    Log.Error(
                                                                        "exception message " + fe.Message);
                                                                }

                                                                break;
                                                            }
                                                    }

                                                    // Runs belong to a single cell, so the list is
                                                    // emptied before the next col tag.
                                                    this.cellStyles.Clear();
                                                    // valueColIndex keeps the first column of the merge,
                                                    // because colIndex moves to the merge's last column
                                                    // below.
                                                    var valueColIndex = colIndex;

                                                    // do some extra work if yspan or a xspan is given
                                                    if (currentCellXSpan > 1 || currentCellYSpan > 1)
                                                    {
                                                        if (currentCellYSpan > 1)
                                                        {
                                                            // A rowspan of n inserts n-1 rows directly below the
                                                            // current row before merging. Example: rowspan 3 at
                                                            // row 4 inserts rows 5 and 6 and shifts content that
                                                            // was below down by two.
                                                            currentCells.InsertRows(
                                                                rowIndex + 1, 
                                                                currentCellYSpan - 1);
                                                        }

                                                        // Merge takes the top-left cell, then the number of
                                                        // rows, then the number of columns. Example: row 2,
                                                        // column 1 with rowspan 2 and span 3 merges rows 2-3
                                                        // across columns 1-3.
                                                        currentCells.Merge(
                                                            rowIndex, 
                                                            colIndex, 
                                                            currentCellYSpan, 
                                                            currentCellXSpan);

                                                        if (currentCellXSpan > 1)
                                                        {
                                                            // colIndex jumps to the merge's last column so that
                                                            // the next col tag lands right after it, and
                                                            // rowLength grows to cover the merged columns.
                                                            // Example: colIndex 1 with span 3 gives colIndex 3,
                                                            // the next cell at 4, and rowLength of at least 4.
                                                            colIndex += currentCellXSpan - 1;
                                                            if (colIndex + 1 > rowLength)
                                                            {
                                                                rowLength = colIndex + 1;
                                                            }
                                                        }
                                                    }

                                                    // Spans are reset for each cell, so a span attribute
                                                    // affects only its own col.
                                                    currentCellXSpan = 1;
                                                    currentCellYSpan = 1;
                                                    currentState = ParserStates.ROW;
                                                    // The style is applied to the cell that holds the
                                                    // value, which is the first cell of a horizontal
                                                    // merge.
                                                    styleHelper.SetBaseStyle(
                                                        currentCells[rowIndex, valueColIndex], 
                                                        currentCellStyle, 
                                                        currentBackgroundColor);

                                                    // Once the style is written, the per-cell state goes
                                                    // back to its defaults, the same as the reset done
                                                    // for empty col tags.
                                                    currentCellStyle = styleHelper.CreateStyle();
                                                    currentBackgroundColor = Color.Transparent;
                                                    currentFontStyle = null;
                                                    currentStartAtIndex = 0;
                                                    currentLength = 0;
                                                    break;
                                                }

                                            case "bold":
                                            case "italic":
                                            case "textcolor":
                                            case "font":
                                            case "underline":
                                            case "strike":
                                                {
                                                    // At the end of an inline style tag, the text since
                                                    // the last boundary is recorded with the closing
                                                    // run's style. The enclosing style is then popped
                                                    // from the stack, or, if none was pushed, a style
                                                    // built from the cell font takes over for the text
                                                    // that follows. Example: in "<i>ita<u>li</u>c</i>"
                                                    // the u end tag records italic+underline at 3..4 and
                                                    // restores plain italic for "c".
                                                    var styleRange = new FontStyleRange(
                                                        currentFontStyle, 
                                                        currentStartAtIndex, 
                                                        currentLength);
                                                    this.cellStyles.Add(styleRange);

                                                    if (this.usedFontStyles.Count > 0)
                                                    {
                                                        currentFontStyle = this.usedFontStyles.Pop();
                                                    }
                                                    else
                                                    {
                                                        currentFontStyle = new FontStyle(currentCellStyle.Font);
                                                    }

                                                    // reset length of colored text
                                                    currentStartAtIndex += currentLength;
                                                    // The next run begins right after the text just
                                                    // recorded, with nothing measured yet.
                                                    currentLength = 0;
                                                    break;
                                                }

                                            case "xspan":
                                            case "yspan":
                                            case "backgroundcolor":
                                                // The end of backgroundcolor, xspan or yspan returns
                                                // the state to COL, so further text of the cell is
                                                // gathered again.
                                                currentState = ParserStates.COL;
                                                break;
                                        }

                                        // finish the sheet if its end has been reached
                                        if (element == "sheet")
                                        {
                                            if (format == SpreadSheetFormats.CSV)
                                            {
                                                // In CSV mode the end of the first sheet stops the
                                                // read loop, so the CSV output holds only that
                                                // sheet's data.
                                                currentState = ParserStates.FINISHIT;
                                            }
                                            else
                                            {
                                                if (rowfreeze > -1 || colfreeze > -1)
                                                {
                                                    // FreezePanes gets the first unfrozen row and
                                                    // column, then the counts of frozen rows and
                                                    // columns, each one past the last frozen index.
                                                    // Example: rowfreeze 0 and colfreeze -1 give (1, 0,
                                                    // 1, 0), which freezes the top row and no columns.
                                                    wb.Worksheets[this.WorksheetIndex].FreezePanes(
                                                        rowfreeze + 1, 
                                                        colfreeze + 1, 
                                                        rowfreeze + 1, 
                                                        colfreeze + 1);
                                                }

                                                // Freeze positions and the state are cleared, so the
                                                // next sheet starts unfrozen and is parsed only
                                                // after its own sheet tag.
                                                rowfreeze = -1;
                                                colfreeze = -1;
                                                currentState = ParserStates.NOTHING;
                                            }
                                        }

                                        break;
                                    case XmlNodeType.Text:
                                        Log.Trace(reader.Value);
                                        switch (currentState)
                                        {
                                            case ParserStates.COL:
                                                // Each text node overwrites start and length, so a
                                                // run boundary refers to the latest text node, while
                                                // the cell text itself keeps growing in the builder.
                                                currentStartAtIndex = currentColumnText.Length;
                                                Log.Trace(
                                                    "current start index: " + currentStartAtIndex);
                                                currentColumnText.Append(reader.Value);

                                                currentLength = reader.Value.Length;
                                                break;

                                            case ParserStates.XSPAN:
                                                this.ConvertStringToInt(reader.Value, ref currentCellXSpan);
                                                break;
                                            case ParserStates.YSPAN:
                                                this.ConvertStringToInt(reader.Value, ref currentCellYSpan);
                                                break;
                                            case ParserStates.TEXTCOLOR:
                                                try
                                                {
                                                    currentCellStyle.Font.Color =
                                                        System.Drawing.ColorTranslator.FromHtml(reader.Value);
                                                    currentState = ParserStates.NOTHING;
                                                }
                                                catch (FormatException fe)
                                                {
                                                    Log.Error(
                                                        "exceptionInfo: wrong format at Textcolor, got :" + reader.Value);
                                                    Log.Error("exception message " + fe.Message);
                                                }

                                                break;
                                            case ParserStates.BACKGROUNDCOLOR:
                                                try
                                                {
                                                    // Text inside a backgroundcolor tag is read as an
                                                    // HTML color, such as a name or #RRGGBB. Text that
                                                    // does not parse is logged, and the earlier color
                                                    // stays.
                                                    currentBackgroundColor =
                                                        System.Drawing.ColorTranslator.FromHtml(reader.Value);
                                                }
                                                catch (Exception e)
                                                {
                                                    Log.Error(
                                                        "exceptionInfo: wrong format at Backgroundcolor, got :"
                                                        + reader.Value);
                                                    Log.Error("exception message " + e.Message);
                                                }

                                                break;
                                            case ParserStates.BOLD:
                                                currentCellStyle.Font.IsBold = true;
                                                break;
                                        }

                                        break;
                                    case XmlNodeType.ProcessingInstruction:
                                    case XmlNodeType.XmlDeclaration:
                                        Log.Trace(reader.Name + " " + reader.Value);
                                        break;
                                    case XmlNodeType.Comment:
                                        Log.Trace(reader.Value);
                                        break;
                                }
                            }
                        }
                        catch (XmlException xe)
                        {
                            Log.Error("exception: " + xe.Message);
                            if (this.CallbackReceiver != null)
                            {
                                this.CallbackReceiver.Exception(Exceptions.XMLMALFORMED, xe.Message);
                            }
                        }
                        finally
                        {
                            // The stream is closed whether the loop finished, met malformed XML or
                            // threw something else.
                            fs.Close();
                        }

                        if (this.CallbackReceiver != null)
                        {
                            this.CallbackReceiver.Done(1);
                        }
                    }

                    // Autofit the columns
                    if (autoFitNeeded.Count > 0)
                    {
                        foreach (var column in autoFitNeeded)
                        {
                            // Columns are fitted once all content exists, skipping any column with
                            // an explicit width so that the requested width is not overwritten.
                            if (
                                columnHasSetWidth.SingleOrDefault(
                                    c => c.Item1 == column.Item1 && c.Item2 == column.Item2) == null)
                            {
                                styleHelper.AutoFitColumn(wb.Worksheets[column.Item1], column.Item2);
                            }
                        }
                    }

                    foreach (var row in columnindices)
                    {
                        // Each recorded row is fitted so that its height follows the content
                        // written into it.
                        wb.Worksheets[row.Item1].AutoFitRow(row.Item2);
                    }

                    // Only the four listed formats are saved. A save failure is reported as
                    // FINALIZEERROR with the output path, and after it URL and Status(0) are still
                    // sent.
                    switch (format)
                    {
                        case SpreadSheetFormats.EXCELXML:
                            {
                                try
                                {
                                    wb.Save(outfile, SaveFormat.Xlsx);
                                }
                                catch (Exception ex)
                                {
                                    if (this.CallbackReceiver != null)
                                    {
                                        this.CallbackReceiver.Exception(
                                            Exceptions.FINALIZEERROR, 
                                            "occured at " + outfile + " message is" + ex.Message);
                                    }
                                }

                                break;
                            }

                        case SpreadSheetFormats.EXCEL:
                            {
                                try
                                {
                                    // CachedFileFolder gives Aspose the system temp folder for
                                    // data it caches while writing the XLS file.
                                    var opts = new XlsSaveOptions { CachedFileFolder = Path.GetTempPath() };
                                    wb.Save(outfile, opts);
                                }
                                catch (Exception ex)
                                {
                                    if (this.CallbackReceiver != null)
                                    {
                                        this.CallbackReceiver.Exception(
                                            Exceptions.FINALIZEERROR, 
                                            "occured at " + outfile + " message is" + ex.Message);
                                    }
                                }

                                break;
                            }

                        case SpreadSheetFormats.CSV:
                            {
                                // The delimiter argument, ';' by default, separates the fields in
                                // the text output.
                                var opts = new TxtSaveOptions { Separator = delimiter };
                                try
                                {
                                    wb.Save(outfile, opts);
                                }
                                catch (Exception ex)
                                {
                                    if (this.CallbackReceiver != null)
                                    {
                                        this.CallbackReceiver.Exception(
                                            Exceptions.FINALIZEERROR, 
                                            "occured at " + outfile + " message is" + ex.Message);
                                    }
                                }

                                break;
                            }

                        case SpreadSheetFormats.OPENOFFICE:
                            {
                                try
                                {
                                    wb.Save(outfile, SaveFormat.Ods);
                                }
                                catch (Exception ex)
                                {
                                    if (this.CallbackReceiver != null)
                                    {
                                        this.CallbackReceiver.Exception(
                                            Exceptions.FINALIZEERROR, 
                                            "occured at " + outfile + " message is" + ex.Message);
                                    }
                                }

                                break;
                            }
                    }

                    if (this.CallbackReceiver != null)
                    {
                        // The output path goes back through URL, and Status(0) marks the run as
                        // finished.
                        this.CallbackReceiver.URL(outfile);
                        this.CallbackReceiver.Status(0);
                    }
                }

                // If Excel XML Document cannot be tagbounded.
                else
                {
                    if (this.CallbackReceiver != null)
                    {
                        // Reached when TellAmountOfNodes returns false: no workbook is built or
                        // saved, and only Status(1) is reported.
                        this.CallbackReceiver.Status(1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here carry the input path, whereas save errors carry the output path.
                Log.Error("exceptionInfo: couldn't open or process xml file:");
                Log.Error("exception message " + ex.Message);
                if (this.CallbackReceiver != null)
                {
                    this.CallbackReceiver.Exception(
                        Exceptions.FINALIZEERROR, 
                        "occured at " + infile + " message is " + ex.Message);
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// parse string to celltype often used within columns
        /// </summary>
        /// <param name="typeString">inputstring</param>
        /// <returns>CellType</returns>
        private int ParseCellTypeAttribute(string typeString)
        {
            SpreadSheetCellTypes result;

            // Type names are matched case-insensitively, and any unknown name, for example "text",
            // becomes the string type. The enum is returned as the int that Style.Number takes.
            switch (typeString.ToLower())
            {
                case "date":
                    result = SpreadSheetCellTypes.CellTypeDate;
                    break;
                case "integer":
                    result = SpreadSheetCellTypes.CellTypeInteger;
                    break;
                case "float":
                    result = SpreadSheetCellTypes.CellTypeFloat;
                    break;
                case "currency":
                    result = SpreadSheetCellTypes.CellTypeCurrency;
                    break;
                case "percentage":
                    result = SpreadSheetCellTypes.CellTypePercentage;
                    break;
                default:
                    result = SpreadSheetCellTypes.CellTypeString;
                    break;
            }

            return (int)result;
        }

        /// <summary>
        /// parse string to texalignmenttype enum
        /// </summary>
        /// <param name="textAlignmentString">inputstring</param>
        /// <returns>TextAlignmentType</returns>
        private TextAlignmentType ParseTextAlignmentAttribute(string textAlignmentString)
        {
            TextAlignmentType alignment;
            // Matched case-insensitively, and unknown values fall back to Left: "justify" gives
            // Left.
            switch (textAlignmentString.ToLower())
            {
                case "left":
                    alignment = TextAlignmentType.Left;
                    break;
                case "right":
                    alignment = TextAlignmentType.Right;
                    break;
                case "center":
                    alignment = TextAlignmentType.Center;
                    break;
                default:
                    alignment = TextAlignmentType.Left;
                    break;
            }

            return alignment;
        }

        /// <summary>
        /// parse string to verticale alignment
        /// </summary>
        /// <param name="verticalAlignmentString">inputstring</param>
        /// <returns>TextAlignmentType</returns>
        private TextAlignmentType ParseVerticalAlignmentAttribute(string verticalAlignmentString)
        {
            TextAlignmentType alignment;
            // Matched case-insensitively, and unknown values fall back to Top: "middle" gives Top.
            switch (verticalAlignmentString.ToLower())
            {
                case "top":
                    alignment = TextAlignmentType.Top;
                    break;
                case "center":
                    alignment = TextAlignmentType.Center;
                    break;
                case "bottom":
                    alignment = TextAlignmentType.Bottom;
                    break;
                default:
                    alignment = TextAlignmentType.Top;
                    break;
            }

            return alignment;
        }

        /// <summary>
        /// parse strikethrough style to proper Aspose type
        /// </summary>
        /// <param name="strikeTypeString">input</param>
        /// <returns>proper Aspose textsriketype</returns>
        private TextStrikeType ParseTextStrikeTypeAttribute(string strikeTypeString)
        {
            TextStrikeType result;
            // single and double map to Aspose strike types. Any other text gives None, which turns
            // strikeout off for the run it is applied to.
            switch (strikeTypeString.ToLower())
            {
                case "single":
                    result = TextStrikeType.Single;
                    break;
                case "double":
                    result = TextStrikeType.Double;
                    break;
                default:
                    {
                        result = TextStrikeType.None;
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// parse underline style to proper Aspose type
        /// </summary>
        /// <param name="underlineTypeString">input string</param>
        /// <returns>proper FontUnderlineType</returns>
        private FontUnderlineType ParseUnderlineTypeAttribute(string underlineTypeString)
        {
            FontUnderlineType result;
            // Names are matched case-insensitively against Aspose underline types. An unknown name
            // gives None, so an underline tag with such a type draws no underline.
            switch (underlineTypeString.ToLower())
            {
                case "accounting":
                    result = FontUnderlineType.Accounting;
                    break;
                case "dash":
                    result = FontUnderlineType.Dash;
                    break;
                case "dashdotdotheavy":
                    result = FontUnderlineType.DashDotDotHeavy;
                    break;
                case "dashdotheavy":
                    result = FontUnderlineType.DashDotHeavy;
                    break;
                case "dashedheavy":
                    result = FontUnderlineType.DashedHeavy;
                    break;
                case "dashlong":
                    result = FontUnderlineType.DashLong;
                    break;
                case "dashlongheavy":
                    result = FontUnderlineType.DashLongHeavy;
                    break;
                case "dotdash":
                    result = FontUnderlineType.DotDash;
                    break;
                case "dotdotdash":
                    result = FontUnderlineType.DotDotDash;
                    break;
                case "dotted":
                    result = FontUnderlineType.Dotted;
                    break;
                case "dottedheavy":
                    result = FontUnderlineType.DottedHeavy;
                    break;
                case "double":
                    result = FontUnderlineType.Double;
                    break;
                case "doubleaccounting":
                    result = FontUnderlineType.DoubleAccounting;
                    break;
                case "heavy":
                    result = FontUnderlineType.Heavy;
                    break;
                case "single":
                    result = FontUnderlineType.Single;
                    break;
                case "wave":
                    result = FontUnderlineType.Wave;
                    break;
                case "wavydouble":
                    result = FontUnderlineType.WavyDouble;
                    break;
                case "wavyheavy":
                    result = FontUnderlineType.WavyHeavy;
                    break;
                case "words":
                    result = FontUnderlineType.Words;
                    break;
                default:
                    {
                        result = FontUnderlineType.None;
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// parse the attributes of a column tag aka as the style
        /// </summary>
        /// <param name="reader">readerinstance</param>
        /// <param name="currentCellStyle">current cellstyle</param>
        /// <param name="currentFontStyle">current fontstyle</param>
        private void ProcessColumAttributes(XmlReader reader, ref Style currentCellStyle, ref FontStyle currentFontStyle)
        {
            // A separate helper instance is used only to apply the four border flags to the passed
            // style.
            var asposeHelper = new ElraVanExcelHelper();

            var leftBorder = false;
            var topBorder = false;
            var rightBorder = false;
            var bottomBorder = false;

            // border styles
            var attributeString = reader.GetAttribute("leftBorder");
            // Each border attribute counts only when it is exactly "true"; "True" or "1" leaves
            // that border off. All four flags go to ApplyBorders in one call.
            if (attributeString != null && attributeString.Equals("true"))
            {
                leftBorder = true;
            }

            attributeString = reader.GetAttribute("topBorder");
            if (attributeString != null && attributeString.Equals("true"))
            {
                topBorder = true;
            }

            attributeString = reader.GetAttribute("rightBorder");
            if (attributeString != null && attributeString.Equals("true"))
            {
                rightBorder = true;
            }

            attributeString = reader.GetAttribute("bottomBorder");
            if (attributeString != null && attributeString.Equals("true"))
            {
                bottomBorder = true;
            }

            asposeHelper.ApplyBorders(
                ref currentCellStyle, 
                leftBorder, 
                topBorder, 
                rightBorder, 
                bottomBorder);

            // wrap the text within the cell
            var wrapString = reader.GetAttribute("wrap");
            // Wrap can only be switched on here. A missing attribute leaves the setting of the
            // fresh cell style.
            if (wrapString != null && wrapString.Equals("true"))
            {
                currentCellStyle.IsTextWrapped = true;
            }

            var fontNameString = reader.GetAttribute("font");
            if (fontNameString != null)
            {
                // The font name is taken whenever the attribute exists, even when it is empty.
                // fontSize is applied only when it parses as an integer.
                currentCellStyle.Font.Name = fontNameString;
            }

            var fontSizeString = reader.GetAttribute("fontSize");
            if (fontSizeString != null)
            {
                int fontSize;
                if (int.TryParse(fontSizeString, out fontSize))
                {
                    currentCellStyle.Font.Size = fontSize;
                }
            }

            attributeString = reader.GetAttribute("textColor");
            if (!string.IsNullOrEmpty(attributeString))
            {
                try
                {
                    // A valid textColor sets the whole-cell font color and, if an inline run is
                    // already open, that run's color too, marking it as explicit.
                    var color = System.Drawing.ColorTranslator.FromHtml(attributeString);
                    currentCellStyle.Font.Color = color;
                    if (currentFontStyle != null)
                    {
                        currentFontStyle.textColor = color;
                        currentFontStyle.textColorIsSet = true;
                    }
                }
                catch (FormatException fe)
                {
                    Log.Error("exceptionInfo: wrong format at Textcolor, got :" + reader.Value);
                    Log.Error("exception message " + fe.Message);
                }
            }

            attributeString = reader.GetAttribute("type");
            if (!string.IsNullOrEmpty(attributeString))
            {
                // type sets Number only while no Custom format is present, so a numericFormat
                // given on the same col takes precedence.
                if (string.IsNullOrEmpty(currentCellStyle.Custom))
                {
                    currentCellStyle.Number = this.ParseCellTypeAttribute(attributeString);
                }
            }
        }

        /// <summary>
        /// Converts the string to an integer; the number stays unchanged if the string cannot 
        /// be converted to int
        /// </summary>
        /// <param name="numberString"></param>
        /// <param name="number"></param>
        private bool ConvertStringToInt(string numberString, ref int number)
        {
            var oldnumber = number;

            // int.TryParse writes 0 to number on failure, so the saved value is put back. Example:
            // "7" gives 7 and true, while "abc" leaves the earlier value, say 1, and returns
            // false.
            if (!int.TryParse(numberString, out number))
            {
                number = oldnumber;
                return false;
            }

            // otherwise we are fine.
            return true;
        }

        /// <summary>
        /// The store style.
        /// </summary>
        /// <param name="currentFontStyle">
        /// The current font style.
        /// </param>
        /// <param name="currentStartIndex">
        /// The current start index.
        /// </param>
        /// <param name="colStringLength">
        /// The col string length.
        /// </param>
        /// <param name="currentLength">
        /// The current length.
        /// </param>
        private void StoreStyle(
            FontStyle currentFontStyle, 
            ref int currentStartIndex, 
            int colStringLength, 
            ref int currentLength)
        {
            // add current fontstyle to the style list cause its new and the old style must be stored first
            var styleRange = new FontStyleRange(currentFontStyle, currentStartIndex, currentLength);

            // The finished run is stored with the style it had, then start moves past its text and
            // the length drops to zero for the next run. Example: a run at 0 with length 3 leaves
            // start 3 and length 0.
            this.cellStyles.Add(styleRange);

            // add the length of the previous styled text to currentStartIndex
            currentStartIndex = currentStartIndex + currentLength;
            currentLength = 0;
            // A copy is pushed rather than the live object, because the caller goes on to change
            // currentFontStyle for the nested run. The copy is what the matching end tag restores.
            var newFontStyle = new FontStyle(currentFontStyle);
            this.usedFontStyles.Push(newFontStyle);
        }

        /// <summary>
        /// Processes, the sheetname.
        /// </summary>
        /// <param name="sheetName">
        /// The sheet name.
        /// </param>
        private void ProcessSheetname(ref string sheetName)
        {
            // limit string to a length of 31 characters
            if (sheetName.Length > MaxCharactersSheetName)
            {
                // Names longer than 31 characters keep only their first 31.
                sheetName = sheetName.Substring(0, MaxCharactersSheetName);
            }

            // Each duplicate gets its last characters replaced by a counter starting at 2, so the
            // length stays the same. Example: a second "Report" becomes "Repor2", and if that name
            // is taken too, "Repor3". A duplicate of 31 characters therefore stays at 31.
            var counter = 2;

            // while the new sheetname is already contained.
            while (this.SheetNames.Contains(sheetName))
            {
                // remove some characters at the end.
                var appendix = counter.ToString();

                // replace the last characters by the counter.
                sheetName = sheetName.Substring(0, sheetName.Length - appendix.Length) + appendix;
                counter++;
            }

            // Every name is recorded after adjustment, so later sheets are checked against the
            // final names of earlier ones.
            this.SheetNames.Add(sheetName);
        }
        #endregion

        /// <summary>
        /// The font style.
        /// </summary>
        private class FontStyle
        {
            #region Fields

            public bool isBold;

            public bool isItalic;

            public Color textColor;

            /// <summary>
            /// textColor counts only when this flag is true. A style built from an Aspose font
            /// copies the color but leaves this flag false.
            /// </summary>
            public bool textColorIsSet;

            public string name;

            /// <summary>
            /// A null name and a size of -1 mean not set, and runs with these values keep the
            /// cell's font name and size.
            /// </summary>
            public int size;

            public FontUnderlineType underlineType;

            public TextStrikeType strikeType;
            #endregion

            #region Constructors and Destructors

            /// <summary>
            /// Initializes a new instance of the <see cref="FontStyle"/> class.
            /// </summary>
            public FontStyle()
            {
                // textColor keeps its default here and is not read while textColorIsSet is false.
                this.isBold = false;
                this.isItalic = false;
                this.textColorIsSet = false;
                this.name = null;
                this.size = -1;
                this.underlineType = FontUnderlineType.None;
                this.strikeType = TextStrikeType.None;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="FontStyle"/> class.
            /// </summary>
            /// <param name="fontStyle">
            /// The font style.
            /// </param>
            public FontStyle(FontStyle fontStyle)
            {
                // Field-by-field copy, so the new instance can change without touching the source.
                this.copyFromFontStyle(fontStyle);
            }

            public FontStyle(Aspose.Cells.Font font)
            {
                // Starts a run from a cell font and takes its name, size, flags, underline, strike
                // and color. The color is not marked as explicitly set.
                this.isBold = font.IsBold;
                this.isItalic = font.IsItalic;
                this.textColor = font.Color;
                this.name = font.Name;
                this.size = font.Size;
                this.underlineType = font.Underline;
                this.strikeType = font.StrikeType;
            }

            #endregion

            #region Public Methods and Operators

            /// <summary>
            /// The copy from font style.
            /// </summary>
            /// <param name="fontStyle">
            /// The font style.
            /// </param>
            public void copyFromFontStyle(FontStyle fontStyle)
            {
                // reset current fonstyle
                this.isBold = fontStyle.isBold;
                this.isItalic = fontStyle.isItalic;
                this.textColor = fontStyle.textColor;
                this.textColorIsSet = fontStyle.textColorIsSet;
                this.name = fontStyle.name;
                this.size = fontStyle.size;
                this.underlineType = fontStyle.underlineType;
                this.strikeType = fontStyle.strikeType;
            }

            #endregion
        }

        /// <summary>
        /// The font style range.
        /// </summary>
        private struct FontStyleRange
        {
            #region Fields

            /// <summary>
            /// The font style.
            /// </summary>
            public FontStyle FontStyle;

            /// <summary>
            /// The length.
            /// </summary>
            public int Length;

            /// <summary>
            /// The start index.
            /// </summary>
            public int StartIndex;

            #endregion

            #region Constructors and Destructors

            /// <summary>
            /// Initializes a new instance of the <see cref="FontStyleRange"/> struct.
            /// </summary>
            /// <param name="fontStyle">
            /// The font style.
            /// </param>
            /// <param name="startIndex">
            /// The start index.
            /// </param>
            /// <param name="length">
            /// The length.
            /// </param>
            public FontStyleRange(FontStyle fontStyle, int startIndex, int length)
            {
                // The font style is copied on construction, so later changes to the parser's
                // current run do not alter ranges already recorded.
                this.FontStyle = new FontStyle(fontStyle);
                this.StartIndex = startIndex;
                this.Length = length;
            }
            #endregion
        }
    }
}
