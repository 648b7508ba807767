/*
 * Turns each quotation in a project into one row of a flat statistical table and writes that table
 * as a spreadsheet. CreateDataTable must run first. It walks documents by number and memos by
 * name, builds a record for each quotation on the active layer, and collects every document-group,
 * tag and tag-group variable with a default value into three dictionaries, then builds the header.
 * ExportToXML writes the header and the records to an intermediate workbook XML file and returns
 * its path. ConvertToExcel turns that file into the Excel file named in the constructor and
 * deletes the XML file. Header and row columns line up because both follow the same sorted keys of
 * the three dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.CoreFramework.Model;

namespace RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport
{
    public partial class StatisticalExportGenerator
    {
        #region properties
     
        private Project Project;
        private string ExcelFileName;
        private WorkBook WorkBook;
        private List<StatisticalExportRecord> Quotations;
        private List<StatisticalExportRecordItem> Header;
        /// <summary>
        /// Keyed by the DG_ variable name. The value is the default for records without that group:
        /// an empty string for scaled groups, "no" otherwise.
        /// </summary>
        private Dictionary<string, StatisticalExportRecordItem> AllDocumentGroups;
        /// <summary>
        /// Groups whose names split at "::" into families that place each project document in
        /// exactly one group; GetScaledGroups computes this.
        /// </summary>
        private List<DocumentGroup> ScaledDocumentGroups;
        /// <summary>
        /// Keyed by the tag full name, or by its part before '%' for scaled tags. The default is 0
        /// for binary tags and an empty string for scaled ones.
        /// </summary>
        private Dictionary<string, StatisticalExportRecordItem> AllTags;
        /// <summary>
        /// Keyed by the CG_ variable name, with default 0 for records that have no tag of that
        /// group.
        /// </summary>
        private Dictionary<string, StatisticalExportRecordItem> AllTagGroups;

        /// <summary>
        /// The result of the excel exporter, including error messages.
        /// </summary>
        public RENVETIXExcelWriterResult Result { get; private set; }

        /// <summary>
        /// Widths of the fixed columns; WriteQuotation reads indexes 0 to 13 in header order.
        /// </summary>
        private List<int> MainColumnWidth = new List<int>();
        private int DocumentGroupWidth = 16;
        private int TagGroupWidth = 16;

        /// <summary>
        /// Numeric id written in the "D" column for each document and memo. It is filled once and
        /// kept across later CreateDataTable calls.
        /// </summary>
        private readonly Dictionary<RENVETIX.ElsaTia.Model.CoreModel.Source, int> SourceIds = new Dictionary<RENVETIX.ElsaTia.Model.CoreModel.Source, int>();

        #endregion

        #region con-/destructor

        /// <summary>
        /// Only stores its inputs; CreateDataTable must run before ExportToXML, or Header and
        /// Quotations are still null.
        /// </summary>
        public StatisticalExportGenerator(Project project, string filename)
        {
            Project = project;
            ExcelFileName = filename;

            SetupColumnWidth();
        }

        #endregion

        private void SetupColumnWidth()
        {
            MainColumnWidth = new List<int>() { 12, 6, 21, 14, 14, 14, 14, 14, 14, 14, 9, 9, 9, 9, 9, 9 };
            DocumentGroupWidth = 16;
            TagGroupWidth = 16;
        }

        public void CreateDataTable()
        {
            // The record and variable collections are rebuilt on each call, so columns reflect
            // only the current project state.
            this.Quotations = new List<StatisticalExportRecord>();
            AllDocumentGroups = new Dictionary<string, StatisticalExportRecordItem>();
            AllTags = new Dictionary<string, StatisticalExportRecordItem>();
            AllTagGroups = new Dictionary<string, StatisticalExportRecordItem>();

            // Must run before the loops, because SetDocumentGroups decides scaled or binary output
            // by membership in this list.
            ScaledDocumentGroups = GetScaledGroups();
            InitializeSourceIds();
           
            foreach (var document in Project.Documents.OrderBy(d => d.Number))
            {
                // Active layer can be null.
                if (document.ActiveLayer() != null)
                {
                    foreach (var quotation in document.ActiveLayer().Quotations.OrderBy(q => q.Number))
                    {
                        StatisticalExportRecord record = new StatisticalExportRecord(quotation);
                        record.SourceId = GetSourceId(document);
                        record.SourceFullName = document.GetFullName(false);
                        // Only documents get document-group values; memo rows fall back to the
                        // defaults in AllDocumentGroups when written.
                        SetDocumentGroups(record, document);
                        SetTags(record);
                        Quotations.Add(record);
                    }
                }
            }

            foreach (var memo in Project.Memos.OrderBy(m => m.Name))
            {
                // Active layer can be null.
                if (memo.ActiveLayer() != null)
                {
                    foreach (var quotation in memo.ActiveLayer().Quotations.OrderBy(q => q.Number))
                    {
                        StatisticalExportRecord record = new StatisticalExportRecord(quotation);
                        record.SourceId = GetSourceId(memo);
                        record.SourceFullName = memo.GetFullName(false);
                        SetTags(record);
                        Quotations.Add(record);
                    }
                }
            }

            // Runs last because the header needs every variable name collected by the loops above.
            CreateHeaderRow();
        }

        /// <summary>
        /// Adds one item per group of the document. A scaled group named Age::30-40 gives variable
        /// DG_Age with value 30-40 (default empty). A plain group named Urban gives DG_Urban with
        /// "yes" (default "no").
        /// </summary>
        private void SetDocumentGroups(StatisticalExportRecord record, Document document)
        {
            foreach (DocumentGroup group in document.DocumentGroups)
            {
                if (ScaledDocumentGroups.Contains(group))
                {
                    string[] splitted = BreakScaledDocumentGroup(group);

                    // Scaled groups always split at a "::" past index 0, so this holds for them;
                    // the check guards against an empty split.
                    if (splitted.Length == 2)
                    {
                        string variable = string.Format("DG_{0}".NlsNeutral(), splitted[0]);
                        StatisticalExportRecordItem item = new StatisticalExportRecordItem(variable, splitted[1]);

                        // Only the first record that meets a variable registers its default; later
                        // records reuse it.
                        if (!AllDocumentGroups.ContainsKey(variable))
                        {
                            AllDocumentGroups[variable] = new StatisticalExportRecordItem(variable, string.Empty);
                        }

                        record.AddDocumentGroup(item);
                    }
                }
                else
                {
                    string variable = string.Format("DG_{0}".NlsNeutral(), group.Name);
                    StatisticalExportRecordItem item = new StatisticalExportRecordItem(variable, "yes".NlsNeutral());

                    if (!AllDocumentGroups.ContainsKey(variable))
                    {
                        AllDocumentGroups[variable] = new StatisticalExportRecordItem(variable, "no".NlsNeutral());
                    }

                    record.AddDocumentGroup(item);
                }
            }
        }

        private void SetTags(StatisticalExportRecord record)
        {
            // Collects the tags linked to the quotation through incoming links whose source is a
            // tag; a non-Tag source is dropped by the null filter.
            List<Tag> tags = (from l in record.Quotation.IncomingLinks where l.Source != null && l.SourceType == EntityType.Tag select l.Source as Tag).Where(t => t != null).ToList();

            foreach (Tag tag in tags.OrderBy(t => t.Name))
            {
                string fullName = tag.GetFullName(false);

                // The scaled test looks at the tag name, but the split uses the full name. When
                // the full name does not split into exactly two parts at '%', the tag is written
                // as a binary 1/0 column under its full name.
                if (IsSscaledTag(tag))
                {
                    // Example: a full name Mood%happy gives variable Mood with value happy, and
                    // records without it get an empty cell.
                    string[] splitted = fullName.Split('%');

                    if (splitted.Length == 2)
                    {
                        string variableName = splitted[0];
                        StatisticalExportRecordItem item = new StatisticalExportRecordItem(variableName, splitted[1]);

                        if (!AllTags.ContainsKey(variableName))
                        {
                            AllTags[variableName] = new StatisticalExportRecordItem(variableName, string.Empty);
                        }

                        record.AddTag(item);
                    }
                    else
                    {
                        string variableName = fullName;
                        StatisticalExportRecordItem item = new StatisticalExportRecordItem(variableName, 1);

                        if (!AllTags.ContainsKey(variableName))
                        {
                            AllTags[variableName] = new StatisticalExportRecordItem(variableName, 0);
                        }

                        record.AddTag(item);
                    }
                }
                else
                {
                    string variableName = fullName;
                    StatisticalExportRecordItem item = new StatisticalExportRecordItem(variableName, 1);

                    if (!AllTags.ContainsKey(variableName))
                    {
                        AllTags[variableName] = new StatisticalExportRecordItem(variableName, 0);
                    }

                    record.AddTag(item);
                }
            }

            // Counts how many of the quotation's linked tags belong to each tag group. Two linked
            // tags in group X give CG_X = 2; records with none get the default 0.
            Dictionary<TagGroup, int> groups = new Dictionary<TagGroup, int>();

            foreach (Tag tag in tags)
            {
                foreach (TagGroup group in tag.TagGroups)
                {
                    if (groups.ContainsKey(group))
                    {
                        groups[group] = groups[group] + 1;
                    }
                    else
                    {
                        groups[group] = 1;
                    }
                }
            }

            foreach (KeyValuePair<TagGroup, int> pair in groups)
            {
                string variable = string.Format("CG_{0}".NlsNeutral(), pair.Key.Name);
                StatisticalExportRecordItem item = new StatisticalExportRecordItem(variable, pair.Value);
                record.AddTagGroup(item);

                if (!AllTagGroups.ContainsKey(variable))
                {
                    AllTagGroups[variable] = new StatisticalExportRecordItem(variable, 0);
                }
            }
        }

        /// <summary>
        /// The first fourteen entries must stay in the same order as the cells in WriteQuotation.
        /// Group, tag and tag-group columns follow, each block sorted with the same default string
        /// sort that the Write methods use, so headers match data cells.
        /// </summary>
        private void CreateHeaderRow()
        {
            Header = new List<StatisticalExportRecordItem>();

            Header.Add(new StatisticalExportRecordItem("CASENO".NlsNeutral(), "CASENO".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("D".NlsNeutral(), "D".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("Source Name".NlsNeutral(), "Source Name".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("MediaType".NlsNeutral(), "MediaType".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("quote_start".NlsNeutral(), "quote_start".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("quote_end".NlsNeutral(), "quote_end".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("quote_row".NlsNeutral(), "quote_row".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("quote_col".NlsNeutral(), "quote_col".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("start_time".NlsNeutral(), "start_time".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("end_time".NlsNeutral(), "end_time".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("SY".NlsNeutral(), "SY".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("SX".NlsNeutral(), "SX".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("EY".NlsNeutral(), "EY".NlsNeutral()));
            Header.Add(new StatisticalExportRecordItem("EX".NlsNeutral(), "EX".NlsNeutral()));

            List<string> groups = new List<string>(AllDocumentGroups.Keys);
            groups.Sort();

            foreach (string group in groups)
            {
                Header.Add(new StatisticalExportRecordItem(group, group));
            }

            List<string> tags = new List<string>(AllTags.Keys);
            tags.Sort();

            foreach (string tag in tags)
            {
                Header.Add(new StatisticalExportRecordItem(tag, tag));
            }

            List<string> taggroups = new List<string>(AllTagGroups.Keys);
            taggroups.Sort();

            foreach (string tag in taggroups)
            {
                Header.Add(new StatisticalExportRecordItem(tag, tag));
            }
        }





        /// <summary>
        /// Returns the path of the written workbook XML file, or an empty string if any step
        /// throws, so callers must check for empty before calling ConvertToExcel.
        /// </summary>
        public string ExportToXML()
        {
            string file = string.Empty;

            try
            {
                WorkBook = new WorkBook();
                // The project name is passed through ExcelHelper.ValidWorkSheetName before being
                // used as the sheet name.
                WorkSheet sheet = WorkBook.NewSheet(ExcelHelper.ValidWorkSheetName(Project.Name));

                WriteHeader(sheet);

                foreach (StatisticalExportRecord record in Quotations)
                {
                    WriteQuotation(sheet, record);
                }


                // The sheet is flushed before the workbook, and XMLFile is read only after both
                // writes.
                sheet.WriteData();
                WorkBook.WriteData();

                file = WorkBook.XMLFile;
            }
            catch (Exception)
            {
                file = string.Empty;
            }

            return file;
        }

        /// <summary>
        /// Writes one frozen, bold, centred and wrapped header row. Only tag columns get an
        /// explicit width, computed from the name length with the same GetTagColumnWidth used for
        /// the data cells.
        /// </summary>
        private void WriteHeader(WorkSheet sheet)
        {
            Row row = sheet.NewFrozenRow();
            Cell cell;

            

            foreach (StatisticalExportRecordItem record in Header)
            {
                cell = row.NewCell(record.Header);

                if (AllTags.ContainsKey(record.Header))
                {
                    cell.Width = GetTagColumnWidth(record.Header);
                }

                cell.Bold = true;
                cell.WrapContent = true;
                cell.HorizontalAlignment = HorizontalAlignment.Center;
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.WriteData();
            }

            row.WriteData();
        }

        /// <summary>
        /// Writes the cells in header order: case name, source id, source name, media type, the ten
        /// location values, then group, tag and tag-group blocks. Top, Left, Bottom and Right fill
        /// the SY, SX, EY and EX columns.
        /// </summary>
        private void WriteQuotation(WorkSheet sheet, StatisticalExportRecord record)
        {
            Row row = sheet.NewRow();
            Cell cell;

            cell = row.NewCell(record.QuotationName);
            cell.Width = MainColumnWidth[0];                                   // Width of the first column.
            // Only the first cell is frozen, so the case name stays visible while scrolling
            // horizontally.
            cell.IsFrozen = true;
            cell.HorizontalAlignment = HorizontalAlignment.Center;
            cell.WriteData();

            row.AddCell(record.SourceId, MainColumnWidth[1], HorizontalAlignment.Center);
            row.AddCell(record.SourceFullName, MainColumnWidth[2], HorizontalAlignment.Center);
            row.AddCell(record.MediaTypeName, MainColumnWidth[3], HorizontalAlignment.Center);

            WriteLocation(row, record.QuotationStart, MainColumnWidth[4]);
            WriteLocation(row, record.QuotationEnd, MainColumnWidth[5]);
            WriteLocation(row, record.QuotationRow, MainColumnWidth[6]);
            WriteLocation(row, record.QuotationColumn, MainColumnWidth[7]);
            WriteLocation(row, record.QuotationStartTime, MainColumnWidth[8]);
            WriteLocation(row, record.QuotationEndTime, MainColumnWidth[9]);
            WriteLocation(row, record.QuotationTop, MainColumnWidth[10]);
            WriteLocation(row, record.QuotationLeft, MainColumnWidth[11]);
            WriteLocation(row, record.QuotationBottom, MainColumnWidth[12]);
            WriteLocation(row, record.QuotationRight, MainColumnWidth[13]);

            WriteDocumentGroups(row, record);
            WriteTags(row, record);
            WriteTagGroups(row, record);

            row.WriteData();
        }

        /// <summary>
        /// Integer and Float items become numeric cells. Every other format is written from
        /// TextContent, so an empty location still occupies its column.
        /// </summary>
        private void WriteLocation(Row row, StatisticalExportRecordItem location, int width)
        {
            if (location.Format == CellFormat.Integer)
            {
                row.AddCell(location.IntegerContent, width, HorizontalAlignment.Center);
            }
            else if (location.Format == CellFormat.Float)
            {
                row.AddCell(((double)location.FloatContent), width, 3, CellFormat.Float, HorizontalAlignment.Center);
            }
            else // Text
            {
                row.AddCell(location.TextContent, width, HorizontalAlignment.Center);
            }
        }

        /// <summary>
        /// Writes one cell per known group in sorted order: the record's own item if it has one,
        /// else the registered default. Every row therefore has the same number of group cells.
        /// Items that are not Integer are written as text.
        /// </summary>
        private void WriteDocumentGroups(Row row, StatisticalExportRecord record)
        {
            List<string> groups = new List<string>(AllDocumentGroups.Keys);
            groups.Sort();

            foreach (string group in groups)
            {
                StatisticalExportRecordItem item = null;

                if (record.DocumentGroups.ContainsKey(group))
                {
                    item = record.DocumentGroups[group];
                }
                else
                {
                    item = AllDocumentGroups[group];
                }

                if (item.Format == CellFormat.Integer)
                {
                    row.AddCell(item.IntegerContent, DocumentGroupWidth, HorizontalAlignment.Center);
                }
                else
                {
                    row.AddCell(item.TextContent, DocumentGroupWidth, HorizontalAlignment.Center);
                }
            }
        }

        /// <summary>
        /// Uses the record's tag item when present, else the default. The width is recomputed per
        /// column so it equals the header cell's width.
        /// </summary>
        private void WriteTags(Row row, StatisticalExportRecord record)
        {
            List<string> tags = new List<string>(AllTags.Keys);
            tags.Sort();

            foreach (string tag in tags)
            {
                int columnWidth = GetTagColumnWidth(tag);
                StatisticalExportRecordItem item = null;

                if (record.Tags.ContainsKey(tag))
                {
                    item = record.Tags[tag];
                }
                else
                {
                    item = AllTags[tag];
                }

                if (item.Format == CellFormat.Integer)
                {
                    row.AddCell(item.IntegerContent, columnWidth, HorizontalAlignment.Center);
                }
                else
                {
                    row.AddCell(item.TextContent, columnWidth, HorizontalAlignment.Center);
                }
            }
        }

        private void WriteTagGroups(Row row, StatisticalExportRecord record)
        {
            List<string> groups = new List<string>(AllTagGroups.Keys);
            groups.Sort();

            foreach (string group in groups)
            {
                StatisticalExportRecordItem item = null;

                if (record.TagGroups.ContainsKey(group))
                {
                    item = record.TagGroups[group];
                }
                else
                {
                    item = AllTagGroups[group];
                }

                if (item.Format == CellFormat.Integer)
                {
                    row.AddCell(item.IntegerContent, TagGroupWidth, HorizontalAlignment.Center);
                }
                else
                {
                    row.AddCell(item.TextContent, TagGroupWidth, HorizontalAlignment.Center);
                }
            }
        }

        /// <summary>
        /// Returns true only when the exporter reports no error and the target file exists
        /// afterwards. Any exception gives false, and Result then keeps its earlier value, which is
        /// null on a first call.
        /// </summary>
        public bool ConvertToExcel(string xmlPath)
        {
            bool success = true;

            try
            {
                AsposeExcelExporter exporter = new AsposeExcelExporter(xmlPath, ExcelFileName, SpreadSheetFormats.Excels95To2003);
                exporter.Export();

                this.Result = exporter.Result;

                if (Result.HasError)
                {
                    success = false;
                }
                else
                {
                    success = File.Exists(ExcelFileName);
                }
            }
            catch (Exception)
            {
                success = false;
            }
            finally
            {
                // The intermediate XML file is removed whether conversion succeeded, failed or
                // threw.
                DeleteTempFile(xmlPath);
            }

            return success;
        }

        /// <summary>
        /// True only when '%' occurs after the first character, so "%x" and names without '%' count
        /// as binary tags.
        /// </summary>
        private bool IsSscaledTag(Tag tag)
        {
            return tag.Name.IndexOf("%".NlsNeutral()) > 0;
        }

        /// <summary>
        /// Picks the width of the first band whose maximum is at least the name length. A
        /// 50-character name matches (60, 24) and gets 24; null counts as length 0 and gets 16. The
        /// int.MaxValue band lets First find a match for any length.
        /// </summary>
        private int GetTagColumnWidth(string tagFullName)
        {
            int length = tagFullName?.Length ?? 0;

            var ranges = new List<(int MaxLength, int Width)>
            {
                (40, 16),
                (60, 24),
                (100, 32),
                (140, 40),
                (180, 48),
                (220, 54),
                (260, 62),
                (300, 70),
                (int.MaxValue, 80)
            };

            return ranges.First(r => length <= r.MaxLength).Width;
        }

        /// <summary>
        /// True only when "::" occurs after the first character, so a leading "::" does not mark a
        /// scaled group.
        /// </summary>
        private bool IsSscaledDocumentGroupName(DocumentGroup group)
        {
            return group.Name.IndexOf("::".NlsNeutral()) > 0;
        }

        /// <summary>
        /// Splits at the first "::": "A::B::C" gives "A" and "B::C". Returns an empty array when
        /// there is no "::" past index 0.
        /// </summary>
        private string[] BreakScaledDocumentGroup(DocumentGroup group)
        {
            int pos = group.Name.IndexOf("::".NlsNeutral());

            if (pos > 0)
            {
                return new string[] { group.Name.Substring(0, pos), group.Name.Substring(pos + 2) };
            }
            
            return new string[0];
        }

        /// <summary>
        /// Makes four delete attempts with waits of 0, 5, 50 and 500 ms after a failure.
        /// File.Delete does not throw for a missing file, so attempts after a success do nothing. A
        /// failure after the last attempt is swallowed and the file stays.
        /// </summary>
        private void DeleteTempFile(string filename)
        {
            int[] delaysMs = new[] { 0, 5, 50, 500 };

            for (int i = 0; i < 4; i++)
            {
                try
                {
                    File.Delete(filename);
                }
                catch (Exception)
                {
                    // Runs pending finalizers before waiting, so objects still holding the file
                    // can release it before the next attempt.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(delaysMs[Math.Min(i, delaysMs.Length - 1)]);
                }
            }
        }

        /// <summary>
        /// Groups the project's "::" groups by their prefix and keeps a family only if
        /// IsScaledDocumentGroup accepts it. For example, Age::young and Age::old form family Age.
        /// </summary>
        private List<DocumentGroup> GetScaledGroups()
        {
            Dictionary<string, List<DocumentGroup>> all = new Dictionary<string, List<DocumentGroup>>();

            foreach (DocumentGroup group in Project.DocumentGroups)
            {
                if (IsSscaledDocumentGroupName(group))
                {
                    string[] splitted = BreakScaledDocumentGroup(group);

                    if (splitted.Length == 2)
                    {
                        string ident = splitted[0];

                        if (all.ContainsKey(ident))
                        {
                            all[ident].Add(group);
                        }
                        else
                        {
                            all[ident] = new List<DocumentGroup>() { group };
                        }
                    }
                }
            }

            List<DocumentGroup> scaledGroups = new List<DocumentGroup>();

            foreach (KeyValuePair<string, List<DocumentGroup>> pair in all)
            {
                if (IsScaledDocumentGroup(pair.Value))
                {
                    scaledGroups.AddRange(pair.Value);
                }
            }
            
            return scaledGroups;
        }

        /// <summary>
        /// A family counts as scaled when no document appears twice across its groups and the
        /// number of distinct documents equals the project's document count. With documents 1, 2
        /// and 3, Age::young = {1, 2} and Age::old = {3} pass; without document 3 the count is 2
        /// against 3 and fails.
        /// </summary>
        private bool IsScaledDocumentGroup(List<DocumentGroup> groups)
        {
            List<Document> documents = Project.Documents.ToList();
            List<Document> checkedDocuments = new List<Document>();

            foreach (DocumentGroup group in groups)
            {
                foreach (Document document in group.ExplicitEntries.ToList())
                {
                    if (checkedDocuments.Contains(document))
                    {
                        return false;
                    }
                    else
                    {
                        checkedDocuments.Add(document);
                    }
                }
            }

            return documents.Count == checkedDocuments.Count;
        }

        /// <summary>
        /// Documents keep their own Number as id. Memos get consecutive ids after the highest
        /// document number, in name order: documents 1, 2 and 5 give memo ids 6 and 7. With no
        /// documents, DefaultIfEmpty makes memos start at 1.
        /// </summary>
        private void InitializeSourceIds()
        {
            // Ids are assigned only once per generator, so later calls keep the first mapping.
            if (SourceIds.Count > 0)
            {
                return;
            }

            foreach (Document document in Project.Documents.OrderBy(d => d.Number))
            {
                SourceIds[document] = document.Number;
            }

            int maxDocumentId = Project.Documents.Select(d => d.Number).DefaultIfEmpty(0).Max() + 1;

            foreach (Memo memo in Project.Memos.OrderBy(m => m.Name))
            {
                SourceIds[memo] = maxDocumentId;
                maxDocumentId++;
            }
        }

        /// <summary>
        /// Returns 0 for a null source or for one added to the project after the ids were assigned.
        /// </summary>
        private int GetSourceId(RENVETIX.ElsaTia.Model.CoreModel.Source source)
        {
            InitializeSourceIds();

            if (source != null && SourceIds.TryGetValue(source, out int sourceId))
            {
                return sourceId;
            }

            return 0;
        }
    }
}
