/*
 * Turns one spreadsheet into one exported primary document per data row, using Aspose.Cells'
 * LightCells callbacks, which hand over rows and cells one by one while the workbook loads.
 * Convert prepares the input and counts its rows, then constructs a Workbook with this object as
 * its handler, and that load drives StartSheet, StartRow, StartCell and ProcessCell. Row index 0
 * is parsed into Headers: a leading character picks each column's role, and text after "::"
 * becomes a comment that is written once to its own file. Each later row fills the shared
 * CurrentPD, which is exported when the next row starts, or after loading for the last row, but
 * only if the row held a value. Headers, Comments and the counters are never reset between calls
 * to Convert.
 */
using Aspose.Cells;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RENVETIX.ElsaTia.AsposeExtensions
{



    public class RENVETIXSurveyImporter : RENVETIXLightCellsImporter
    {
                        
        private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

        /* diagnostics */
        private int CellCount;
        private int    FormulaCount;
        private int StringCount;

        /* current data set */
        Dictionary<String, RENVETIXComment> Comments;
        /// <summary>
        /// Counts the cells the loader reports in the header row (index 0).
        /// </summary>
        private int RowLength;
        /// <summary>
        /// Index of the row being processed. 0 is the header row, and the value also forms the
        /// "case N" document name.
        /// </summary>
        private int CurrentRow;
        /// <summary>
        /// Set once the current data row has a non-blank string, numeric or date cell. Only rows
        /// with this flag set are exported.
        /// </summary>
        private Boolean IsValidRow;
        /// <summary>
        /// Maps a column index to its header role, title and comment, filled from row 0. Data cells
        /// in columns without an entry are skipped.
        /// </summary>
        private Dictionary<int, RENVETIXHeaderCell> Headers;
        /// <summary>
        /// Target folder for exported documents and comment files. Convert sets it before loading
        /// because CreateComment already needs it while headers are parsed.
        /// </summary>
        private String Outdir;
        /// <summary>
        /// One document object reused for every row: StartRow exports it, then clears and renames
        /// it.
        /// </summary>
        private RENVETIXPrimaryDocument CurrentPD;
        private RENVETIXExcelRowCounter RowCounter;
        /// <summary>
        /// Scratch buffer for family names, cleared after each use so the next name starts empty.
        /// </summary>
        private StringBuilder stringBuilder;


        /// <summary>
        /// Initialize the importer object to receive callbacks from cellsimporter
        /// </summary>
        /// <param name="callback"></param>
        public RENVETIXSurveyImporter(IConverterCallback callback) : base(callback)
        {
            CellCount = 0;
            FormulaCount = 0;
            StringCount = 0;
            CurrentRow = 0;
            RowLength = 0;
            Application = null;
            ApplicationVersion = null;
            IsValidRow = false;
            CurrentPD = new RENVETIXPrimaryDocument(callback);
            // Fills the document's assembly name and version fields through the ref arguments.
            GetAssemblyMetadata(ref CurrentPD.assemblyName, ref CurrentPD.assemblyVersion);
            // The name "1" is only a placeholder until StartRow names each row's document.
            CurrentPD.Name = string.Empty + (1);
            Comments = new Dictionary<string,RENVETIXComment>();
            Headers = new Dictionary<int, RENVETIXHeaderCell>();
            // Encoding.Default stays in effect until SetEncoding replaces it. EncodingIsSet tells
            // a caller's choice apart from this default.
            CvsEncoding = Encoding.Default;
            EncodingIsSet = false;
            stringBuilder = new StringBuilder();
        }


        /// <summary>
        /// call the importer to process the spreadsheet, create a number of PD XML files in the output
        /// directory and return.
        /// Subclasses must provide method implementations in StartSheet,StartRow, ProcessRow, StartCell
        /// and ProcessCell called when Aspose.CellsImporter processes the spreadsheet
        /// </summary>
        /// <param name="infile">full path to input excel file</param>
        /// <param name="outDir">full path to writable directory for writing output</param>
        /// <param name="separator">character used to separate fields if the input document is an SSV or CSV file</param>
        public void Convert(String infile, String outDir, char separator)
        {
            setDocumentName(infile);
            // Everything after this line uses the path returned by PrepareForImport, not the
            // original argument.
            infile = PrepareForImport(infile, outDir, separator);
            CurrentPD.documentName = DocumentName;
            CurrentPD.application = Application;
            CurrentPD.applicationVersion = ApplicationVersion;
            RowCounter = new RENVETIXExcelRowCounter(CallbackReceiver);
            Outdir = outDir;

            LoadOptions LoadOptions = new LoadOptions();
            // A password, if any, goes to both the row counter and the real load.
            if (Password != null)
            {
                RowCounter.Password = Password;
                LoadOptions.Password = Password;
            }

            // If the row count fails, the conversion ends before any callback runs and no status
            // is reported.
            if (!RowCounter.Count(infile, true)) return;


            // With this handler set, constructing the Workbook runs the whole import, since
            // Aspose.Cells calls the sheet, row and cell callbacks while it reads the file.
            LoadOptions.LightCellsDataHandler = this;
            Workbook book = null;
            try
            {
                 book = new Workbook(infile, LoadOptions); 
            }
            catch (CellsException cex)
            {
                // Only this exact password-prompt message becomes PROTECTED. Any other
                // CellsException ends the conversion with no callback.
                if (cex.Message.Equals("Please provide password for the Workbook file."))
                {
                    if (CallbackReceiver != null)
                        CallbackReceiver.Exception(Exceptions.PROTECTED);
                }
                return;
            }
            int nsheets = book.Worksheets.Count;
            // Logged after loading, so the counters hold their final totals.
            Log.Trace("Total sheets: " + nsheets + ", cells: " + CellCount + ", strings: " + StringCount + ", formulas: " + FormulaCount);
 
            // The last row has no following StartRow, so it is exported here. CurrentRow > 0 keeps
            // a header-only sheet from producing a document.
            if ( (CurrentRow > 0) && (IsValidRow) )
                CurrentPD.Export(this.Outdir);
            if (CallbackReceiver != null)
                CallbackReceiver.Status((int)ReturnCodes.COMPLETED);
        }



        public int GetCellCount
        {
            get
            {
                return CellCount;
            }   
        }

        public int GetFormulaCount
        {
            get
            {
                return FormulaCount;
            }
        }

        public int GetStringCount
        {
            get
            {
                return StringCount;
            }
        }

        /// <summary>
        /// Implements the LightCellsDataHandler.StartSheet callback method
        /// Called by LightCellsDataler when a new spreadsheet worksheet is processed
        /// </summary>
        /// <param name="sheet"></param>
        /// <returns></returns>
        public override bool StartSheet(Worksheet sheet)
        {
            // Returning true lets every sheet be processed. A later sheet's row 0 is parsed as
            // headers again, replacing entries for the same columns.
            Log.Trace("Processing sheet["+sheet.Name+"]");
            return true;
        }

        /// <summary>
        /// Implements the LightCellsDataHandler.StartRow callback method
        /// Called by LightCellsDataler when a new spreadsheet row is processed
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public override bool StartRow(int rowIndex)
        {
            Log.Trace(" ------------------ Process Row:" + rowIndex);
            // Deferred export: the previous row is written only now that all its cells are in. A
            // row that never became valid is dropped.
            if ((CurrentRow > 0) && (IsValidRow))
            {
                CurrentPD.Export(Outdir);
            }
            // Names use the loader's row index; for example, the third spreadsheet row (index 2)
            // becomes "case 2".
            CurrentRow = rowIndex;
            IsValidRow = false;

            CurrentPD.Clear();
            CurrentPD.Name = "case " + CurrentRow;
            // Every document starts with this family before its cells add their own.
            CurrentPD.CreateFamily("Imported Survey Data",null);
            // Reports one progress step per row, including the header row.
            if (CallbackReceiver != null)
                CallbackReceiver.Done(1);
            
            return true;
        }

        public override bool ProcessRow(Row row)
        {
            // Logging only. LastCell is null for a row without cells.
            if(row.LastCell != null)
                Log.Trace("last col:"+row.LastCell.Column);

            return true;
        }
        /// <summary>
        /// Implements the LightCellsDataHandler.StartCell callback method
        /// Called by LightCellsDataler when a new spreadsheet cell is processed
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public override bool StartCell(int column)
        {
            // Returning true asks Aspose.Cells to call ProcessCell for this column.
            Log.Trace("start cell:" + column);
            return true;
        }

        /// <summary>
        /// Implements the LightCellsDataHandler.ProcessCell callback method
        /// Called by LightCellsDataler after a new spreadsheet cell has been recognized
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public override bool ProcessCell(Cell cell)
        {
            // The validity check runs before the content handling below, and content is added to
            // CurrentPD either way. Only the export in StartRow or Convert depends on IsValidRow.
            if (CurrentRow == 0) // in first row we just count the row length and determine
            {                    // number of columns in the spreadsheet table
                RowLength += 1;
            }
            else if (!IsValidRow) // otherwise we loop until we find a proper reference to a case
            {
                // Once a cell sets IsValidRow, it stays set for the rest of the row. A string of
                // only whitespace does not count, and value types not listed here never set it.
                switch (cell.Type)
                {
                    case Aspose.Cells.CellValueType.IsString:
                        if (cell.StringValue.Trim().Length > 0)
                            IsValidRow = true;
                        break;
                    case Aspose.Cells.CellValueType.IsNull:
                        break;
                    case Aspose.Cells.CellValueType.IsNumeric:
                        IsValidRow = true;
                        break;
                    case Aspose.Cells.CellValueType.IsDateTime:
                        IsValidRow = true;
                        break;
                }
            }

            string value = string.Empty;
            
            CellCount++;
            if (cell.IsFormula)
            {
                FormulaCount++;
            }

            // Raised for every cell, like CellCount.
            StringCount++; // note: cell.StringValue computes value for formulas
            if (CurrentRow == 0)
            { /******************* Row 1 may contain headers */
                // Only string or numeric header cells define a column. A date or empty cell in row
                // 0 gets no entry, so that column is ignored in every data row.
                if (cell.Type == CellValueType.IsString ||
                    cell.Type == CellValueType.IsNumeric)
                { 
                    string svalue = CheckCharacters(cell.StringValue);
                    Headers[cell.Column] = new RENVETIXHeaderCell();
                    // start is where the title begins: 1 skips the role character, and 0 is used
                    // for CODE columns, which have no role character.
                    int start = 1;

                    // For example, "!Name" makes the column the document name and "<x" is ignored.
                    // Any other first character makes a CODE column whose whole text is the title.
                    if ((string.IsNullOrEmpty(svalue)) ||
                         (svalue.StartsWith("<")))
                    {
                        Headers[cell.Column].Type = CellType.IGNORE;
                    }
                    else if (svalue.StartsWith("!"))
                    {
                        Headers[cell.Column].Type = CellType.PDNAME;
                    }
                    else if (svalue.StartsWith("^"))
                    {
                        Headers[cell.Column].Type = CellType.PDAUTHOR;
                    }
                    else if (svalue.StartsWith("&"))
                    {
                        Headers[cell.Column].Type = CellType.PDDATE;
                    }
                    else if (svalue.StartsWith("~"))
                    {
                        Headers[cell.Column].Type = CellType.PDCOMMENT;
                    }
                    else if (svalue.StartsWith("."))
                    {
                        Headers[cell.Column].Type = CellType.DICHOFAMILY;
                    }
                    else if (svalue.StartsWith(":"))
                    {
                        Headers[cell.Column].Type = CellType.FIELDCELLFAMILY;
                    }
                    else if (svalue.StartsWith("#"))
                    {
                        Headers[cell.Column].Type = CellType.MULTIFAMILY;
                    }
                    else
                    {
                        Headers[cell.Column].Type = CellType.CODE;
                        start = 0;
                    }
                    // Title and comment split at the first "::", which must come after the title
                    // start. For example, ".Smoker::Has smoked" finds index 7, so the title is
                    // Substring(1, 6) = "Smoker" and the comment starts at index 9: "Has smoked".
                    int index = svalue.IndexOf("::");
                    
                    if ((index > -1) && // character after activation char is second '::'
                         (index > start)) // and there is some text between active char and '::'
                    {
                        Headers[cell.Column].Title = svalue.Substring(start, index - start);
                        index += 2;
                        if ( svalue.Length > 0 && (index <= svalue.Length) )
                        { // comment text is located after '::'
                            string commentText = svalue.Substring(index, svalue.Length-index);
                            if (commentText.Length > 0)
                            {
                                Headers[cell.Column].Comment = commentText;
                                // Comments are keyed by their text, so columns with the same
                                // comment share one object and one text file.
                                if (!Comments.ContainsKey(commentText))
                                {
                                    Comments.Add(commentText, CreateComment(commentText));
                                }
                            }
                        }
                    }
                    else
                    { // there is no comment text or ':: only at the end or at the front
                        // Without a usable "::", all text after the role character is the title.
                        // For example, CODE "Age" gives "Age", and "!::x" gives "::x" because
                        // index 1 is not past start 1.
                        if ((svalue.Length > 0) && (start <= svalue.Length))
                        {
                            Headers[cell.Column].Title = svalue.Substring(start, svalue.Length - start);
                        }
                    }

                    Log.Trace("header: " + svalue);

                    // Returning false tells Aspose.Cells not to keep the header cell in the loaded
                    // workbook.
                    return false;
                }
            }
            else
            { /******************** Rest of table contains actual content of data set */
                Log.Trace("[" + cell.StringValue + "]");
                // Control characters are replaced first. trimmed only serves the blank test, so
                // stored values keep their outer spaces.
                string svalue = CheckCharacters(cell.StringValue);
                string trimmed = svalue.Trim();
                if ( (Headers.ContainsKey(cell.Column)) && (trimmed.Length > 0) )
                {
                    RENVETIXHeaderCell header = Headers[cell.Column];
                    switch (header.Type)
                    {
                        case CellType.IGNORE:
                                // ignore column
                            break;
                        case CellType.PDNAME:
                                // content is taken as primary document title
                            if (cell.Type == CellValueType.IsDateTime)
                            {
                                
                                try
                                {
                                    // DateTime.ToString() follows the current culture, so date
                                    // cells read differently on different systems; PDDATE and CODE
                                    // columns do the same.
                                    CurrentPD.Name = cell.DateTimeValue.ToString();
                                }
                                catch (System.FormatException fe)
                                {
                                    Log.Fatal("exception occured " + fe.Message);
                                }
                            }
                            else
                            {
                                CurrentPD.Name = svalue;
                            }
                            break;
                        case CellType.PDAUTHOR:
                                // content is taken as primary document author
                            CurrentPD.Author = svalue;
                            break;
                        case CellType.PDDATE:
                                // content is taken as primary document date
                            if (cell.Type == CellValueType.IsDateTime)
                            {
                                try
                                {
                                    CurrentPD.Timestamp(cell.DateTimeValue.ToString());
                                }
                                catch (System.FormatException fe)
                                {
                                    Log.Fatal("exception occured " + fe.Message);
                                }
                            }
                            else
                            {
                                CurrentPD.Timestamp(svalue);
                            }
                            break;
                        case CellType.PDCOMMENT:
                                // content is taken as primary document comment
                            RENVETIXComment comment = GetComment(svalue) ;
                            if (comment == null)
                                break;
                            CurrentPD.SetPDComment(comment);
                            break;
                        case CellType.DICHOFAMILY:
                                // content with value "1", "yes" or "ja" indicates membership in dicotomous family
                                // header contains name of family
                                if ( (string.Equals(svalue,"1",StringComparison.OrdinalIgnoreCase)) ||
                                      (string.Equals(cell.StringValue,"yes",StringComparison.OrdinalIgnoreCase)) ||
                                      (string.Equals(cell.StringValue,"ja",StringComparison.OrdinalIgnoreCase)) )
                                {
                                    RENVETIXComment commentObject = GetComment(header.Comment); // null if not present
                                    CurrentPD.CreateFamily(header.Title, commentObject);
                                }
                                break;
                        case CellType.FIELDCELLFAMILY:
                                {
                                    // content is inserted as value of family family
                                    // header contains name of family
                                    RENVETIXComment commentObject = GetComment(header.Comment); // null if not present
                                    // For example, header ":Country" with cell "France" creates
                                    // the family "Country::France".
                                    stringBuilder.Append(header.Title);
                                    stringBuilder.Append("::");
                                    stringBuilder.Append(svalue);
                                    CurrentPD.CreateFamily(stringBuilder.ToString(), commentObject);
                                    stringBuilder.Clear();
                                }
                                break;
                        case CellType.MULTIFAMILY:
                                // For example, header "#Lang" with cell "en, de" creates
                                // "Lang::en" and "Lang::de".
                                foreach (string part in cell.StringValue.Split(','))
                                {
                                    // content is inserted as value of several families
                                    // header contains a common prefix for creating several families
                                    RENVETIXComment commentObject = GetComment(header.Comment); // null if not present
                                    stringBuilder.Append(header.Title);
                                    stringBuilder.Append("::");
                                    stringBuilder.Append(part.Trim());
                                    CurrentPD.CreateFamily(stringBuilder.ToString(), commentObject);
                                    stringBuilder.Clear();
                                }
                                break;
                        case CellType.CODE:
                        default:
                                // Columns without a role character, and any other role, add title
                                // and value as a code entry, together with the header's comment if
                                // it has one.
                                if (cell.Type == CellValueType.IsDateTime)
                                {
                                    try
                                    {
                                        value = cell.DateTimeValue.ToString();
                                        RENVETIXComment commentObject = GetComment(header.Comment); // null if not present
                                        CurrentPD.Append(header.Title, value, commentObject);
                                    }
                                    catch (System.FormatException fe)
                                    {
                                        Log.Fatal("exception occured " + fe.Message);
                                    }
                                }
                                else
                                {
                                    RENVETIXComment commentObject = GetComment(header.Comment); // null if not present
                                    CurrentPD.Append(header.Title, svalue, commentObject);
                                }
                                break;
                    }
                } // content found and valid header exists
                else
                    Log.Trace("ignore, is blank or has no header");
            } // data content in rest of table

            // Data cells are not kept in the workbook either; their values live only in CurrentPD.
            return false;
        }


        /// <summary>
        /// Returns null for null or empty text. Otherwise it returns the cached comment for that
        /// text, creating, caching and writing it on first use.
        /// </summary>
        RENVETIXComment GetComment(string commentText) // may return null
        {
            RENVETIXComment commentObject = null;

            if (!string.IsNullOrEmpty(commentText))
            {
                if (Comments.ContainsKey(commentText))
                {
                    return Comments[commentText];
            }
                commentObject = CreateComment(commentText);
                Comments.Add(commentText, commentObject);
            }

            return commentObject;
        }




        /// <summary>
        /// Writes commentText in UTF-8 to "&lt;GUID&gt;.txt" in Outdir, where the upper-cased GUID
        /// is also the CommentID. Both callers check the Comments cache first, so each distinct
        /// text is written once.
        /// </summary>
        RENVETIXComment CreateComment(string commentText)
        {
            RENVETIXComment result = new RENVETIXComment();
            result.Comment = commentText;

            string uuid = Guid.NewGuid().ToString().ToUpper();
            result.CommentID = uuid;
            string fileloc = Path.Combine(Outdir, uuid + ".txt");
            result.Fileloc = fileloc;

            File.WriteAllText(fileloc, commentText, Encoding.UTF8);

            return result;
        }


        

        /// <summary>
        /// Replaces the constructor's default encoding and sets EncodingIsSet so the choice can be
        /// told apart from that default.
        /// </summary>
        public void SetEncoding(Encoding e)
        {
            CvsEncoding = e;
            EncodingIsSet = true;
        }


        /// <summary>
        /// Replaces every character below 32, tab, CR and LF included, with a space, so length and
        /// positions stay the same; for example, a tab between "a" and "b" gives "a b".
        /// </summary>
        private string CheckCharacters(string line)
        {
            int n = line.Length;
            StringBuilder result = new StringBuilder(n);
            for (int i = 0; i < n; i++)
            {
                char ch = line[i];
                if (ch < 32)
                {
                    ch = ' ';
                    Log.Trace("found and filtered an illegal character");
                }
                result.Append(ch);
            }

            return result.ToString();
        }

    
    }
}
