/*
 * Reads a code-list spreadsheet row by row in light-cells mode and turns each row into a
 * RENVETIXCodeListItem holding a name, a text colour, a comment and group names. The collected
 * items are then written out as XML. Import prepares the file, counts its rows, and opens a
 * Workbook with this object as the cell handler. While loading, the library calls StartRow and
 * ProcessCell, which share CurrentItem and ItemList with Import. StartRow stores the previous
 * row's item before starting a new one, so Import has to add the last item itself once loading
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Security;
using Aspose.Cells;
using System.Text.RegularExpressions;


namespace RENVETIX.ElsaTia.AsposeExtensions
{

    public class DraneRex : RENVETIXItemImporter<RENVETIXCodeListItem>
    {
        #region Enums
        /// <summary>
        /// The enum values double as column indexes: 0 is the name, 1 the comment, 2 a group.
        /// </summary>
        private enum RENVETIXCodeBookCells : int
        {
            NAME,
            COMMENT,
            GROUP
        };


        #region Member Variables
        private RENVETIXExcelRowCounter RowCounter;

        #endregion
        #endregion

        public DraneRex(IConverterCallback callback) : base(callback)
        {
        }

        /// <summary>
        /// Parses a filename
        /// </summary>
        /// <param name="name">Filename</param>
        /// <param name="outDir">where to store the generated xml</param>
        /// <param name="separator">separator char in the CSV file</param>
        /// <returns>true for success, false for unexpected error</returns>
        public bool Import(string name, string outDir, char separator)
        {
            // State from an earlier import is cleared first, so items from a previous file do not
            // carry over.
            CurrentItem = null;
            OutDirectory = outDir;
            ItemList.Clear();
            // The result of PrepareForImport is used as the path of the spreadsheet that is
            // counted and loaded.
            string tmpXLSName = (string)PrepareForImport(name, outDir, separator);
            RowCounter = new RENVETIXExcelRowCounter(CallbackReceiver);

            // When counting fails, the file is never opened and Import returns false.
            if (RowCounter.Count(tmpXLSName, false))
            {

                LoadOptions loadOptions = new LoadOptions();
                loadOptions.LightCellsDataHandler = this;

                try
                {
                    // The Workbook object itself is discarded; only the handler calls made while
                    // it loads matter.
                    new Workbook(tmpXLSName, loadOptions);
                }
                catch (CellsException e)
                {
                    if (CallbackReceiver != null)
                    {
                        CallbackReceiver.Exception(Exceptions.ASSETERROR, e.Message);
                    }

                    // Items gathered before the exception stay in ItemList. The item still held in
                    // CurrentItem is not added.
                    return false;
                }

                // don't miss the last item
                if (CurrentItem != null)
                {
                    ItemList.Add(CurrentItem);
                }
                return true;
            }
            return false;
        }

        public override bool StartRow(int rowIndex)
        {
            // Every row yields an item, even a row whose cells are all blank. Such an item keeps a
            // null CodeName and later produces no XML.
            if (CurrentItem != null)
            {
                ItemList.Add(CurrentItem);
            }

            CurrentItem = new RENVETIXCodeListItem();
            if (CallbackReceiver != null)
            {
                CallbackReceiver.Done(1); // an item was parsed
            }
            return true;
        }
        // called when a cell was found
        public override bool ProcessCell(Cell cell)
        {
            // ignore empty cells
            if (string.IsNullOrWhiteSpace(cell.DisplayStringValue))
            {
                return true;
            }
            // trim whitespaces from the beginning and the end
            string value = cell.DisplayStringValue.Trim();

            // Column 0 sets the name and column 1 the comment. Column 2, and any later non-empty
            // column, adds a group, so a row with groups in columns 2 to 4 gets three group names.
            // A group name repeated within one row is kept only once by the HashSet.
            switch (cell.Column)
            {
                case (int)RENVETIXCodeBookCells.NAME:
                    CurrentItem.CodeName = value;

                    // The colour comes from the font when it is an unnamed colour whose HTML form
                    // starts with '#'. Otherwise, the first '#' in the cell's HTML markup is taken
                    // together with the six characters after it.
                    if (cell.IsStyleSet)
                    {
                        string html = System.Drawing.ColorTranslator.ToHtml(cell.GetStyle().Font.Color);
                        if (!cell.GetStyle().Font.Color.IsNamedColor && html.StartsWith("#"))
                        {
                            CurrentItem.CodeForegroundColor = html;
                        }
                        else
                        {
                            var cellHtml = cell.HtmlString;
                            var hashIndex = cellHtml.IndexOf('#');
                            // The length check makes sure seven characters are available: with '#'
                            // at index 10, the markup must be at least 17 characters long.
                            if (hashIndex != -1 && cellHtml.Length > hashIndex + 6)
                            {
                                html = cellHtml.Substring(hashIndex, 7);
                                CurrentItem.CodeForegroundColor = html;
                            }
                        }
                    }

                    break;
                case (int)RENVETIXCodeBookCells.COMMENT:
                    CurrentItem.CodeComment = value;
                    break;
                case (int)RENVETIXCodeBookCells.GROUP:
                default:
                    CurrentItem.AddGroupName(value);
                    break;
            }
            return true;
        }

        // save generated xml for caller, will be parsed by application
        protected override void WriteToXML(string filename)
        {
            // The output is one <xml><codes> root with each item's fragment appended in turn;
            // items whose XMLString is null add nothing. File.WriteAllText replaces any existing
            // file.
            StringBuilder xml = new StringBuilder();
            xml.Append("<xml>");
            xml.Append("<codes>");
 
            foreach (RENVETIXCodeListItem item in ItemList)
            {
                xml.Append(item.XMLString());
            }

            xml.Append("</codes></xml>");

            File.WriteAllText(filename, xml.ToString());
            xml.Clear();
        }
    }

    /// <summary>
    /// helper class to store code list data
    /// </summary>
    public class RENVETIXCodeListItem
    {
        public RENVETIXCodeListItem()
        {
            this.CodeGroups = new HashSet<string>();
            this.CodeName = null;
            this.CodeForegroundColor = null;
            this.CodeBackgroundColor = null;
            this.CodeComment = null;
        }
        public void AddGroupName(string groupname)
        {
            CodeGroups?.Add(groupname);
        }

        /// <summary>
        /// Returns null when the item has no name. Otherwise it builds a &lt;code&gt; element with
        /// the name, an optional colour, an optional comment and an optional group list.
        /// </summary>
        public string XMLString()
        {
            if (CodeName == null) return null;
            var xml = new StringBuilder();
            xml.Append("<code>");
            xml.Append("<name>");
            // The name, the comment and each group are escaped for XML; the colour is appended as
            // it is.
            xml.Append(SecurityElement.Escape(CodeName));
            xml.Append("</name>");

            if (!string.IsNullOrEmpty(CodeForegroundColor) && CodeForegroundColor != null)
            {
                xml.Append("<color>");
                xml.Append(CodeForegroundColor);
                xml.Append("</color>");
            }

            if (CodeComment != null)
            {
                xml.Append("<comment>");
                xml.Append(SecurityElement.Escape(CodeComment));
                xml.Append("</comment>");
            }

            // Group order follows HashSet enumeration, which is not guaranteed to match column
            // order.
            if (CodeGroups?.Count > 0)
            {
                xml.Append("<groups>");
                foreach (var group in CodeGroups)
                {
                    xml.Append("<group>");
                    xml.Append(SecurityElement.Escape(group));
                    xml.Append("</group>");
                }
                xml.Append("</groups>");
            }
            xml.Append("</code>");

            // Vertical tab characters are removed because U+000B is not allowed in XML 1.0 text.
            return Regex.Replace(xml.ToString(), @"\u000B", string.Empty);
        }

        public string CodeName;
        public string CodeForegroundColor;
        public string CodeBackgroundColor;
        public string CodeComment;
        public HashSet<string> CodeGroups;
    }
}
