using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Aspose.Cells;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXDocumentGroupsImporter : RENVETIXItemImporter<RENVETIXDocumentGroupItem>
    {
        protected List<string> Titles;
        public RENVETIXDocumentGroupsImporter(IConverterCallback callback) : base(callback) { }

        public void Import(string name, string outDir, char separator)
        {
            Titles = new List<string>();
            ItemList.Clear();
            OutDirectory = outDir;
            var path = PrepareForImport(name, outDir, separator);
            var loadOptions = new LoadOptions();
            loadOptions.LightCellsDataHandler = this;
            try
            {
                new Workbook(path, loadOptions);
            }

            catch (CellsException e)
            {

                if (CallbackReceiver != null)
                {
                    CallbackReceiver.Exception(Exceptions.ASSETERROR, e.Message);
                }
            }
            if (CurrentItem != null)
            {
                ItemList.Add(CurrentItem);
            }
        }

        protected override void WriteToXML(string filename)
        {
            var builder = new StringBuilder();
            builder.Append("<xml>");
            builder.Append("<documents>");
            foreach (var item in ItemList)
            {
                builder.Append(item.XMLString());
            }
            builder.Append("</documents></xml>");
            File.WriteAllText(filename, builder.ToString());
            builder.Clear();
        }

        public override bool StartRow(int rowIndex)
        {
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

        public override bool ProcessCell(Cell cell)
        {

                if (cell.DisplayStringValue != null)
                {
                    if (cell.Row == 0)
                    {
                        while (Titles.Count < cell.Column)
                        {
                            Titles.Add(string.Empty);
                        }
                        Titles.Add(cell.DisplayStringValue);
                    }
                    else if (cell.Column == 0)
                    {
                        CurrentItem.DocumentName = cell.DisplayStringValue;
                    }
                    else if (!cell.DisplayStringValue.Equals(string.Empty) && cell.Column < Titles.Count)
                    {
                        var title = Titles[cell.Column];
                        bool isValue = false;
                        title = DeescapeHashes(title, ref isValue);
                        if (!isValue)
                        {
                            if (cell.DisplayStringValue.Equals("1"))
                            {
                                CurrentItem.addGroupName(title);
                            }
                        }
                        else
                        {
                            var groupings = cell.DisplayStringValue.Split(',');
                            var groupingFlag = false;
                            for (uint i = 0; i < groupings.Length; i++)
                            {
                                var group = groupings[i];
                                if (i > 0 && group.Equals(string.Empty))
                                {
                                    groupingFlag = true;
                                }
                                else if (groupingFlag)
                                {
                                    var lastGroup = groupings[i-2] + "," + group;
                                    groupingFlag = false;
                                    var groupName = title.Substring(1) + "::" + lastGroup;
                                    CurrentItem.addGroupName(groupName);
                                }
                                else 
                                {
                                    if (i+2 >= groupings.Length || !groupings[i+1].Equals(string.Empty))
                                    {
                                        var groupName = title.Substring(1) + "::" + group;
                                        CurrentItem.addGroupName(groupName);
                                    }
                                }
                            }
                        }
                    }
                }

            return true;
        }

        private string DeescapeHashes(string title, ref bool isValue)
        {
            isValue = false;

            int length = title.Length;
            StringBuilder res = new StringBuilder(length);
            bool initial = true;
            for (int i = 0; i < length; i++)
            {
                if (!initial || title[i] != '#')
                {
                    res.Append(title[i]);
                    initial = false;
                }
                else if (title[i] == '#' && i + 1 < length && title[i + 1] == '#')
                {
                    res.Append('#');
                    i++;
                }
                else
                {
                    if (title[i] == '#')
                    {
                        isValue = true;
                    }
                    res.Append(title[i]);
                }
            }
            return res.ToString();
        }
    }
}
