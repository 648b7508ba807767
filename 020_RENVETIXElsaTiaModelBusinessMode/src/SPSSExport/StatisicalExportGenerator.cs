/*
 * Builds a statistics-ready spreadsheet with one row per quotation. CreateDataTable walks
 * documents by number and their active layer's quotations by number, turning each quotation into a
 * record and gathering every column seen (document groups, codes, code groups) into project-wide
 * dictionaries that also hold each column's default cell. ExportToXML then writes a frozen header
 * row and one row per record into a temporary XML workbook, and ConvertToExcel turns that file
 * into the Excel file given to the constructor and deletes the XML. The calls must run in that
 * order, since header and rows both read what CreateDataTable gathers.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Common.ExcelExport;
using System.IO;
using System.Threading;
using RENVETIX.ElsaTia.AsposeExporter;

namespace RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport
{
    public partial class StatisicalExportGenerator
    {
        /// <summary>
        /// Filled by ConvertToExcel from the exporter's result.
        /// </summary>
        public RENVETIXExcelWriterResult Result { get; private set; }

        private Project Project;
        private string ExcelFileName;
        private WorkBook WorkBook;

        /// <summary>
        /// Widths of the fixed leading columns, indexed in the order WriteQuotation writes them.
        /// </summary>
        private List<int> MainColumnWidth = new List<int>();
        private int DocumentGroupWidth = 16;
        private int TagWidth = 16;
        private int TagGroupWidth = 16;

        /// <summary>
        /// One record per quotation, in document-number then quotation-number order.
        /// </summary>
        private List<StatisticalExportRecord> Quotations;

        private List<StatisticalExportRecordItem> Header;

        /// <summary>
        /// Keyed by the "DG_" column header; each value is the cell written for a quotation whose
        /// document lacks that group.
        /// </summary>
        private Dictionary<string, StatisticalExportRecordItem> AllDocumentGroups;
        /// <summary>
        /// Document groups whose "::" prefix splits the project's documents into non-overlapping
        /// groups that cover every document.
        /// </summary>
        private List<DocumentGroup> ScaledDocumentGroups;

        /// <summary>
        /// Keyed by code column header; each value is the default cell, which is 0 for flag columns
        /// and empty for scaled columns.
        /// </summary>
        private Dictionary<string, StatisticalExportRecordItem> AllTags;

        /// <summary>
        /// Keyed by "CG_" column header; the default cell is always 0.
        /// </summary>
        private Dictionary<string, StatisticalExportRecordItem> AllTagGroups;

        public StatisicalExportGenerator(Project project, string filename)
        {
            Project = project;
            ExcelFileName = filename;
            SetupColumnWidth();
        }

        /// <summary>
        /// The list order must match the fixed columns of CreateHeaderRow and WriteQuotation,
        /// because WriteQuotation reads these widths by index.
        /// </summary>
        private void SetupColumnWidth()
        {
            // CASENO	D	D Name	MediaType	quote_start	quote_end	start_time	end_time	SY	SX	EY	EX			

            MainColumnWidth= new List<int>()
            {
                12, // CASENO
                6,  // D
                21, // D Name
                14, // MediaType
                14, // quote_start
                14, // quote_end
                14, // start_time
                14, // end_time
                9,  // SY
                9,  // SX
                9,  // EY
                9,  // EX
                9,
                9
            };

            DocumentGroupWidth = 16;
            TagWidth = 16;
            TagGroupWidth = 16;
        }

        /// <summary>
        /// Every collection is recreated here, so a second call rebuilds the data from scratch.
        /// Scaled groups are computed first because SetDocumentGroups checks each document's groups
        /// against them.
        /// </summary>
        public void CreateDataTable()
        {
            //quotations
            Quotations = new List<StatisticalExportRecord>();

            //columns
            AllDocumentGroups = new Dictionary<string, StatisticalExportRecordItem>();
            AllTags = new Dictionary<string, StatisticalExportRecordItem>();
            AllTagGroups = new Dictionary<string, StatisticalExportRecordItem>();

            //Scaled groups
            ScaledDocumentGroups = GetScaledGroups();

            //loop through documents
            foreach (var document in Project.Documents.OrderBy(d => d.Number))
            {
                // Documents without an active layer contribute no rows.
                if (document.ActiveLayer() != null)
                {
                    foreach (var @quotation in document.ActiveLayer().Quotations.OrderBy(q => q.Number))
                    {
                        var record = new StatisticalExportRecord(@quotation);
                        SetDocumentGroups(record, document);
                        SetTags(record);
                        Quotations.Add(record);
                    }
                }
            }
            // The header is built last, after every quotation has added its columns to the
            // dictionaries.
            CreateHeaderRow();
        }

        /// <summary>
        /// A scaled group named "Region::North" gives the column "DG_Region" the value "North",
        /// with an empty default. A plain group "Urban" gives the column "DG_Urban" the value
        /// "yes", with the default "no" for quotations whose document is not in it.
        /// </summary>
        private void SetDocumentGroups(StatisticalExportRecord record, Document document)
        {
            //document groups
            foreach (var @documentGroup in document.DocumentGroups)
            {
                if (ScaledDocumentGroups.Contains(documentGroup))
                {
                    var name = BreakScaledDocumentGroup(documentGroup);

                    // ScaledDocumentGroups only holds names that split into two parts, so this
                    // check only guards the index access.
                    if (name.Length == 2)
                    {
                        string docGroupHeader = $"DG_{name[0]}";
                        StatisticalExportRecordItem item = new StatisticalExportRecordItem(docGroupHeader, name[1]);
                        if (!AllDocumentGroups.ContainsKey(docGroupHeader))
                        {
                            AllDocumentGroups[docGroupHeader] = new StatisticalExportRecordItem(docGroupHeader, string.Empty);
                        }

                        record.AddDocumentGroup(item);
                    }
                }
                else
                {
                    string docGroupHeader = $"DG_{documentGroup.Name}";
                    StatisticalExportRecordItem item = new StatisticalExportRecordItem(docGroupHeader, StringExtensions.NlsNeutral("yes"));
                    if (!AllDocumentGroups.ContainsKey(docGroupHeader))
                    {
                        AllDocumentGroups[docGroupHeader] = new StatisticalExportRecordItem(docGroupHeader, StringExtensions.NlsNeutral("no"));
                    }
                    record.AddDocumentGroup(item);
                }
            }
        }

        /// <summary>
        /// Adds one cell per linked code, plus one count per code group, to the record, and
        /// registers each column with its default value.
        /// </summary>
        private void SetTags(StatisticalExportRecord record)
        {
            // Only incoming links whose source is a Tag count, and the as-cast plus null filter
            // drops sources that are not Tag objects.
            var codes = record.Quotation.IncomingLinks.Where(l => l.Source != null && l.SourceType == EntityType.Tag).Select(l => l.Source as Tag).Where(t => t != null).ToList();

            //build dictionary of codes
            foreach (var code in codes.OrderBy(t => t.Name))
            {
                // "Age%30" gives column "Age" the value "30", with an empty default. "A%B%C"
                // splits into three parts and falls back to a 0/1 flag column named after the full
                // name, like an unscaled code.
                if (IsSscaledTag(code))
                {
                    var scaled = code.Name.Split('%');
                    if (scaled.Length == 2)
                    {
                        string header = scaled[0];
                        StatisticalExportRecordItem item = new StatisticalExportRecordItem(header, scaled[1]);
                        if (!AllTags.ContainsKey(header))
                        {
                            AllTags[header] = new StatisticalExportRecordItem(header, string.Empty);
                        }
                        record.AddTag(item);
                    }
                    else
                    {
                        string header = code.Name;
                        StatisticalExportRecordItem item = new StatisticalExportRecordItem(header, 1);
                        if (!AllTags.ContainsKey(header))
                        {
                            AllTags[header] = new StatisticalExportRecordItem(header, 0);
                        }
                        record.AddTag(item);
                    }
                }
                else
                {
                    string header = code.Name;
                    StatisticalExportRecordItem item = new StatisticalExportRecordItem(header, 1);
                    if (!AllTags.ContainsKey(header))
                    {
                        AllTags[header] = new StatisticalExportRecordItem(header, 0);
                    }
                    record.AddTag(item);
                }
            }

            //build dictionary of Tag Groups
            var TagGroupCountDictionary = new Dictionary<TagGroup, int>();
            //count code occurences in tag groups
            foreach (var code in codes)
            {
                foreach (var tagGroup in code.TagGroups)
                {
                    if (TagGroupCountDictionary.ContainsKey(tagGroup))
                    {
                        TagGroupCountDictionary[tagGroup] = TagGroupCountDictionary[tagGroup] + 1;
                    }
                    else
                    {
                        TagGroupCountDictionary[tagGroup] = 1;
                    }
                }
            }
            //add tag group occurence counts
            foreach (var tagGroupCount in TagGroupCountDictionary)
            {
                string header = $"CG_{tagGroupCount.Key.Name}";
                StatisticalExportRecordItem item = new StatisticalExportRecordItem(header, tagGroupCount.Value);
                record.AddTagGroup(item);
                if (!AllTagGroups.ContainsKey(header))
                {
                    AllTagGroups[header] = new StatisticalExportRecordItem(header, 0);
                }
            }
        }

        /// <summary>
        /// The 12 fixed columns come first, then the sorted DG_, code and CG_ keys. The Write*
        /// methods sort the same keys the same way, which keeps every data cell under its header.
        /// </summary>
        private void CreateHeaderRow()
        {
            Header = new List<StatisticalExportRecordItem>();
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("CASENO"), StringExtensions.NlsNeutral("CASENO")));
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("D"), StringExtensions.NlsNeutral("D")));
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("Document Name"), StringExtensions.NlsNeutral("Document Name")));
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("MediaType"), StringExtensions.NlsNeutral("MediaType")));
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("quote_start"), StringExtensions.NlsNeutral("quote_start")));
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("quote_end"), StringExtensions.NlsNeutral("quote_end")));
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("start_time"), StringExtensions.NlsNeutral("start_time")));
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("end_time"), StringExtensions.NlsNeutral("end_time")));
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("SY"), StringExtensions.NlsNeutral("SY")));
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("SX"), StringExtensions.NlsNeutral("SX")));
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("EY"), StringExtensions.NlsNeutral("EY")));
            Header.Add(new StatisticalExportRecordItem(StringExtensions.NlsNeutral("EX"), StringExtensions.NlsNeutral("EX")));
            var sortedDocGroups = new List<string>(AllDocumentGroups.Keys);
            sortedDocGroups.Sort();
            foreach (var header in sortedDocGroups)
            {
                Header.Add(new StatisticalExportRecordItem(header, header));
            }
            var sortedTags = new List<string>(AllTags.Keys);
            sortedTags.Sort();
            foreach (var header in sortedTags)
            {
                Header.Add(new StatisticalExportRecordItem(header, header));
            }
            var sortedTagGroups = new List<string>(AllTagGroups.Keys);
            sortedTagGroups.Sort();
            foreach (var header in sortedTagGroups)
            {
                Header.Add(new StatisticalExportRecordItem(header, header));
            }
        }

        /// <summary>
        /// Needs CreateDataTable first, since Header and Quotations are filled there. Returns the
        /// path of the written XML file, or an empty string if any step throws.
        /// </summary>
        public string ExportToXML()
        {
            string tempXMLfilePath = string.Empty;

            try
            {
                //xml
                WorkBook = new WorkBook();
                WorkSheet sheet = WorkBook.NewSheet(ValidWorkSheetName(Project.Name)); // in Excel Sheetname must not be (longer than 31 characters) or contain these characters - [ ] : * ? / \

                WriteHeader(sheet);

                foreach (var record in Quotations)
                {
                    WriteQuotation(sheet, record);
                }

                // The sheet is finished before the workbook, whose XMLFile then names the output.
                sheet.WriteData();
                WorkBook.WriteData();
                tempXMLfilePath = WorkBook.XMLFile;

            }
            catch (Exception ex)
            {
                tempXMLfilePath = string.Empty;
            }

            return tempXMLfilePath;
        }

        /// <summary>
        /// For header items the header text and the content are the same string, so the cell shows
        /// the column name.
        /// </summary>
        private void WriteHeader(WorkSheet sheet)
        {
            Row headerRow = sheet.NewFrozenRow();

            foreach (var item in Header)
            {
                var cell = headerRow.NewCell(item.Header);
                cell.Bold = true;
                cell.WrapContent = true;
                cell.HorizontalAlignment = HorizontalAlignment.Center;
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.WriteData();
            }

            headerRow.WriteData();
        }

        /// <summary>
        /// The cell order here follows the first 12 header entries: the quotation name under
        /// CASENO, then document number, document name, media type, and eight location values.
        /// </summary>
        private void WriteQuotation(WorkSheet sheet, StatisticalExportRecord record)
        {
            Row row = sheet.NewRow();

            var cell = row.NewCell(record.QuotationName);
            cell.Width = MainColumnWidth[0];
            cell.IsFrozen = true;
            cell.HorizontalAlignment = HorizontalAlignment.Center;
            cell.WriteData();

            row.AddCell(record.Document.Number, MainColumnWidth[1]);
            row.AddCell(record.Document.Name, MainColumnWidth[2]);
            row.AddCell(record.MediaTypeName, MainColumnWidth[3]);

            WriteLocation(row, record.QuotationStart, MainColumnWidth[4]);
            WriteLocation(row, record.QuotationEnd, MainColumnWidth[5]);
            WriteLocation(row, record.QuotationStartTime, MainColumnWidth[6]);
            WriteLocation(row, record.QuotationEndTime, MainColumnWidth[7]);
            WriteLocation(row, record.QuotationTop, MainColumnWidth[8]);
            WriteLocation(row, record.QuotationLeft, MainColumnWidth[9]);
            WriteLocation(row, record.QuotationBottom, MainColumnWidth[10]);
            WriteLocation(row, record.QuotationRight, MainColumnWidth[11]);

            WriteDocumentGroups(row, record);
            WriteTags(row, record);
            WriteTagGroups(row, record);

            row.WriteData();
        }

        /// <summary>
        /// The item's Format picks the cell type: integers and floats are written as numbers, and
        /// anything else is written as text.
        /// </summary>
        private void WriteLocation(Row row, StatisticalExportRecordItem location, int width)
        {
            if (location.Format == CellFormat.Integer)
            {
                row.AddCell(location.IntegerContent, width);
            }
            else if (location.Format == CellFormat.Float)
            {
                row.AddCell(location.FloatContent, width, 3, CellFormat.Float);
            }
            else
            {
                row.AddCell(location.TextContent, width);
            }
        }

        /// <summary>
        /// Every DG_ column gets a cell in every row. The cell holds the record's own value when
        /// its document is in that group, and otherwise the project-wide default, so rows stay
        /// aligned with the header.
        /// </summary>
        private void WriteDocumentGroups(Row row, StatisticalExportRecord record)
        {
            List<string> sortedKeys = new List<string>(AllDocumentGroups.Keys);
            sortedKeys.Sort();

            foreach (string header in sortedKeys)
            {
                StatisticalExportRecordItem item = null;
                if (record.DocumentGroups.ContainsKey(header))
                {
                    item = record.DocumentGroups[header];
                }
                else
                {
                    item = AllDocumentGroups[header];
                }

                if (item.Format == CellFormat.Integer)
                {
                    row.AddCell(item.IntegerContent, DocumentGroupWidth);
                }
                else
                {
                    row.AddCell(item.TextContent, DocumentGroupWidth);
                }
            }
        }

        /// <summary>
        /// Uses the same fill rule as WriteDocumentGroups: the record's 1 or scale value where the
        /// code is linked, otherwise the 0 or empty default.
        /// </summary>
        private void WriteTags(Row row, StatisticalExportRecord record)
        {
            List<string> sortedKeys = new List<string>(AllTags.Keys);
            sortedKeys.Sort();

            foreach (string header in sortedKeys)
            {
                StatisticalExportRecordItem item = null;
                if (record.Tags.ContainsKey(header))
                {
                    item = record.Tags[header];
                }
                else
                {
                    item = AllTags[header];
                }

                if (item.Format == CellFormat.Integer)
                {
                    row.AddCell(item.IntegerContent, TagWidth);
                }
                else
                {
                    row.AddCell(item.TextContent, TagWidth);
                }
            }
        }

        /// <summary>
        /// Writes code group counts, with the default 0 for groups that none of this quotation's
        /// codes belong to.
        /// </summary>
        private void WriteTagGroups(Row row, StatisticalExportRecord record)
        {
            List<string> sortedKeys = new List<string>(AllTagGroups.Keys);
            sortedKeys.Sort();

            foreach (string header in sortedKeys)
            {
                StatisticalExportRecordItem item = null;
                if (record.TagGroups.ContainsKey(header))
                {
                    item = record.TagGroups[header];
                }
                else
                {
                    item = AllTagGroups[header];
                }

                if (item.Format == CellFormat.Integer)
                {
                    row.AddCell(item.IntegerContent, TagGroupWidth);
                }
                else
                {
                    row.AddCell(item.TextContent, TagGroupWidth);
                }
            }
        }

        /// <summary>
        /// Returns true only when the exporter reports no error and ExcelFileName exists
        /// afterwards. The XML at xmlPath is deleted in every case, so converting again needs a
        /// fresh ExportToXML.
        /// </summary>
        public bool ConvertToExcel(string xmlPath)
        {
            bool result = true;

            try
            {
                AsposeExcelExporter excelExporter = new AsposeExcelExporter(xmlPath, ExcelFileName);
                excelExporter.Export();
                Result = excelExporter.Result;

                if (Result.HasError)
                {
                    result = false;
                }
                else
                {
                    result = File.Exists(ExcelFileName);
                }
            }
            catch (Exception ex)
            {
                result = false;
            }
            finally
            {
                DeleteTempFile(xmlPath);
            }

            return result;
        }

        /// <summary>
        /// True only when "%" occurs after the first character, so a name starting with "%" counts
        /// as an ordinary code.
        /// </summary>
        private bool IsSscaledTag(Tag tag)
        {
            return tag.Name.IndexOf(StringExtensions.NlsNeutral("%")) > 0;
        }

        /// <summary>
        /// Same rule for "::": a name that starts with "::" is not scaled.
        /// </summary>
        private bool IsSscaledDocumentGroupName(DocumentGroup group)
        {
            return group.Name.IndexOf(StringExtensions.NlsNeutral("::")) > 0;
        }

        /// <summary>
        /// Splits at the first "::", so "Region::North" gives ["Region","North"] and "A::B::C"
        /// gives ["A","B::C"]. An empty array means there is no usable separator.
        /// </summary>
        private string[] BreakScaledDocumentGroup(DocumentGroup group)
        {
            int ix = group.Name.IndexOf(StringExtensions.NlsNeutral("::"));
            if (ix > 0)
            {
                return new string[] { group.Name.Substring(0, ix), group.Name.Substring(ix+2) };
            }

            return Array.Empty<string>();
        }

        /// <summary>
        /// Tries the delete four times. After a failed attempt it forces a garbage collection and
        /// waits for finalizers, so that lingering file handles can be released, then sleeps 0, 5,
        /// 50 or 500 ms. File.Delete does not throw on a missing file, so passes after a successful
        /// delete do nothing.
        /// </summary>
        private void DeleteTempFile(string filename)
        {
            var delays = new int[]
             {
                 0,
                 5,
                 50,
                 500
             };

            for (int i = 0; i <= 3; i++)
            {
                try
                {
                    File.Delete(filename);
                }
                catch (Exception ex)
                {
                    // ignore
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(delays[Math.Min(i, delays.Length - 1)]);
                }
            }
        }

        /// <summary>
        /// Buckets the "::" groups by prefix and keeps a bucket only if IsScaledDocumentGroup
        /// accepts it. Groups from rejected buckets are exported as ordinary yes/no columns under
        /// their full name.
        /// </summary>
        private List<DocumentGroup> GetScaledGroups()
        {
            var nameGroups = new Dictionary<string, List<DocumentGroup>>();

            //sort all groups into name specific subgroups
            foreach (DocumentGroup group in Project.DocumentGroups)
            {
                if (IsSscaledDocumentGroupName(group))
                {
                    var name = BreakScaledDocumentGroup(group);
                    if (name.Length == 2)
                    {
                        string scaleName = name[0];
                        if (nameGroups.ContainsKey(scaleName))
                        {
                            nameGroups[scaleName].Add(group);
                        }
                        else
                        {
                            nameGroups[scaleName] = new List<DocumentGroup>() { group };
                        }
                    }
                }
            }

            //see if the name specific groups are scales
            List<DocumentGroup> scaledGroups = new List<DocumentGroup>();
            foreach (var keypair in nameGroups)
            {
                if (IsScaledDocumentGroup(keypair.Value))
                {
                    scaledGroups.AddRange(keypair.Value);
                }
            }

            return scaledGroups;
        }

        /// <summary>
        /// A bucket counts as a scale when each document is explicitly in at most one of its groups
        /// and the number of such documents equals the project's document count. For example, 10
        /// documents split 6/4 over "Region::North" and "Region::South" form a scale, but not if
        /// one document is in neither group or in both.
        /// </summary>
        private bool IsScaledDocumentGroup(List<DocumentGroup> groups)
        {
            //get all documents in project
            var docs = Project.Documents.ToList();

            //get all documents in the groups
            var groupDocs = new List<Document>();
            foreach (var group in groups)
            {
                var exDocs = group.ExplicitEntries.ToList(); //do NOT count the group combination filter results!
                foreach (var doc in exDocs)
                {
                    if (groupDocs.Contains(doc))
                    {
                        // document belongs to 2 document groups of the same scale
                        return false;
                    }
                    groupDocs.Add(doc);
                }
            }

            //see if all the documents have been categorised into this scale
            return docs.Count == groupDocs.Count;
        }
    }



}
