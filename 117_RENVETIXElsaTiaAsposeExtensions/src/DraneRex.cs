/*
 * Reads a spreadsheet through Aspose.Cells LightCells callbacks into a list of code entries and
 * writes them out as one XML file. import resets the state, lets the base class prepare the path
 * and counts the rows. It then loads the workbook with this object as the data handler, so
 * StartRow and ProcessCell run inside the Workbook constructor. Each row builds one
 * RENVETIXCodeListItem, held in CurrentCode until the next row starts or loading ends. writeToXML
 * must follow import, because it uses the output directory and list that import sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using RENVETIX.ElsaTia.AsposeExtensions;
using Aspose.Cells;
using RENVETIX.Softwarecooperative.HTMLConverter.Assets;
using System.Text.RegularExpressions;
using System.Security;
using System.Drawing;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class DraneRex : RENVETIXLightCellsImporter
    {
        public List<RENVETIXCodeListItem> CodeList;
        /// <summary>
        /// The row being filled; it stays null until the first StartRow and is moved into CodeList
        /// only when a later row starts or import finishes.
        /// </summary>
        RENVETIXCodeListItem CurrentCode;

        #region LightCells ROW Methods
        /// <summary>
        /// Returning true lets LightCells read this row's cells. A row with no non-null cells still
        /// yields an empty item, which leaves no element in the output because xmlString returns
        /// null for it.
        /// </summary>
        public override bool StartRow(int rowIndex)
        {
            if (CurrentCode != null)
            {
                CodeList.Add(CurrentCode);
            }
            CurrentCode = new RENVETIXCodeListItem();
            // The callback is optional; Done(1) is sent once per started row.
            if (CallbackReceiver != null)
            {
                CallbackReceiver.Done(1);
            }
            return true;
        }
        #endregion

        #region LightCells CELL Methods

        /// <summary>
        /// Maps column index to meaning: NAME is column 0 and COMMENT is column 1. GROUP (2) is
        /// never matched explicitly, so column 2 and every later column fall to the default branch.
        /// </summary>
        private enum RENVETIXCodeBookCells
        {
            NAME, COMMENT, GROUP
        }

        public override bool ProcessCell(Aspose.Cells.Cell cell)
        {
            if (cell.DisplayStringValue != null)
            {
                switch (cell.Column)
                {
                    case (int)RENVETIXCodeBookCells.NAME:
                        CurrentCode.CodeName = cell.DisplayStringValue;
                        // ToHtml gives a name such as "Red" for named colors and "#RRGGBB"
                        // otherwise, e.g. a custom font color 204,0,0 becomes "#CC0000". Only the
                        // hash form is stored, so a written color element always holds a hex
                        // value.
                        String colorString = ColorTranslator.ToHtml(cell.GetStyle().Font.Color);
                        if (cell.IsStyleSet && !cell.GetStyle().Font.Color.IsNamedColor && colorString.StartsWith("#"))
                        {
                            CurrentCode.CodeForegroundColor = colorString;
                        }
                        break;
                    case (int)RENVETIXCodeBookCells.COMMENT:
                        CurrentCode.CodeComment = cell.DisplayStringValue;
                        break;
                    default:
                        // Every further column adds a group; the HashSet drops repeated names
                        // within the same row.
                        CurrentCode.addGroupName(cell.DisplayStringValue);
                        break;
                }

            }
            return true;
        }
        #endregion

        public DraneRex(IConverterCallback callback) : base(callback)
        {
            CodeList = new List<RENVETIXCodeListItem>();
        }

        RENVETIXExcelRowCounter rowCounter;

        int freezeRow;
        // call this method to import from excel sheet
        public void import(string name, string outDir, char separator)
        {
            // reset before start
            freezeRow = -1;
            // Clearing CurrentCode keeps a row left over from an earlier import out of the new
            // list.
            CurrentCode = null;
            outDirectory = outDir;
            CodeList = new List<RENVETIXCodeListItem>();

            // call base class method to prepare for import
            string path = prepareForImport(name, outDir, separator);

            // count rows first
            rowCounter = new RENVETIXExcelRowCounter(CallbackReceiver);
            // When counting fails, the import stops here with an empty CodeList.
            if (!rowCounter.Count(path, false))
            {
                return;
            }

            LoadOptions loadOptions = new LoadOptions();
            // With this object as handler, rows reach StartRow and ProcessCell while the
            // constructor below reads the file. The Workbook object itself is not used afterwards.
            loadOptions.LightCellsDataHandler = this;

            try
            {
                Workbook wb = new Workbook(path, loadOptions);
            }
            catch (CellsException ex)
            {
                // Only CellsException is caught and reported; rows read before the error stay in
                // CurrentCode and CodeList.
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Exception(Exceptions.Conversion, ex.Message);
                }
            }
            // The last row has no following StartRow, so it is added here.
            if (CurrentCode != null)
            {
                CodeList.Add(CurrentCode);
            }
        }
        string outDirectory;

        public void writeToXML()
        {
            // A new upper-case GUID names each file, so repeated exports to one directory write
            // separate files.
            string typeId = Guid.NewGuid().ToString().ToUpper();
            string outFilename = Path.Combine(outDirectory, typeId + ".xml");
            writeToXML(outFilename);
            // inform the receiver so it can load the file
            if (CallbackReceiver != null)
            {
                // The receiver is told the path only after the file is written, followed by
                // Status(0).
                CallbackReceiver.Url(outFilename);
                CallbackReceiver.Status(0);
            }
        }

        public void writeToXML(string filename)
        {
            StringBuilder versionsBuilder = new StringBuilder();
            versionsBuilder.Append("<xml>");
            versionsBuilder.Append("<codes>");
            foreach (RENVETIXCodeListItem item in CodeList)
            {
                 // Items without a name return null, which Append ignores, so they add nothing.
                 versionsBuilder.Append(item.xmlString());
            }
            versionsBuilder.Append("</codes></xml>");

            // Write the string to a file
            File.WriteAllText(filename, versionsBuilder.ToString());
            versionsBuilder.Clear();
        }
    }

    public class RENVETIXCodeListItem
    {
        public String CodeName;
        public String CodeForegroundColor;
        public String CodeBackgroundColor;
        public String CodeComment;
        public HashSet<String> CodeGroups;
        public RENVETIXCodeListItem()
        {
            CodeGroups = new HashSet<string>();
            CodeName = null;
            CodeForegroundColor = null;
            CodeBackgroundColor = null;
            CodeComment = null;
        }

        public void addGroupName(String groupname)
        {
            CodeGroups.Add(groupname);
        }

        /// <summary>
        /// Builds one code element in which the name, comment and group texts are escaped. The
        /// color is appended as is, since ProcessCell only stores '#' hex values. Color, comment
        /// and groups appear only when they are set.
        /// </summary>
        public String xmlString()
        {
            if (CodeName == null)
            {
                return null;
            }
            StringBuilder versionsBuilder = new StringBuilder();
            versionsBuilder.Append("<code>");
            versionsBuilder.Append("<name>");
            versionsBuilder.Append(SecurityElement.Escape(CodeName));
            versionsBuilder.Append("</name>");
            if (CodeForegroundColor != null && CodeForegroundColor.Length > 0)
            {
                if (CodeForegroundColor != null)
                { 
                    versionsBuilder.Append("<color>");
                    versionsBuilder.Append(CodeForegroundColor);
                    versionsBuilder.Append("</color>");
                }
            }
            if (CodeComment != null)
            {
                versionsBuilder.Append("<comment>");
                versionsBuilder.Append(SecurityElement.Escape(CodeComment));
                versionsBuilder.Append("</comment>");
            }
            if (CodeGroups.Count > 0)
            {
                versionsBuilder.Append("<groups>");
                // HashSet enumeration order is not guaranteed to follow the column order of the
                // groups.
                foreach (String group in CodeGroups)
                {
                    versionsBuilder.Append("<group>");
                    versionsBuilder.Append(SecurityElement.Escape(group));
                    versionsBuilder.Append("</group>");
                }
                versionsBuilder.Append("</groups>");
            }
            versionsBuilder.Append("</code>");
            // In .NET regex \v matches the vertical tab character, which XML 1.0 does not allow,
            // so it is removed from the finished element.
            string returnValue = Regex.Replace(versionsBuilder.ToString(), @"\v", "");
            return returnValue;
        }
    }
}
