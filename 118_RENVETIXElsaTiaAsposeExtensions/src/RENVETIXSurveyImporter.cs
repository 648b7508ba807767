/*
 * Imports survey answers from a spreadsheet through an Aspose.Cells LightCellsDataHandler and
 * turns each data row into one primary document. Row 0 is the header: a leading symbol in each
 * cell picks the column's CellType, and an optional "::" splits the title from a comment. For each
 * later row, StartRow exports the previous row's document if it held data and then clears it.
 * ProcessCell then routes each non-blank cell by its column header into the name, author, date,
 * comment, families or code paragraphs. Comment texts and their files are shared across all rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Aspose.Cells;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    /// <summary>
    /// ProcessCell maps a header's first character to a role: blank or &lt; gives IGNORE, ! PDNAME,
    /// ^ PDAUTHOR, &amp; PDDATE, ~ PDCOMMENT, . DICHOFAMILY, : FIELDCELLFAMILY and # MULTIFAMILY.
    /// Any other first character gives CODE.
    /// </summary>
    public enum CellType {IGNORE, PDNAME, PDAUTHOR, PDDATE, PDCOMMENT, DICHOFAMILY, FIELDCELLFAMILY, MULTIFAMILY, COMMENT, CODE};
    public class RENVETIXSurveyImporter : RENVETIXLightCellsImporter
    {
        /// <summary>
        /// These are totals over every processed cell, used for the final log line. StringCount is
        /// incremented for every cell whatever its type.
        /// </summary>
        private int CellCount, FormulaCount, StringCount;
        /// <summary>
        /// Maps comment text to its comment object and is shared by all rows, so each distinct text
        /// gets exactly one file and one id.
        /// </summary>
        private Dictionary<String, RENVETIXComment> Comments;
        /// <summary>
        /// RowLength counts header cells. CurrentRow is the index of the row being processed, with
        /// 0 meaning the header.
        /// </summary>
        private int RowLength, CurrentRow;
        /// <summary>
        /// Set once a data row has a non-blank string, a number or a date. A row is exported only
        /// when this is true.
        /// </summary>
        private Boolean IsValidRow;
        /// <summary>
        /// Holds one header per column index, filled from row 0 and looked up for every later cell.
        /// </summary>
        private Dictionary<int, RENVETIXHeaderCell> Headers;
        private String Outdir;
        /// <summary>
        /// A single document object is reused for every row: it is exported and then cleared in
        /// StartRow.
        /// </summary>
        private RENVETIXPrimaryDocument CurrentPD;
        private RENVETIXExcelRowCounter RowCounter;
        private StringBuilder stringBuilder;

        public RENVETIXSurveyImporter(IConverterCallback callback)
            : base(callback)
        {
            CellCount = 0;
            FormulaCount = 0;
            StringCount = 0;
            CurrentRow = 0;
            RowLength = 0;
            application = null;
            applicationVersion = null;
            IsValidRow = false;
            CurrentPD = new RENVETIXPrimaryDocument(callback);
            // These fields are passed by ref so the call can fill them before the first Clear
            // builds and caches the HTML header.
            GetAssemblyMetadata(ref CurrentPD.assemblyName, ref CurrentPD.assemblyVersion);
            // This initial name is replaced by "case N" in StartRow.
            CurrentPD.Name = 1 + "";
            Comments = new Dictionary<String, RENVETIXComment>();

            Headers = new Dictionary<int, RENVETIXHeaderCell>();

            // The encoding stays Encoding.Default until SetEncoding replaces it and sets
            // EncodingIsSet.
            CvsEncoding = Encoding.Default;
            EncodingIsSet = false;
            stringBuilder = new StringBuilder();
        }

        /// <summary>
        /// Runs the import. infile is replaced by prepareForImport's result, and the metadata is
        /// copied into the document before the first StartRow builds its header. Loading the
        /// Workbook with this object as LightCellsDataHandler drives StartSheet, StartRow and
        /// ProcessCell for each cell.
        /// </summary>
        public void Convert(String infile, String outDir, char separator)
        {
            setDocumentName(infile);
            infile = prepareForImport(infile, outDir, separator);

            CurrentPD.documentName = documentName;
            CurrentPD.application = application;
            CurrentPD.applicationVersion = applicationVersion;
            RowCounter = new RENVETIXExcelRowCounter(CallbackReceiver);
            // Outdir must be set before the workbook loads, because CreateComment writes comment
            // files into it during ProcessCell.
            Outdir = outDir;
            LoadOptions op = new LoadOptions();
            if (Password != null)
            {
                RowCounter.Password = Password;
                op.Password = Password;
            }
            // A false count stops the import before the workbook is loaded.
            if (!RowCounter.Count(infile,true))
                return;
            
            op.LightCellsDataHandler = this;

            Workbook wb = null;
            try
            {
                wb = new Workbook(infile, op);
            }
            catch (CellsException ex)
            {
                // Only this exact message is reported as a missing password; any other load error
                // is logged before returning.
                if (ex.Message == "Please provide password for the Workbook file.")
                {
                    if (CallbackReceiver != null)
                        CallbackReceiver.Exception(Exceptions.NOPASSWORD);
                }
                else
                    Logger.LogError("exception occured " + ex.Message);
                return;
            }
            int sheetCount = wb.Worksheets.Count;
            Logger.LogTotal("Total sheets: " + sheetCount + ", cells: " + CellCount + ", strings: " + StringCount + ", formulas: " + FormulaCount);

            // No later StartRow flushes the last row, so it is exported here if it held data. A
            // file with only a header row exports nothing.
            if (CurrentRow > 0 && IsValidRow)
                CurrentPD.Export(Outdir);

            if (CallbackReceiver != null)
                CallbackReceiver.Status(0);
        }

        public int GetCellCount
        {
            get { return CellCount; }
        }

        public int GetFormulaCount
        {
            get { return FormulaCount; }
        }

        public int GetStringCount
        {
            get { return StringCount; }
        }

        public override Boolean StartSheet(Worksheet sheet)
        {
            Logger.LogTotal("Processing sheet[" + sheet.Name + "]");
            return true;
        }

        /// <summary>
        /// Flushes the previous row's document if it held data, then resets the document for
        /// rowIndex. The reset names it "case N" and adds it to the "Imported Survey Data" family.
        /// Row 0 is prepared the same way but never exported, because the next call still sees
        /// CurrentRow as 0.
        /// </summary>
        public override Boolean StartRow(int rowIndex)
        {
            Logger.LogTotal(" ------------------ Process Row:" + rowIndex);
            if (CurrentRow > 0 && IsValidRow) // export super document, if this is not the first row and there is data
                CurrentPD.Export(Outdir);
            CurrentRow = rowIndex;
            IsValidRow = false;
            // Clear must come before CreateFamily and any Append so that they land in the fresh
            // document and the header is in place.
            CurrentPD.Clear();
            CurrentPD.Name = "case " + CurrentRow;
            CurrentPD.CreateFamily("Imported Survey Data", null);

            if (CallbackReceiver != null)
                CallbackReceiver.Done(1);
            return true;
        }

        public override Boolean ProcessRow(Row row)
        {
            if (row.LastCell != null)
                Logger.LogTotal("last col:" + row.LastCell.Column);
            return true;
        }

        public override Boolean StartCell(int column)
        {
            Logger.LogTotal("start cell:" + column);
            return true;
        }

        /// <summary>
        /// Handles one cell and returns false for every cell. In row 0 it parses the header text
        /// into a RENVETIXHeaderCell for the cell's column. In later rows it marks the row valid on
        /// the first non-blank value and dispatches the cell by its column's header.
        /// </summary>
        public override Boolean ProcessCell(Cell cell)
        {
            if (CurrentRow == 0)
            {
                RowLength++;
            }
            else if (!IsValidRow)
            {
                // Validity is checked only until it becomes true. A blank string does not count,
                // but any number or date does.
                switch (cell.Type)
                {
                    case CellValueType.IsString:
                        string foo = cell.StringValue.Trim();
                        if (foo.Length > 0)
                            IsValidRow = true;
                        break;
                    case CellValueType.IsNumeric:
                        IsValidRow = true;
                        break;
                    case CellValueType.IsDateTime:
                        IsValidRow = true;
                        break;
                }
            }
            String rt;
            rt = string.Empty;
            CellCount++;
            if (cell.IsFormula)
                FormulaCount++;
            StringCount++;
            // Only string or numeric header cells define a column, and data in any other column is
            // skipped further down.
            if (CurrentRow == 0 && (cell.Type == CellValueType.IsString || cell.Type == CellValueType.IsNumeric))
            {                
                // Characters below 32 become spaces before the prefix test.
                string txt = CheckCharacters(cell.StringValue);           
                Headers[cell.Column] = new RENVETIXHeaderCell();
                // Prefixed roles skip the one symbol, while CODE titles keep the whole text.
                int titleStart = 1;
                if (txt == null || txt.Length == 0 || txt.StartsWith("<"))
                    Headers[cell.Column].Type = CellType.IGNORE;
                else if (txt.StartsWith("!"))
                    Headers[cell.Column].Type = CellType.PDNAME;
                else if (txt.StartsWith("^"))
                    Headers[cell.Column].Type = CellType.PDAUTHOR;
                else if (txt.StartsWith("&"))
                    Headers[cell.Column].Type = CellType.PDDATE;
                else if (txt.StartsWith("~"))
                    Headers[cell.Column].Type = CellType.PDCOMMENT;
                else if (txt.StartsWith("."))
                    Headers[cell.Column].Type = CellType.DICHOFAMILY;
                else if (txt.StartsWith(":"))
                    Headers[cell.Column].Type = CellType.FIELDCELLFAMILY;
                else if (txt.StartsWith("#"))
                    Headers[cell.Column].Type = CellType.MULTIFAMILY;
                else
                {
                    Headers[cell.Column].Type = CellType.CODE;
                    titleStart = 0;
                }
                // For example, "#Colours::Pick all" gives MULTIFAMILY with title "Colours" and
                // comment "Pick all", and "Age" gives CODE with title "Age". A "::" at or before
                // titleStart is not a separator, so "!::x" gets the title "::x".
                int commentIndex = txt.IndexOf("::");
                if (commentIndex > -1 && commentIndex > titleStart)
                {
                    Headers[cell.Column].Title = txt.Substring(titleStart, commentIndex - titleStart);
                    commentIndex += 2;
                    if (txt.Length > 0 && !(commentIndex > txt.Length))
                    {
                        String c = txt.Substring(commentIndex, txt.Length-commentIndex);
                        if (c.Length > 0)
                        {
                            Headers[cell.Column].Comment = c;
                            // Each distinct header comment text gets its comment file here, once.
                            if (!Comments.ContainsKey(c))
                                Comments.Add(c, CreateComment(c));
                        }
                    }                   
                }
                else
                {
                    // A lone symbol such as "!" leaves an empty title.
                    if (txt.Length > 0 && !(titleStart > txt.Length))
                    {
                        Headers[cell.Column].Title = txt.Substring(titleStart, txt.Length-titleStart);
                    }
                }
                Logger.LogTotal("header: " + txt);
            }
            else if (CurrentRow > 0)
            {
                Logger.LogTotal("[" + cell.StringValue + "]");
                // Cells that are whitespace only are skipped. The filtered but untrimmed text is
                // what gets stored.
                String txt = CheckCharacters(cell.StringValue);
                String f = txt.Trim();
                
                if (Headers.ContainsKey(cell.Column) && f.Length > 0)
                {
                    RENVETIXHeaderCell h = Headers[cell.Column];
                    switch (h.Type)
                    {
                        case CellType.IGNORE:
                            break;
                        case CellType.PDNAME:
                            // Date cells are turned into text with DateTime.ToString, which
                            // follows the current culture.
                            if (cell.Type == CellValueType.IsDateTime)
                            {
                                try
                                {
                                    CurrentPD.Name = cell.DateTimeValue.ToString();
                                }
                                catch (FormatException ex)
                                {
                                    Logger.LogError("exception occured " + ex.Message);
                                }
                            }
                            else
                                CurrentPD.Name = txt;
                            break;
                        case CellType.PDAUTHOR:
                            CurrentPD.Author = txt;
                            break;
                        case CellType.PDDATE:
                            if (cell.Type == CellValueType.IsDateTime)
                            {
                                try
                                {
                                    CurrentPD.Timestamp(cell.DateTimeValue.ToString());
                                }
                                catch (FormatException ex)
                                {
                                    Logger.LogError("exception occured " + ex.Message);
                                }
                            }
                            else
                                CurrentPD.Timestamp(txt);
                            break;
                        case CellType.PDCOMMENT:
                            // The cell's own text becomes the document comment, shared with any
                            // other use of the same text.
                            RENVETIXComment c = GetComment(txt);
                            if (c != null)
                                CurrentPD.SetPDComment(c);
                            break;
                        case CellType.DICHOFAMILY:
                            // Only "1", "yes" or "ja", in any case, adds the family named by the
                            // header title. The "1" test uses the filtered text and the word tests
                            // use the raw cell text.
                            if (txt.Equals("1", StringComparison.OrdinalIgnoreCase) || cell.StringValue.Equals("yes", StringComparison.OrdinalIgnoreCase) ||
                                cell.StringValue.Equals("ja", StringComparison.OrdinalIgnoreCase))
                            {

                                RENVETIXComment com = GetComment(h.Comment);
                                CurrentPD.CreateFamily(h.Title, com);
                            }
                            break;
                        case CellType.FIELDCELLFAMILY:
                            // The family name is title::value; for example, header ":Region" with
                            // cell "North" gives "Region::North".
                            RENVETIXComment com1 = GetComment(h.Comment);
                            stringBuilder.Append(h.Title);
                            stringBuilder.Append("::");
                            stringBuilder.Append(txt);
                            CurrentPD.CreateFamily(stringBuilder.ToString(), com1);
                            stringBuilder.Clear();
                            break;
                        case CellType.MULTIFAMILY:
                            // Splits the raw cell text on commas, so "red, blue" under "#Colours"
                            // adds "Colours::red" and "Colours::blue". An empty piece, as in
                            // "red,,blue", adds "Colours::".
                            String[] p = cell.StringValue.Split(new char[]{','});
                            foreach (String pf in p)
                            {
                                RENVETIXComment com2 = GetComment(h.Comment);
                                stringBuilder.Append(h.Title);
                                stringBuilder.Append("::");
                                stringBuilder.Append(pf.Trim());
                                CurrentPD.CreateFamily(stringBuilder.ToString(), com2);
                                stringBuilder.Clear();
                            }
                            break;

                        // code
                        case CellType.CODE:
                        // A code cell becomes a paragraph under the header title, and Append also
                        // creates the code and quotation when the text has a visible character.
                        // Date values are turned into text first.
                        default:
                            if (cell.Type == CellValueType.IsDateTime)
                            {
                                try
                                {
                                    rt = cell.DateTimeValue.ToString();
                                    RENVETIXComment cu = GetComment(h.Comment);
                                    CurrentPD.Append(h.Title, rt, cu);
                                }
                                catch (FormatException ex)
                                {
                                    Logger.LogError("exception occured " + ex.Message);
                                }
                            }
                            else
                            {
                                RENVETIXComment cu = GetComment(h.Comment);
                                CurrentPD.Append(h.Title, txt, cu);
                            }

                            break;
                    }
                }
                // header doesn't exist or is empty
                else
                {
                    Logger.LogTotal("ignore, is blank or has no header");
                }
            }
            //end not first row
            return false;
        }
        
        /// <summary>
        /// Returns null for null or empty text. Otherwise it returns the shared comment for that
        /// text, creating its file on first use.
        /// </summary>
        private RENVETIXComment GetComment(String commentText)
        {
           RENVETIXComment comment = null;
           if(commentText != null && commentText.Length != 0)
                if (Comments.ContainsKey(commentText))
                    comment = Comments[commentText];
                else
                {
                    comment = CreateComment(commentText);
                    Comments.Add(commentText, comment);
                }
           return comment;
        }

       

        /// <summary>
        /// Writes the text as UTF-8 to Outdir/&lt;GUID&gt;.txt and uses the same GUID as the
        /// CommentId, so Outdir must already be set.
        /// </summary>
        private RENVETIXComment CreateComment(String commentText)
        {
            RENVETIXComment s = new RENVETIXComment();
            s.Comment = commentText;
            String filename = Guid.NewGuid().ToString().ToUpper();
            s.CommentId = filename;
            String fileloc = Path.Combine(Outdir, filename+".txt");
            s.Fileloc = fileloc;
            File.WriteAllText(fileloc, commentText, Encoding.UTF8);
            return s;
        }

        public void SetEncoding(Encoding e)
        {
            CvsEncoding = e;
            EncodingIsSet = true;
        }

        /// <summary>
        /// Replaces every char below 32, including tab, CR and LF, with a space and logs each
        /// replacement; "a\tb" becomes "a b". As a result, the text ProcessCell passes to Append
        /// contains no line breaks.
        /// </summary>
        private String CheckCharacters(String line)
        {
            int lineLength = line.Length;

            StringBuilder stringBuilder = new StringBuilder(lineLength);
            char c;
            
            for (int i = 0; i < lineLength; i++)
            {
                c = line[i];
                if (c < 32)
                {
                    c = ' ';
                    Logger.LogTotal("found and filtered an illegal character");
                }
                stringBuilder.Append(c);
                
            }

            return stringBuilder.ToString();
        }
    }
}
