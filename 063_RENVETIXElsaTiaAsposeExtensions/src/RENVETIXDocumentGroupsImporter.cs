using Aspose.Cells.LowCode;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXDocumentGroupsImporter : RENVETIXItemImporter<RENVETIXDocumentGroupItem>
    {
        #region construction
        public RENVETIXDocumentGroupsImporter(IConverterCallback callback)
            :base(callback)
        {
        }
        #endregion

        #region Public Members

        public void Import(string name, string outDir, char separator)
        {
            Titles = new List<string>();

            ItemList.Clear();
            OutDirectory = outDir;

            string importFileName = PrepareForImport(name, outDir, separator);

            var options = new Aspose.Cells.LoadOptions();
            options.LightCellsDataHandler = (Aspose.Cells.LightCellsDataHandler)this;

            try
            {
                new Aspose.Cells.Workbook( importFileName, options);
            }
            catch(Aspose.Cells.CellsException ex)
            {
                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Exception(Exceptions.ASSETERROR, ex.Message);
                }
            }

            if (CurrentItem != null)
            {
                ItemList.Add(CurrentItem);
            }
        }
        #endregion

        #region Protected and internal Members
        protected List<String> Titles;
        protected override void WriteToXML(string filename)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<xml>");

            sb.Append("<documents>");
            foreach (RENVETIXDocumentGroupItem item in ItemList)
            {
                sb.Append(item.XMLString());
            }
            sb.Append("</documents></xml>");

            File.WriteAllText(filename, sb.ToString());

            sb.Clear();
        }

 
        public override bool StartRow(int rowIndex)
        {
            // Finish of previous entry and start next entry.
            if (CurrentItem != null)
            {
                ItemList.Add(CurrentItem);
            }
            CurrentItem = rowIndex == 0 ? null : new RENVETIXDocumentGroupItem();
            if (CallbackReceiver != null)
            {
                CallbackReceiver.Done(1);
            }

            return true;
        }

        public override bool ProcessCell(Aspose.Cells.Cell cell)
        {
            
            if (cell.DisplayStringValue != null)
            {
                if (cell.Row == 0)
                {
                    // Header Row
                    while (Titles != null && Titles.Count < cell.Column)
                    {
                        Titles.Add(String.Empty);
                    }
                    Titles?.Add(cell.DisplayStringValue);
                }
                else if (cell.Column == 0)
                {
                    // Row Name
                    CurrentItem.DocumentName = cell.DisplayStringValue;
                }
                else
                {
                    // cell Names 
                    if (cell.DisplayStringValue.Equals(String.Empty))
                    {                        
                        return true;
                    }
                    
                    if (cell.Column >= Titles.Count)
                    {
                        return true;
                    }

                    string title = Titles[cell.Column];
                    bool isValue = false;
                    title = DeescapeHashes(title, out isValue);

                    if (!isValue)
                    {
                        // Normal Group(off, with "xyz" defined.)
                        if (cell.DisplayStringValue.Equals("1"))
                        {
                            CurrentItem.addGroupName(title);
                        }
                    }
                    else
                    {
                        // It is a Value start with value name
                        string[] values = cell.DisplayStringValue.Split(',');
                        bool firstComma = false;
#pragma warning disable format
                        for (uint i = 0; i < values.Length; i++)
                        {                           
                            string curVal = values[i];
                            if (i > 0 && curVal.Equals(String.Empty) )
                            {
                                firstComma = true;
                            }
                            else if (firstComma)
                            {
                                string rejoined = values[i-2] + "," + curVal;
                                firstComma = false;
                                string fullTitle = title.Substring(1) + "::" + rejoined;
                                CurrentItem.addGroupName(fullTitle);
                            }
                            else if ((i+2 < values.Length) && values[i + 1].Equals(String.Empty))
                            {
                                // double comma situation, skip...
                            }
                            else
                            {
                                string fullTitle = title.Substring(1) + "::" + curVal;
                                CurrentItem.addGroupName(fullTitle);
                            }
                        }
#pragma warning restore format
                    }
                }
            }
            return true;
        }

        private string DeescapeHashes(string title, out bool isValue)
        {
            isValue = false;
            int length = title.Length;
            var builder = new StringBuilder(length);
            bool firstChar = true;
            
            for (int i = 0; i < length; i++)
            {
                if (firstChar && title[i] == '#')
                {
                    if (title[i] == '#' && i + 1 < length && title[i+1] == '#')
                    {
                        builder.Append('#');
                        i++;
                        continue;
                    }
                    if (title[i] == '#')
                    {
                        isValue = true;
                    }
                }
                else
                {
                    firstChar = false;
                }
                builder.Append(title[i]);
            }
            return builder.ToString();

        }

        #endregion

    }
}
