/*
 * Turns a project's codes and quotations into an SPSS syntax job. Each exported code becomes a
 * variable C1…Cn and each document or memo quotation becomes a case, while code, document, memo
 * and media-type groupings become computed or IF variables. CreateDataList must run first: it
 * orders the tags and fills Codes, SmartCodes, AllCodes and ValuedCodeIndex. CreateSPSsJob then
 * writes the syntax to a string in editor mode or to a UTF-8 file, with the data matrix either
 * inline or in a separate .dat file. The write steps share state and must run in order: the DATA
 * LIST step settles RecordCount, and the variable-label step fixes SortedCodeNames, each variable
 * number, TagMap and the value indices that the code-group and data-matrix steps later read.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.I18N;
using System.Windows;
using RENVETIX.ElsaTia.Model.MediaModel;
using System;
using RENVETIX.ElsaTia.Model.Core;
using Rect = System.Windows.Rect;
using RectConverter = RENVETIX.ElsaTia.Common.Geometry.RectConverter;

namespace RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport
{
    /// <summary>
    /// Keeps its results in fields between CreateDataList and the write steps. The columns declared
    /// in the DATA LIST block and the columns written per case must stay in step, so a format
    /// change belongs both in CreateDichoCodeDataLines and in WriteQuotation/GetQuotationArea.
    /// </summary>
    public class SPSSExportGenerator
    {
        private IWorkClient Client;
        private SPSSExportSettings Settings;
        /// <summary>
        /// Character that splits a tag name into a variable name and a value, as in "Mood%happy". A
        /// tag whose name lacks it is exported as a 0/1 (dichotomous) variable.
        /// </summary>
        private char ValueSeparator;
        private ProjectSession Session;
        private Project Project;
        /// <summary>
        /// Held with a trailing period, so the header comment line that embeds it ends with one.
        /// </summary>
        private string AtlasVersion;

        /// <summary>
        /// Set by CreateSPSsJob only in editor mode; otherwise it stays null.
        /// </summary>
        public string PlainTextJobData { get; private set; }
        /// <summary>
        /// Set only in editor mode when a separate data file is requested; it holds what would
        /// otherwise go into the .dat file.
        /// </summary>
        public string PlainTextDataMatrix { get; private set; }

        public List<string> ClashingCodeNames = new List<string>();

        public SPSSExportGenerator(ProjectSession session, SPSSExportSettings settings, string version, IWorkClient client)
        {
            Client = client;
            this.Settings = settings;
            // Default separator, used when the setting is null or empty.
            ValueSeparator = '%';
            if (!string.IsNullOrEmpty(this.Settings.ValueSeperator))
            {
                // Only the first character of the setting counts, so a setting of "#;" gives '#'.
                ValueSeparator = this.Settings.ValueSeperator.First();
            }
            Session = session;
            Project = Session.Project;

            AtlasVersion = version;
            // Last() reads the final character, so the version has to be non-empty; "9.1" becomes
            // "9.1." and "9.1." is left as it is.
            if (AtlasVersion.Last() != '.')
            {
                AtlasVersion += ".".NlsNeutral(); // NlsSkip
            }
        }

        /// <summary>
        /// Indentation written in front of the DATA LIST variable lines.
        /// </summary>
        private string Offset = "           ".NlsNeutral(); // NlsSkip
        /// <summary>
        /// Prefix of every code variable (C1, C2, …) and of the code-group variables (CG1, …).
        /// </summary>
        private string VaraibleCharacter = "C".NlsNeutral(); // NlsSkip
        /// <summary>
        /// Largest number of code columns per data record. It is also the line width used when
        /// wrapping syntax (WriteTerms) and when splitting code vectors (SplitText).
        /// </summary>
        private int RecordLength = 77;
        /// <summary>
        /// Number of the first code record, since record 1 holds the quotation fields.
        /// CreateDichoCodeDataLines advances it until it equals the total record count that
        /// RECORDS= reports.
        /// </summary>
        private int RecordCount = 2;
        /// <summary>
        /// Maps each quotation to the tags with a query (smart codes) whose query results include
        /// it; GetCodes merges these with the quotation's directly linked tags.
        /// </summary>
        private Dictionary<Quotation, List<Tag>> SmartCodes = new Dictionary<Quotation, List<Tag>>();
        /// <summary>
        /// Export variables keyed by name. A dichotomous name holds one model, and a valued name
        /// holds one model per value, in tag order.
        /// </summary>
        private Dictionary<string, List<ExportCodeModel>> Codes = new Dictionary<string, List<ExportCodeModel>>();
        /// <summary>
        /// Each processed tag once; GetTagGroupsWithTags uses it to keep only groups that contain
        /// an exported tag.
        /// </summary>
        private List<Tag> AllCodes = new List<Tag>();
        /// <summary>
        /// Value number written into the data matrix for each valued tag. CreateDataList seeds
        /// stage names with 0, and CreateValuedCodesLine stores the real numbers under each model's
        /// export name.
        /// </summary>
        private Dictionary<string, int> ValuedCodeIndex = new Dictionary<string, int>();
        /// <summary>
        /// Tag to its variable name such as "C7". WritePDVariableLables fills it, and
        /// WriteComputeTagGroups reads it to sum group members.
        /// </summary>
        private Dictionary<Tag, string> TagMap = new Dictionary<Tag, string>();
        /// <summary>
        /// Code groups kept for export, sorted by name; position + 1 is the CG number.
        /// </summary>
        private List<TagGroup> TagGroups = new List<TagGroup>();

        /// <summary>
        /// D value of each source. Documents keep their own number, and memos are numbered after
        /// the highest document number.
        /// </summary>
        private readonly Dictionary<Source, int> SourceIds = new Dictionary<Source, int>();
        /// <summary>
        /// Number of distinct member variables per written code group; WriteTagGroupFormat uses it
        /// to size the group's format width.
        /// </summary>
        private Dictionary<TagGroup, int> TagGroupTags = new Dictionary<TagGroup, int>();

        /// <summary>
        /// Must run before CreateSPSsJob. Tags are visited in a fixed order, and a valued code's
        /// models are appended in that order, which later sets the value numbers 1, 2, … in its
        /// VALUE LABELS.
        /// </summary>
        public void CreateDataList()
        {
            InitializeSourceIds();

            // Tags that sit directly in Project.TagFolder are put behind all other tags; each part
            // is sorted by name.
            var subFolderTags = Project.Tags.Where(t => t.Folder == Project.TagFolder).OrderBy(t => t.Name).ToList();
            var rootTags = Project.Tags.Except(subFolderTags).OrderBy(t => t.Name).ToList();
            rootTags.AddRange(subFolderTags);

            foreach (var tag in rootTags)
            {
                var spssStageName = GetSPSSStageName(tag);
                // For a tag with a query, each quotation it matches records the tag, so that
                // quotation counts as coded even without a direct link.
                if (tag.HasQuery())
                {
                    List<Tag> quotations = new List<Tag>();
                    foreach (var quot in tag.AllQueryElements)
                    {
                        if (SmartCodes.ContainsKey(quot))
                        {
                            // Reuses the quotation's existing list, so a quotation matched by
                            // several smart codes collects all of them.
                            quotations = SmartCodes[quot];
                        }
                        else
                        {
                            quotations = new List<Tag>();
                            SmartCodes.Add(quot, quotations);
                        }
                        quotations.Add(tag);
                    }
                }
                if (!AllCodes.Contains(tag))
                {
                    AllCodes.Add(tag);
                }
                // A dichotomous tag replaces whatever list its stage name had, so a later tag with
                // the same stage name overwrites it rather than adding to it.
                if (IsDichoCode(tag))
                {
                    ExportCodeModel dichoCode = new ExportCodeModel(tag, spssStageName);
                    Codes[spssStageName] = new List<ExportCodeModel>() { dichoCode };
                }
                else
                {
                    ExportCodeModel valuedCode = new ExportCodeModel(tag, ValueSeparator, spssStageName);
                    // A valued tag whose model is not valid gets no variable at all.
                    if (valuedCode.IsValid)
                    {
                        List<ExportCodeModel> exportCodeModels;
                        if (Codes.ContainsKey(valuedCode.Name))
                        {
                            exportCodeModels = Codes[valuedCode.Name];
                        }
                        else
                        {
                            exportCodeModels = new List<ExportCodeModel>();
                            Codes[valuedCode.Name] = exportCodeModels;
                        }
                        exportCodeModels.Add(valuedCode);
                        // Seeds the stage name with 0. The real value numbers are stored later
                        // under each value's export name.
                        ValuedCodeIndex[spssStageName] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// In editor mode the syntax is kept in PlainTextJobData. Otherwise it goes to
        /// Settings.ExportFilename as UTF-8, and FileMode.Create replaces any existing content.
        /// </summary>
        public void CreateSPSsJob()
        {
            if (Settings.Mode == ExportModes.Editor)
            {
                using (StringWriter writer = new StringWriter()) // NlsSkip
                {
                    WriteSPSSJob(writer);
                    PlainTextJobData = writer.ToString();
                }
            }
            else
            {
                using (FileStream fileStream = new FileStream(Settings.ExportFilename, FileMode.Create))
                {
                    using (StreamWriter writer = new StreamWriter(fileStream, System.Text.Encoding.UTF8))
                    {
                        WriteSPSSJob(writer);
                    }
                }
            }
        }

        /// <summary>
        /// The order of these steps matters. WriteDataList sets RecordCount, and
        /// WritePDVariableLables sets SortedCodeNames, variable numbers, TagMap and
        /// ValuedCodeIndex. WriteCodeGroups needs TagMap, and WriteDataSection needs
        /// SortedCodeNames and ValuedCodeIndex.
        /// </summary>
        private void WriteSPSSJob(TextWriter writer)
        {
            // File Header
            WriteHeader(writer);
            //Data List
            WriteDataList(writer);
            Client.StatusText = UiStrings.SPSSExportGenerator__Write_Variables.UiString();
            // PD Variable Lables
            WritePDVariableLables(writer);
            // Code Groups
            WriteCodeGroups(writer);
            //Document Groups
            WriteDocumentAndGroups(writer);
            //Memo Groups
            WriteMemoAndGroups(writer);
            // Document Type Declaration
            WriteDocumentTypeDeclaration(writer);
            // Data Matrix
            Client.StatusText = UiStrings.SPSSExportGenerator__Write_Data_Matrix.UiString();
            WriteDataSection(writer);
            // Create Tasks
            WriteJobSection(writer);
            // Save Out File
            WriteSaveOutFileInstruction(writer);

        }

        /// <summary>
        /// Decided on the tag's own name: "Mood%happy" is valued, while "Anger" is dichotomous.
        /// </summary>
        private bool IsDichoCode(Tag code)
        {
            return !code.Name.Contains(ValueSeparator);
        }

        /// <summary>
        /// Builds the DATA LIST variable specifications. Record 1 holds the quotation fields, and
        /// the codes follow in records of at most RecordLength single-column variables. RecordCount
        /// is advanced here as a side effect.
        /// </summary>
        private List<string> CreateDichoCodeDataLines()
        {
            List<string> result = new List<string>();
            List<string> terms = new List<string>();

            terms.Add(Offset);
            terms.Add(Settings.ColumnsForCaseNumber.ToString());
            terms.Add(Settings.ColumnsForDocumentNumber.ToString());
            terms.Add(Settings.ColumnsForQuotationNumber.ToString());
            terms.Add(Settings.ColumnsForCoordinates.ToString());
            terms.Add(Settings.ColumnsForCoordinates.ToString());
            if(Settings.IncludeQuotationsAuthor)
            {
                terms.Add("AUTHOR (A24)".NlsNeutral());
            }
            else
            {
                terms.Add(string.Empty);
            }
            // The field order matches WriteQuotation: CASENO, D, QU, a one-column ST, an optional
            // AUTHOR (A24), then SY and SX. The next line has no slash, so EY, EX and TI continue
            // record 1.
            result.Add(string.Format(("{0}/1 CASENO (F{1}.0) D (F{2}.0) " +
               "QU (F{3}.0) ST (F1.0) {6} SY (F{4}.0) SX (F{5}.0)").NlsNeutral(), terms.ToArray()));

            terms = new List<string>();
            terms.Add(Offset);
            terms.Add(Settings.ColumnsForCoordinates.ToString());
            terms.Add(Settings.ColumnsForCoordinates.ToString());
            terms.Add(Settings.ColumnsForDate.ToString());

            result.Add(string.Format("{0}   EY (F{1}.0) EX (F{2}.0) TI (F{3}.0)".NlsNeutral(), terms.ToArray()));

            // Worked cases with RecordLength 77. For 100 codes, one full record "/2 C1 to C77
            // 1-77" is written and then "/3 C78 to C100 1-23". For 50 codes there are no full
            // records and one "/2 C1 to C50 1-50".
            int recordCount = Codes.Count / RecordLength;
            int lastCodes;
            if (Codes.Count < RecordLength)
            {
                lastCodes = Codes.Count;
            }
            else
            {
                lastCodes = Codes.Count % RecordLength;
            }

            int codeStart = 1;
            // Each full record moves RecordCount on by one, ready for the next record.
            for (int i = 0; i < recordCount; i++)
            {
                terms = new List<string>();
                terms.Add(Offset);
                terms.Add(RecordCount.ToString());
                terms.Add(VaraibleCharacter);
                terms.Add(codeStart.ToString());
                terms.Add((codeStart + RecordLength - 1).ToString());
                terms.Add(RecordLength.ToString());
                result.Add(string.Format("{0}/{1} {2}{3} to {2}{4} 1-{5}".NlsNeutral(), terms.ToArray()));
                RecordCount++;
                codeStart += RecordLength;
            }
            // When the code count is an exact multiple of 77 (for example 154), the loop has
            // already stepped past the last record, so RecordCount is moved back to the number
            // actually written (3).
            if (lastCodes == 0 && recordCount > 0)
            {
                RecordCount--;
            }
            if (lastCodes > 0)
            {
                terms = new List<string>();
                terms.Add(Offset);
                terms.Add(RecordCount.ToString());
                terms.Add(VaraibleCharacter);
                terms.Add(codeStart.ToString());
                terms.Add((codeStart + lastCodes - 1).ToString());
                terms.Add(lastCodes.ToString());
                // A single leftover code is written as one column, "C78 1", because a range from
                // one variable to the same variable is not used.
                if (lastCodes == 1)
                {
                    result.Add(string.Format("{0}/{1} {2}{3} 1".NlsNeutral(), terms.ToArray()));
                }
                else
                {
                    result.Add(string.Format("{0}/{1} {2}{3} to {2}{4} 1-{5}".NlsNeutral(), terms.ToArray()));
                }
            }

            return result;
        }

        /// <summary>
        /// Builds one string of digits per quotation, with one entry per variable in
        /// SortedCodeNames order, so SortedCodeNames must already be set by WritePDVariableLables.
        /// For the order [B/x, A, Mood], a quotation coded A and "Mood%high" (value 2) gives "012".
        /// </summary>
        private Dictionary<Quotation, string> ComputeCodeQuotationMatrix(List<Quotation> quotations)
        {
            Dictionary<Quotation, string> result = new Dictionary<Quotation, string>();

            foreach (Quotation quotation in quotations)
            {
                using (StringWriter writer = new StringWriter())
                {
                    Dictionary<string, Tag> currentCodes = GetCodes(quotation);
                    foreach (string codeName in SortedCodeNames)
                    {
                        if (currentCodes.ContainsKey(codeName))
                        {
                            Tag currentCode = currentCodes[codeName];
                            if (Codes.ContainsKey(codeName))
                            {
                                List<ExportCodeModel> models = Codes[codeName];
                                if (models.Any())
                                {
                                    // A dichotomous code applied to the quotation is written as 1.
                                    if (models.First().IsDichoCode)
                                    {
                                        writer.Write("1".NlsNeutral());
                                    }
                                    else
                                    {
                                        // Looked up by the value's export name (its full name),
                                        // under which CreateValuedCodesLine records its number.
                                        // This falls back to 1 when the value has no recorded index.
                                        int valueIndex = 1;
                                        string exportName = currentCode.GetFullName(false);
                                        if (ValuedCodeIndex.ContainsKey(exportName))
                                        {
                                            valueIndex = ValuedCodeIndex[exportName];
                                        }
                                        writer.Write(valueIndex.ToString());
                                    }

                                }
                                else
                                {
                                    // Absent codes, and names with no model, are written as 0, the
                                    // 'NO' label.
                                    writer.Write("0".NlsNeutral());
                                }

                            }
                            else
                            {
                                writer.Write("0".NlsNeutral());

                            }
                        }
                        else
                        {
                            writer.Write("0".NlsNeutral());

                        }
                    }
                    result.Add(quotation, writer.ToString());
                }

            }

            return result;
        }

        /// <summary>
        /// Writes the TITLE and the comment header. SPSS treats lines starting with "*" as
        /// comments.
        /// </summary>
        private void WriteHeader(TextWriter writer)
        {
            string projectName = Project.Name;
            // The project name is cut to 40 characters before it goes into the title.
            if (projectName.Length > 40)
            {
                projectName = projectName.Substring(0, 40);
            }
            writer.WriteLine(string.Format("TITLE 'ATLAS.ti - {0}'.".NlsNeutral(), ConvertSPSSVariableName(projectName)));
            writer.WriteLine(string.Empty);
            writer.WriteLine(string.Format("* SPSS Syntax file generated by ATLAS.ti {0}".NlsNeutral(), AtlasVersion));
            writer.WriteLine("* SPSS Generator Version 3.3".NlsNeutral());
            // "s" is the sortable date-time pattern (for example 2000-01-31T13:45:00) and uses
            // local time.
            writer.WriteLine(string.Format("* Date: {0}.".NlsNeutral(), DateTime.Now.ToString("s".NlsNeutral())));
            writer.WriteLine(string.Empty);
        }

        /// <summary>
        /// Writes the DATA LIST command, which points at the .dat file when a separate data file is
        /// used and otherwise declares inline data.
        /// </summary>
        private void WriteDataList(TextWriter writer)
        {
            // Must run before RECORDS= is written, because it is what sets RecordCount.
            List<string> codeLines = CreateDichoCodeDataLines();
            if (Settings.UseSeperateDataFile)
            {
                writer.Write("DATA LIST FILE='".NlsNeutral()); // NlsSkip
                // Apostrophes in the path are doubled so the file name survives inside the
                // single-quoted FILE='…'.
                writer.Write(ConvertSPSSVariableName(GetDataMatrixFile()));
                writer.WriteLine(string.Format("' RECORDS={0}".NlsNeutral(), RecordCount)); // NlsSkip
            }
            else
            {
                writer.WriteLine(string.Format("DATA LIST RECORDS={0}".NlsNeutral(), RecordCount)); // NlsSkip
            }
            foreach (string line in codeLines)
            {
                writer.WriteLine(line);
            }

        }

        /// <summary>
        /// Writes labels for the fixed quotation fields, numbers the code variables, and appends
        /// the code value labels.
        /// </summary>
        private void WritePDVariableLables(TextWriter writer)
        {
            writer.WriteLine(string.Empty);
            writer.WriteLine("VARIABLE LABELS D 'Source'.".NlsNeutral()); // NlsSkip
            writer.WriteLine("VARIABLE LABELS QU 'Q-Index'.".NlsNeutral()); // NlsSkip
            writer.WriteLine("VARIABLE LABELS ST 'Source Type'.".NlsNeutral()); // NlsSkip
            writer.WriteLine("VARIABLE LABELS SY 'Start y-Pos'.".NlsNeutral()); // NlsSkip
            writer.WriteLine("VARIABLE LABELS SX 'Start x-Pos'.".NlsNeutral()); // NlsSkip
            writer.WriteLine("VARIABLE LABELS EY 'End y-Pos'.".NlsNeutral()); // NlsSkip
            writer.WriteLine("VARIABLE LABELS EX 'End x-Pos'.".NlsNeutral()); // NlsSkip
            writer.WriteLine("VARIABLE LABELS TI 'Creation Date'.".NlsNeutral()); // NlsSkip
            // ST values come from GetSourceTypeValue: 1 for documents and 2 for memos.
            writer.WriteLine("VALUE LABELS ST 1 'document' 2 'memo'.".NlsNeutral()); //NlsSkip

            int nameIndex = 0;
            SortedCodeNames = Codes.Keys.ToList();
            // Names containing '/' come first, then everything else, each part alphabetically.
            // This order gives the numbers C1…Cn and is also the column order of the data matrix.
            SortedCodeNames = SortedCodeNames.OrderByDescending(codeName => IsTagInProjectSubFolder(codeName)).ThenBy(codeName => codeName).ToList();
            foreach (string exportName in SortedCodeNames)
            {
                nameIndex++;
                // Sets the number on every model under the name; GroupCodes reads model.Index
                // below.
                SetIndex(exportName, nameIndex);
                writer.WriteLine(string.Format("VARIABLE LABELS {0}{1} '{2}'.".NlsNeutral(), VaraibleCharacter, nameIndex, ConvertSPSSVariableName(exportName)));
                if (Codes.ContainsKey(exportName))
                {
                    foreach (ExportCodeModel model in Codes[exportName])
                    {
                        // Every tag under one name maps to the same variable, so all values of a
                        // valued code share one Cn.
                        TagMap.Add(model.Code, string.Format("{0}{1}".NlsNeutral(), VaraibleCharacter, nameIndex));
                    }
                }
            }

            writer.WriteLine(string.Empty);
            // GroupCodes also fills ValuedCodeIndex through CreateValuedCodesLine, and the data
            // matrix reads it later.
            foreach (string codeGroup in GroupCodes(SortedCodeNames))
            {
                writer.WriteLine(codeGroup);
            }
        }

        /// <summary>
        /// Writes code groups as computed variables CG1…CGn, with their FORMATS and labels. The
        /// section is skipped when no group contains an exported tag.
        /// </summary>
        private void WriteCodeGroups(TextWriter writer)
        {
            writer.WriteLine(string.Empty);
            TagGroups = GetTagGroupsWithTags();
            if (TagGroups.Count > 0)
            {
                writer.WriteLine("* Represent code groups as computed variables.".NlsNeutral());
                writer.WriteLine(string.Empty);
                WriteComputeTagGroups(writer);
                writer.WriteLine(string.Empty);
                WriteTagGroupFormat(writer);
                writer.WriteLine(string.Empty);
                for (var gIdx = 0; gIdx < TagGroups.Count; gIdx++)
                {
                    var group = TagGroups[gIdx];
                    // Labels follow TagGroups order, the same order WriteComputeTagGroups numbers
                    // them in.
                    writer.WriteLine(string.Format("VARIABLE LABELS {0}G{1} '{0}G_{2}'.".NlsNeutral(), VaraibleCharacter, gIdx + 1, ConvertSPSSVariableName(group.Name)));
                }
                writer.WriteLine(string.Empty);
            }
            writer.WriteLine(string.Empty);
        }

        /// <summary>
        /// Each group variable is the sum of its member variables, such as "COMPUTE CG1 = C1 + C4 +
        /// C9." For dichotomous members this counts how many of the group's codes a quotation
        /// carries.
        /// </summary>
        private void WriteComputeTagGroups(TextWriter writer)
        {
            string varName = VaraibleCharacter + "G".NlsNeutral();
            int index = 0;
            foreach (TagGroup tagGroup in TagGroups)
            {
                index++;
                List<string> terms = new List<string>();
                foreach (Tag entry in tagGroup.AllEntries)
                {
                    // Group entries without a variable are ignored, and duplicates are dropped
                    // because tags of one valued code share a variable.
                    if (TagMap.ContainsKey(entry))
                    {
                        if (!terms.Contains(TagMap[entry]))
                        {
                            terms.Add(TagMap[entry]);
                        }
                    }
                }
                // Plain string sort, so "C10" comes before "C2".
                terms.Sort();
                // The count sets the format width later.
                TagGroupTags.Add(tagGroup, terms.Count);
                List<string> terminals = new List<string>();
                terminals.Add(string.Format("COMPUTE {0}{1} = ".NlsNeutral(), varName, index));
                bool first = true;
                for (int codeIdx = 0; codeIdx < terms.Count; codeIdx++)
                {
                    string code = terms[codeIdx];
                    if (first)
                    {
                        terminals.Add(code);
                        first = false;
                    }
                    else
                    {
                        terminals.Add(string.Format(" + {0}".NlsNeutral(), code));
                    }
                }

                // A group with no member variables writes no COMPUTE line, but it keeps its
                // number.
                if (terminals.Count > 1)
                {
                    // The final period ends the SPSS command.
                    terminals[terminals.Count - 1] = terminals[terminals.Count - 1] + ".".NlsNeutral();
                    WriteTerms(writer, terminals, "   ".NlsNeutral());
                    writer.WriteLine(string.Empty);
                }
            }
        }

        /// <summary>
        /// Writes one FORMATS command for all group variables. Name order matches TagGroups, so
        /// index + 1 agrees with the CG numbers. The width is the digit count of the member count:
        /// 12 members give a largest sum of 12 and so F2.
        /// </summary>
        private void WriteTagGroupFormat(TextWriter writer)
        {
            List<TagGroup> ordererdGroups = TagGroupTags.Keys.OrderBy(tg => tg.Name).ToList();
            List<string> terms = new List<string>();
            terms.Add("FORMATS ".NlsNeutral());
            for (int index = 0; index < ordererdGroups.Count; index++)
            {
                TagGroup group = ordererdGroups[index];
                int numberOfCodes = TagGroupTags[group];
                string format = "{0}G{1} (F{2}) ".NlsNeutral();
                if (index == ordererdGroups.Count - 1)
                {
                    format = "{0}G{1} (F{2}).".NlsNeutral();
                }
                terms.Add(string.Format(format, VaraibleCharacter, index + 1, numberOfCodes.ToString().Length));
            }

            foreach (string term in terms)
            {
                writer.Write(term);
            }
            writer.WriteLine(string.Empty);
        }

        /// <summary>
        /// Writes document groups as 0/1 variables DG1…DGn, numbered in name order. Only a blank
        /// line is written when there are none.
        /// </summary>
        private void WriteDocumentAndGroups(TextWriter writer)
        {
            var orderedGroups = Project.DocumentGroups.OrderBy(dg => dg.Name).ToList();
            if (orderedGroups.Count == 0)
            {
                writer.WriteLine(string.Empty);
                return;
            }

            writer.WriteLine("* Represent primary document groups as IF variables.".NlsNeutral());
            writer.WriteLine("* Using ALL primary document groups.".NlsNeutral());
            writer.WriteLine(string.Empty);
            WriteDocumentAndGroups(writer, orderedGroups);
            writer.WriteLine(string.Empty);
            WriteDocumentFormat(writer, orderedGroups);
            writer.WriteLine(string.Empty);
            WriteDocumentGroups(writer, orderedGroups);
        }

        /// <summary>
        /// Writes memo groups as 0/1 variables MG1…MGn in the same way as document groups, with
        /// memos matched by their D value.
        /// </summary>
        private void WriteMemoAndGroups(TextWriter writer)
        {
            var orderedGroups = Project.MemoGroups.OrderBy(mg => mg.Name).ToList();
            if (orderedGroups.Count == 0)
            {
                writer.WriteLine(string.Empty);
                return;
            }

            writer.WriteLine("* Represent memo groups as IF variables.".NlsNeutral());
            writer.WriteLine("* Using ALL memo groups.".NlsNeutral());// NlsSkip
            writer.WriteLine(string.Empty);
            WriteMemoAndGroups(writer, orderedGroups);
            writer.WriteLine(string.Empty);
            WriteMemoFormat(writer, orderedGroups);
            writer.WriteLine(string.Empty);
            WriteMemoGroups(writer, orderedGroups);
        }

        /// <summary>
        /// Each group starts at 0 and is set to 1 for its documents, as in "IF (D = 3 or D = 5 or D
        /// = 9) DG1 = 1." A group without documents keeps only the COMPUTE … = 0 line.
        /// </summary>
        private void WriteDocumentAndGroups(TextWriter writer, List<DocumentGroup> groups)
        {
            int groupIndex = 0;
            foreach (DocumentGroup group in groups)
            {
                groupIndex++;

                writer.WriteLine(string.Format("* DG{0} {1}.".NlsNeutral(), groupIndex, group.Name));
                writer.WriteLine(string.Format("COMPUTE DG{0} = 0.".NlsNeutral(), groupIndex));
                string condition = string.Empty;
                List<Document> documents = group.AllEntries.OrderBy(d => d.Number).ToList();
                if (documents.Count > 0)
                {
                    writer.Write("IF (".NlsNeutral());
                    List<string> terms = new List<string>();
                    if (documents.Count == 1)
                    {
                        // With one document, the closing parenthesis goes on the first condition.
                        condition = string.Format("D = {0}) ".NlsNeutral(), documents.First().Number);
                        terms.Add(condition);
                    }
                    else
                    {
                        for (int index = 0; index < documents.Count; index++)
                        {
                            Document document = documents[index];
                            if (index == 0)
                            {
                                condition = string.Format("D = {0}".NlsNeutral(), document.Number);
                            }
                            else if (index == (documents.Count - 1))
                            {
                                condition = string.Format(" or D = {0}) ".NlsNeutral(), document.Number);
                            }
                            else
                            {
                                condition = string.Format(" or D = {0}".NlsNeutral(), document.Number);
                            }
                            terms.Add(condition);
                        }
                    }
                    terms.Add(string.Format("DG{0} = 1.".NlsNeutral(), groupIndex));
                    WriteTerms(writer, terms, "   ".NlsNeutral());
                    writer.WriteLine(string.Empty);
                }
            }
        }

        private void WriteMemoAndGroups(TextWriter writer, List<MemoGroup> groups)
        {
            int groupIndex = 0;
            foreach (MemoGroup group in groups)
            {
                groupIndex++;

                writer.WriteLine(string.Format("* MG{0} {1}.".NlsNeutral(), groupIndex, group.Name));
                writer.WriteLine(string.Format("COMPUTE MG{0} = 0.".NlsNeutral(), groupIndex));

                // Memos are ordered and matched by their D value from InitializeSourceIds, not by
                // a number of their own.
                List<Memo> memos = group.AllEntries.OrderBy(m => GetSourceId(m)).ToList();
                if (memos.Count > 0)
                {
                    writer.Write("IF (".NlsNeutral());
                    List<string> terms = new List<string>();
                    if (memos.Count == 1)
                    {
                        terms.Add(string.Format("D = {0}) ".NlsNeutral(), GetSourceId(memos.First())));
                    }
                    else
                    {
                        for (int index = 0; index < memos.Count; index++)
                        {
                            Memo memo = memos[index];
                            int memoId = GetSourceId(memo);
                            if (index == 0)
                            {
                                terms.Add(string.Format("D = {0}".NlsNeutral(), memoId));
                            }
                            else if (index == (memos.Count - 1))
                            {
                                terms.Add(string.Format(" or D = {0}) ".NlsNeutral(), memoId));
                            }
                            else
                            {
                                terms.Add(string.Format(" or D = {0}".NlsNeutral(), memoId));
                            }
                        }
                    }
                    terms.Add(string.Format("MG{0} = 1.".NlsNeutral(), groupIndex));
                    WriteTerms(writer, terms, "   ".NlsNeutral());
                    writer.WriteLine(string.Empty);
                }
            }
        }

        /// <summary>
        /// Lists every group variable in one command with format F1, as in "FORMAT DG1, DG2 (F1).",
        /// since the values are only 0 or 1.
        /// </summary>
        private void WriteDocumentFormat(TextWriter writer, List<DocumentGroup> groups)
        {
            List<string> terms = new List<string>();
            terms.Add("FORMAT ".NlsNeutral());
            for (int index = 0; index < groups.Count; index++)
            {
                if (index < groups.Count - 1)
                {
                    terms.Add(string.Format("DG{0}, ".NlsNeutral(), index + 1));
                }
                else
                {
                    terms.Add(string.Format("DG{0} ".NlsNeutral(), index + 1));
                }
            }
            terms.Add("(F1).".NlsNeutral());
            foreach (string term in terms)
            {
                writer.Write(term);
            }
            writer.WriteLine(string.Empty);
        }

        private void WriteMemoFormat(TextWriter writer, List<MemoGroup> groups)
        {
            List<string> terms = new List<string>();
            terms.Add("FORMAT ".NlsNeutral());
            for (int index = 0; index < groups.Count; index++)
            {
                if (index < groups.Count - 1)
                {
                    terms.Add(string.Format("MG{0}, ".NlsNeutral(), index + 1));
                }
                else
                {
                    terms.Add(string.Format("MG{0} ".NlsNeutral(), index + 1));
                }
            }

            terms.Add("(F1).".NlsNeutral());
            foreach (string term in terms)
            {
                writer.Write(term);
            }
            writer.WriteLine(string.Empty);
        }

        /// <summary>
        /// Labels each DG variable with "DG_" plus the group name, with apostrophes doubled.
        /// </summary>
        private void WriteDocumentGroups(TextWriter writer, List<DocumentGroup> groups)
        {
            int groupIndex = 0;
            foreach (DocumentGroup group in groups)
            {
                groupIndex++;
                string line = string.Format("VARIABLE LABELS DG{0} 'DG_{1}'.".NlsNeutral(), groupIndex, ConvertSPSSVariableName(group.Name));
                writer.WriteLine(line);
            }
        }

        private void WriteMemoGroups(TextWriter writer, List<MemoGroup> groups)
        {
            int groupIndex = 0;
            foreach (MemoGroup group in groups)
            {
                groupIndex++;
                string line = string.Format("VARIABLE LABELS MG{0} 'MG_{1}'.".NlsNeutral(), groupIndex, ConvertSPSSVariableName(group.Name));
                writer.WriteLine(line);
            }
        }

        /// <summary>
        /// Writes a MediaType variable whose value tells the medium of each source. Nothing is
        /// written when no source has a medium.
        /// </summary>
        private void WriteDocumentTypeDeclaration(TextWriter writer)
        {
            var types = GetTypedSources();
            if (types.Count == 0)
            {
                return;
            }

            writer.WriteLine(string.Empty);
            writer.WriteLine("* Document type declaration.".NlsNeutral());
            writer.WriteLine(string.Empty);

            // This fixed order decides the MediaType numbers; only types actually present keep a
            // place.
            MediaContentType[] sortedTypes = new MediaContentType[] { MediaContentType.Textual, MediaContentType.Pdf, MediaContentType.Audio, MediaContentType.Video, MediaContentType.Graphic, MediaContentType.Geo, MediaContentType.Survey };

            List<MediaContentType> usedTypes = new List<MediaContentType>();
            sortedTypes = sortedTypes.Where(st => types.ContainsKey(st)).ToArray();
            foreach (MediaContentType mediaType in sortedTypes)
            {
                usedTypes.Add(mediaType);
                // The value is the type's position among present types: for a project with only
                // text and video, text is 1 and video is 2.
                WriteTypedSources(writer, types[mediaType], usedTypes.Count);
                if (mediaType != sortedTypes.Last())
                {
                    writer.WriteLine(string.Empty);
                }
                writer.WriteLine(string.Empty);
            }

            writer.WriteLine("VARIABLE LABELS  MediaType 'Media Type'.".NlsNeutral());
            WriteRecodeMediaType(writer, usedTypes);
        }

        /// <summary>
        /// Writes one IF command that sets MediaType for all listed sources, as in "IF (D = 1 or D
        /// = 4) MediaType = 1.", wrapped with WriteTerms.
        /// </summary>
        private void WriteTypedSources(TextWriter writer, List<Source> sources, int index)
        {
            List<string> terms = new List<string>();
            List<Source> orderedSources = sources.OrderBy(GetSourceId).ToList();
            if (orderedSources.Count == 1)
            {
                terms.Add(string.Format("IF (D = {0}) ".NlsNeutral(), GetSourceId(orderedSources.First())));
            }
            else
            {
                for (int i = 0; i < orderedSources.Count; i++)
                {
                    string condition = string.Empty;
                    Source source = orderedSources[i];
                    int sourceId = GetSourceId(source);
                    if (i == 0)
                    {
                        condition = string.Format("IF (D = {0}".NlsNeutral(), sourceId);
                    }
                    else if (i == (orderedSources.Count - 1))
                    {
                        condition = string.Format(" or D = {0}) ".NlsNeutral(), sourceId);
                    }
                    else
                    {
                        condition = string.Format(" or D = {0}".NlsNeutral(), sourceId);
                    }
                    terms.Add(condition);
                }
            }
            terms.Add(string.Format("MediaType = {0}.".NlsNeutral(), index));
            WriteTerms(writer, terms, "    ".NlsNeutral());
        }

        /// <summary>
        /// Labels each MediaType value with the same counter used when the values were assigned, so
        /// 1 'text' 2 'video' agrees with the IF commands.
        /// </summary>
        private void WriteRecodeMediaType(TextWriter writer, List<MediaContentType> usedMediaTypes)
        {
            int counter = 0;
            List<string> terms = new List<string>();
            terms.Add("VALUE LABELS MediaType".NlsNeutral());
            foreach (MediaContentType mediaType in usedMediaTypes)
            {
                counter++;
                string label = GetTypeName(mediaType);
                terms.Add(string.Format(" {0} '{1}'".NlsNeutral(), counter, label));
            }
            // A period is appended to the last label to end the command.
            terms[terms.Count - 1] = terms[terms.Count - 1] + ".".NlsNeutral();
            WriteTerms(writer, terms, "  ".NlsNeutral());
            writer.WriteLine(string.Empty);
        }

        /// <summary>
        /// Every line starts with "*", so SPSS reads them as comments. They serve as ready
        /// templates, one per source, for selecting that source and describing it.
        /// </summary>
        private void WriteJobSection(TextWriter writer)
        {
            if (Settings.CreateTaskSection)
            {
                writer.WriteLine(string.Empty);
                writer.WriteLine("* DESCRIPTIVES VARIABLES=ALL.".NlsNeutral());
                writer.WriteLine(string.Empty);
                foreach (Source source in GetOrderedSources())
                {
                    writer.WriteLine(string.Format("* {0}: {1}".NlsNeutral(), GetSourceTypeName(source), GetSourceFullName(source)));
                    writer.WriteLine(string.Format("* SELECT IF (D EQ {0}).".NlsNeutral(), GetSourceId(source)));
                    writer.WriteLine("* DESCRIPTIVES VARIABLES=ALL.".NlsNeutral());
                }
            }
        }

        private void WriteSaveOutFileInstruction(TextWriter writer)
        {
            if (Settings.CreateSaveOutFile)
            {
                writer.WriteLine(string.Empty);
                // Builds folder\projectname.sav, with apostrophes doubled in both parts for the
                // single-quoted path.
                writer.WriteLine("SAVE OUTFILE='{0}\\{1}.sav'".NlsNeutral(), ConvertSPSSVariableName(Settings.SPSSOutputFolder ?? string.Empty), ConvertSPSSVariableName(Project.Name ?? string.Empty));
                writer.WriteLine("/COMPRESSED.".NlsNeutral());
            }
        }

        /// <summary>
        /// With a separate data file, editor mode keeps the matrix in PlainTextDataMatrix and file
        /// mode writes the .dat file. Otherwise the matrix goes inline into the job.
        /// </summary>
        private void WriteDataSection(TextWriter writer)
        {
            if (Settings.UseSeperateDataFile)
            {
                if (Settings.Mode == ExportModes.Editor)
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        WriteDataMatrix(sw);
                        PlainTextDataMatrix = sw.ToString();
                    }
                }
                else
                {
                    if (Settings.CreateFreshDataFile)
                    {
                        // A fresh data file is requested, so any existing file is removed first.
                        string fileName = GetDataMatrixFile();
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }

                        using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                        {
                            using (StreamWriter sw = new StreamWriter(fileStream, System.Text.Encoding.UTF8))
                            {
                                WriteDataMatrix(sw);
                            }
                        }
                    }
                    else
                    {
                        string fileName = GetDataMatrixFile();
                        // Without a fresh-file request, an existing data file is left as it is and
                        // no matrix is written.
                        if (!File.Exists(fileName))
                        {
                            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                            {
                                using (StreamWriter sw = new StreamWriter(fileStream, System.Text.Encoding.UTF8))
                                {
                                    WriteDataMatrix(sw);
                                }
                            }
                        }
                    }

                }

            }
            else
            {
                WriteDataMatrix(writer);
            }
        }

        /// <summary>
        /// Writes the data lines for each quotation: record 1 from WriteQuotation and then the code
        /// vector lines. Inline data is wrapped in BEGIN DATA / END DATA.
        /// </summary>
        private void WriteDataMatrix(TextWriter writer)
        {
            if (!Settings.UseSeperateDataFile)
            {
                writer.WriteLine(string.Empty);
                writer.WriteLine("BEGIN DATA.".NlsNeutral()); // NlsSkip
            }

            List<Quotation> quotations = GetQuotations();
            Dictionary<Quotation, string> vectors = ComputeCodeQuotationMatrix(quotations);
            // The case number is the 1-based position in the sorted quotation list.
            int caseNumber = 0;
            foreach (Quotation quotation in quotations)
            {
                caseNumber++;
                WriteQuotation(writer, quotation, caseNumber);
                if (vectors.ContainsKey(quotation))
                {
                    WriteCodeVector(writer, vectors[quotation]);
                }

            }

            if (!Settings.UseSeperateDataFile)
            {
                writer.WriteLine("END DATA.".NlsNeutral()); // NlsSkip
                writer.WriteLine(string.Empty);
            }
        }

        /// <summary>
        /// Writes record 1 of a case in the column layout declared by CreateDichoCodeDataLines. A
        /// quotation whose location type GetQuotationArea does not handle writes nothing here.
        /// </summary>
        private void WriteQuotation(TextWriter writer, Quotation quotation, int caseNumber)
        {
            string area = GetQuotationArea(quotation);
            if (string.IsNullOrEmpty(area))
            {
                return;
            }
            writer.Write(PadNumberToString(caseNumber, Settings.ColumnsForCaseNumber));
            writer.Write(PadNumberToString(GetSourceId(quotation.Source), Settings.ColumnsForDocumentNumber));
            writer.Write(PadNumberToString(quotation.Number, Settings.ColumnsForQuotationNumber));
            writer.Write(GetSourceTypeValue(quotation.Source).ToString());
            if(this.Settings.IncludeQuotationsAuthor)
            {
                // The author name is cut or padded to exactly 24 characters to fill the AUTHOR
                // (A24) field.
                string authorToWrite = quotation.Author.Name;
                if(authorToWrite.Length > 24)
                {
                    authorToWrite = authorToWrite.Substring(0, 24);
                }
                writer.Write(authorToWrite.PadRight(24));
            }
            writer.Write(area);
            // The creation time is given in seconds since 1901-01-01 and zero-padded to
            // ColumnsForDate.
            writer.Write(PadNumberToString(GetSeconds(quotation.CreationTimestamp), Settings.ColumnsForDate));
            writer.WriteLine(string.Empty);
        }

        /// <summary>
        /// Splits the code vector into records of 77 columns, matching the "/n Ck to Cm 1-77"
        /// specifications.
        /// </summary>
        private void WriteCodeVector(TextWriter writer, string vector)
        {
            List<string> terminals = SplitText(vector, RecordLength);
            foreach (string terminal in terminals)
            {
                writer.WriteLine(terminal);
            }
        }

        /// <summary>
        /// The file name comes from the project name made file-system safe, or from
        /// Settings.DataListFile, which gives only its name. The file always lands in
        /// SPSSOutputFolder: a DataListFile of "data\cases" gives "cases.dat" in that folder.
        /// </summary>
        private string GetDataMatrixFile()
        {
            string folder = Settings.SPSSOutputFolder ?? string.Empty;
            var projectNameRule = new WindowsFileNamingRule() { Name = Project.Name };
            string datFileName = string.Format("{0}.dat".NlsNeutral(), projectNameRule.ConformingName);
            if (!string.IsNullOrWhiteSpace(Settings.DataListFile))
            {
                FileInfo info = new FileInfo(Settings.DataListFile);
                datFileName = info.Name;
                if (string.IsNullOrWhiteSpace(info.Extension))
                {
                    datFileName += ".dat".NlsNeutral();
                }
            }

            return Path.Combine(folder, datFileName);
        }

        /// <summary>
        /// Doubles each apostrophe so the text can sit inside an SPSS single-quoted string: "Bob's"
        /// becomes "Bob''s". It is used for labels and file paths alike.
        /// </summary>
        private string ConvertSPSSVariableName(string name)
        {
            if (name.Contains('\''))
            {
                string[] components = name.Split('\'');
                string result = components.First();
                for (int c = 1; c < components.Length; c++)
                {
                    result += "''".NlsNeutral() + components[c];
                }
                return result;
            }
            return name;
        }

        /// <summary>
        /// Keeps only tag groups that share at least one tag with AllCodes, sorted by name.
        /// </summary>
        private List<TagGroup> GetTagGroupsWithTags()
        {
            List<TagGroup> outputGroups = new List<TagGroup>();
            foreach (TagGroup tagGroup in Project.TagGroups)
            {
                if (tagGroup.AllEntries.Intersect(AllCodes).Any())
                {
                    outputGroups.Add(tagGroup);
                }
            }
            return outputGroups.OrderBy(tg => tg.Name).ToList();
        }

        /// <summary>
        /// Label for each media type in the MediaType VALUE LABELS; types not listed give an empty
        /// label.
        /// </summary>
        private string GetTypeName(MediaContentType mediaType)
        {
            string result = string.Empty;
            switch (mediaType)
            {
                case MediaContentType.Textual:
                    result = "text".NlsNeutral();
                    break;
                case MediaContentType.Pdf:
                    result = "pdf".NlsNeutral();
                    break;
                case MediaContentType.Audio:
                    result = "audio".NlsNeutral();
                    break;
                case MediaContentType.Video:
                    result = "video".NlsNeutral();
                    break;
                case MediaContentType.Geo:
                    result = "geo".NlsNeutral();
                    break;
                case MediaContentType.Graphic:
                    result = "graphic".NlsNeutral();
                    break;
                case MediaContentType.Survey:
                    result = "survey".NlsNeutral();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Groups sources by their medium's type. Sources without a medium are left out. Each list
        /// keeps the documents-then-memos order of GetOrderedSources.
        /// </summary>
        private Dictionary<MediaContentType, List<Source>> GetTypedSources()
        {
            Dictionary<MediaContentType, List<Source>> result = new Dictionary<MediaContentType, List<Source>>();
            foreach (Source source in GetOrderedSources())
            {
                Medium medium = source.Medium;
                if (medium != null)
                {
                    MediaContentType mediaType = medium.MediaType;
                    List<Source> sources = new List<Source>();
                    if (result.ContainsKey(mediaType))
                    {
                        sources = result[mediaType];
                    }
                    else
                    {
                        result.Add(mediaType, sources);
                    }
                    sources.Add(source);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes terms one after another and starts a new line indented by offset whenever the
        /// next term would pass 77 characters. It writes no final line break, so callers end the
        /// line.
        /// </summary>
        private void WriteTerms(TextWriter writer, List<string> terms, string offset)
        {
            int length = 0;
            foreach (string term in terms)
            {
                if (length + term.Length > RecordLength)
                {
                    writer.WriteLine(string.Empty);
                    writer.Write(offset);
                    length = offset.Length;
                }
                writer.Write(term);
                length += term.Length;
            }
        }

        /// <summary>
        /// Zero-pads to at least length digits: 42 with length 5 gives "00042". Longer numbers are
        /// not cut, so 123456 stays 123456 and would push later columns right.
        /// </summary>
        private string PadNumberToString(int number, int length)
        {
            string lengthString = string.Format("D{0}".NlsNeutral(), length);
            return number.ToString(lengthString);
        }

        private string PadNumberToString(long number, int length)
        {
            string lengthString = string.Format("D{0}".NlsNeutral(), length);
            return number.ToString(lengthString);
        }

        /// <summary>
        /// Only document and memo quotations become cases, ordered by source type (documents
        /// first), then D value, then quotation number.
        /// </summary>
        private List<Quotation> GetQuotations()
        {
            return Project.AllQueryElements
                .Where(q => (q.Source is Document) || (q.Source is Memo))
                .ToList()
                .OrderBy(q => GetSourceTypeValue(q.Source))
                .ThenBy(q => GetSourceId(q.Source))
                .ThenBy(q => q.Number)
                .ToList();
        }

        /// <summary>
        /// Runs its body once, since a filled map returns early. With documents 1, 2 and 5, memos
        /// sorted by name get 6, 7, …; with no documents, memos start at 1.
        /// </summary>
        private void InitializeSourceIds()
        {
            if (SourceIds.Count > 0)
            {
                return;
            }

            foreach (Document document in Project.Documents.OrderBy(d => d.Number))
            {
                SourceIds[document] = document.Number;
            }

            int memoStartNumber = Project.Documents.Select(d => d.Number).DefaultIfEmpty(0).Max() + 1;
            foreach (Memo memo in Project.Memos.OrderBy(m => m.Name))
            {
                SourceIds[memo] = memoStartNumber;
                memoStartNumber++;
            }
        }

        /// <summary>
        /// Yields documents by number and then memos by name, which is the same order their D
        /// values were assigned in.
        /// </summary>
        private IEnumerable<Source> GetOrderedSources()
        {
            InitializeSourceIds();
            foreach (Document document in Project.Documents.OrderBy(d => d.Number))
            {
                yield return document;
            }
            foreach (Memo memo in Project.Memos.OrderBy(m => m.Name))
            {
                yield return memo;
            }
        }

        /// <summary>
        /// Sources not in the map, such as anything other than a document or memo, and null give 0.
        /// </summary>
        private int GetSourceId(Source source)
        {
            InitializeSourceIds();
            return source != null && SourceIds.TryGetValue(source, out int sourceId) ? sourceId : 0;
        }

        /// <summary>
        /// Value of the ST column: 2 for a memo and 1 for anything else.
        /// </summary>
        private int GetSourceTypeValue(Source source)
        {
            return source is Memo ? 2 : 1;
        }

        private string GetSourceTypeName(Source source)
        {
            return source is Memo ? "Memo".NlsNeutral() : "Document".NlsNeutral();
        }

        /// <summary>
        /// Full name for documents and memos, otherwise the plain name, or empty for null.
        /// </summary>
        private string GetSourceFullName(Source source)
        {
            if (source is Memo memo)
            {
                return memo.GetFullName(false);
            }
            if (source is Document document)
            {
                return document.GetFullName(false);
            }
            return source?.Name ?? string.Empty;
        }

        /// <summary>
        /// Returns the four location columns SY, SX, EY and EX, each ColumnsForCoordinates wide.
        /// For text with width 5 and range 12–40, it gives "00000000120000000040". An unhandled
        /// location type gives an empty string, and WriteQuotation then skips the quotation.
        /// </summary>
        public string GetQuotationArea(Quotation quotation)
        {
            StringWriter writer = new StringWriter();
            Location location = quotation.Location;
            int length = Settings.ColumnsForCoordinates;
            if (location is TextLocation)
            {
                TextLocation textLocation = location as TextLocation;
                writer.Write(PadNumberToString(0, length));
                writer.Write(PadNumberToString(textLocation.NaturalRange.Start, length));
                writer.Write(PadNumberToString(0, length));
                writer.Write(PadNumberToString(textLocation.NaturalRange.End, length));
                string result = writer.ToString();
                writer.Dispose();
                return result;
            }
            else if (location is SurveyLocation)
            {
                SurveyLocation surveyLocation = location as SurveyLocation;
                writer.Write(PadNumberToString(surveyLocation.Row, length));
                writer.Write(PadNumberToString(surveyLocation.FirstIndex, length));
                writer.Write(PadNumberToString(surveyLocation.Column, length));
                writer.Write(PadNumberToString(surveyLocation.LastIndex, length));
                string result = writer.ToString();
                writer.Dispose();
                return result;
            }
            else if (location is GraphicLocation)
            {
                Rect rect = (location as GraphicLocation).Rectangle;
                // Math.Round rounds halves to even by default, so 2.5 becomes 2.
                writer.Write(PadNumberToString((int)Math.Round(rect.Top), length));
                writer.Write(PadNumberToString((int)Math.Round(rect.Left), length));
                writer.Write(PadNumberToString((int)Math.Round(rect.Bottom), length));
                writer.Write(PadNumberToString((int)Math.Round(rect.Right), length));
                string result = writer.ToString();
                writer.Dispose();
                return result;
            }
            else if (location is PDFGraphicLocation)
            {
                Rect rect = RectConverter.Convert((location as PDFGraphicLocation).Rectangle);
                writer.Write(PadNumberToString((int)Math.Round(rect.Top), length));
                writer.Write(PadNumberToString((int)Math.Round(rect.Left), length));
                writer.Write(PadNumberToString((int)Math.Round(rect.Bottom), length));
                writer.Write(PadNumberToString((int)Math.Round(rect.Right), length));
                string result = writer.ToString();
                writer.Dispose();
                return result;
            }
            else if (location is PDFTextLocation)
            {
                PDFTextLocation pdfTextLocation = location as PDFTextLocation;
                writer.Write(PadNumberToString(pdfTextLocation.FirstPage, length));
                writer.Write(PadNumberToString(pdfTextLocation.FirstIndex, length));
                writer.Write(PadNumberToString(pdfTextLocation.LastPage, length));
                writer.Write(PadNumberToString(pdfTextLocation.LastIndex, length));
                string result = writer.ToString();
                writer.Dispose();
                return result;
            }
            else if (location is CameraLocation)
            {
                // Camera locations have no coordinates, so blanks keep the column layout intact.
                writer.Write(new string(' ', length));
                writer.Write(new string(' ', length));
                writer.Write(new string(' ', length));
                writer.Write(new string(' ', length));
                string result = writer.ToString();
                writer.Dispose();
                return result;
            }
            else if (location is MultimediaLocation)
            {
                // Media positions fill the x columns only, leaving the y columns blank.
                MultimediaLocation multimediaLocation = location as MultimediaLocation;
                writer.Write(new string(' ', length));
                writer.Write(PadNumberToString(multimediaLocation.Interval.FirstIndex, length));
                writer.Write(new string(' ', length));
                writer.Write(PadNumberToString(multimediaLocation.Interval.LastIndex, length));
                string result = writer.ToString();
                writer.Dispose();
                return result;
            }
            return string.Empty;
        }

        /// <summary>
        /// Seconds between the date and 1901-01-01 00:00, rounded to whole seconds. Earlier dates
        /// give negative values.
        /// </summary>
        private long GetSeconds(DateTime date)
        {
            DateTime ReferenceDate = new DateTime(1901, 01, 01, 0, 0, 0);
            TimeSpan t = date - ReferenceDate;
            return (long)Math.Round(t.TotalSeconds);
        }

        /// <summary>
        /// Maps stage name to tag for a quotation. Directly linked tags come first, and when two
        /// linked tags share a stage name the later link wins. Smart codes are added only under
        /// stage names no direct link has taken.
        /// </summary>
        private Dictionary<string, Tag> GetCodes(Quotation quotation)
        {
            Dictionary<string, Tag> result = new Dictionary<string, Tag>();
            foreach (Link link in quotation.IncomingLinks)
            {
                if (link.SourceType == EntityType.Tag)
                {
                    Tag tag = link.Source as Tag;
                    if (tag != null)
                    {
                        result[GetSPSSStageName(tag)] = tag;
                    }
                }
            }

            if (SmartCodes.ContainsKey(quotation))
            {
                foreach (Tag tag in SmartCodes[quotation])
                {
                    string spssStageName = GetSPSSStageName(tag);
                    if (!result.ContainsKey(spssStageName))
                    {
                        result[spssStageName] = tag;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Cuts text into pieces of length characters, the last one possibly shorter: 160
        /// characters give 77, 77 and 6. Text no longer than length, including empty text, gives
        /// one piece.
        /// </summary>
        private List<string> SplitText(string text, int length)
        {
            List<string> result = new List<string>();

            int newLength = length;
            if (text.Length <= length)
            {
                result.Add(text);
            }
            else
            {
                for (int index = 0; index < text.Length; index += length)
                {
                    if (newLength + index > text.Length)
                    {
                        newLength = text.Length - index;
                    }
                    result.Add(text.Substring(index, newLength));
                }
            }

            return result;
        }

        /// <summary>
        /// Gives every model under the name the same variable number.
        /// </summary>
        private void SetIndex(string codeName, int index)
        {
            if (Codes.ContainsKey(codeName))
            {
                foreach (ExportCodeModel model in Codes[codeName])
                {
                    model.Index = index;
                }
            }
        }

        /// <summary>
        /// Export names in variable-number order, set by WritePDVariableLables and used for the
        /// data-matrix columns.
        /// </summary>
        private List<string> SortedCodeNames;

        /// <summary>
        /// Builds the VALUE LABELS lines in variable order. Runs of consecutive dichotomous
        /// variables share one "C1 to C3 0 'NO' 1 'YES'" line, and each valued code closes the run
        /// before its own line. For C1 and C2 dichotomous, C3 valued and C4 dichotomous, the lines
        /// cover C1–C2, then C3, then C4–C4.
        /// </summary>
        private List<string> GroupCodes(List<string> keys)
        {

            List<string> result = new List<string>();
            List<string> ordinalResult = new List<string>();
            int start = 0;
            int end = 0;
            foreach (string key in keys)
            {
                if (Codes.ContainsKey(key))
                {
                    List<ExportCodeModel> codes = Codes[key];
                    if (codes.Any())
                    {
                        var model = codes.First();
                        if (model.IsDichoCode)
                        {
                            end = model.Index;
                            // start = 0 means no run is open; this works because variable numbers
                            // start at 1.
                            if (start == 0)
                            {
                                start = model.Index;
                            }

                        }
                        else
                        {
                            if (start > 0)
                            {
                                result.Add(CreateDichoCodeLine(start, end));
                            }
                            result.Add(CreateValuedCodesLine(model.Index, codes));
                            // Valued codes with non-numeric values are also marked ordinal; those
                            // lines are collected and written after all value labels.
                            if (model.ValueCodeType == ValueCodeType.NonNumeric)
                            {
                                ordinalResult.Add(CreateOrdinalLine(model.Index));
                            }
                            start = 0;
                            end = 0;
                        }
                    }
                }
            }
            // Closes a dichotomous run still open at the end of the list.
            if (start > 0)
            {
                result.Add(CreateDichoCodeLine(start, end));
            }

            if (ordinalResult.Any())
            {
                result.Add(string.Empty);
                result.AddRange(ordinalResult);
            }

            return result;
        }

        /// <summary>
        /// Builds one VALUE LABELS line giving 0 'NO' and 1 'YES' to every variable from start to
        /// end.
        /// </summary>
        private string CreateDichoCodeLine(int start, int end)
        {
            return string.Format("VALUE LABELS {0}{1} to {0}{2} 0 'NO' 1 'YES'.".NlsNeutral(), VaraibleCharacter, start, end);
        }

        private string CreateOrdinalLine(int index)
        {
            return string.Format("VARIABLE LEVEL {0}{1} (ORDINAL).".NlsNeutral(), VaraibleCharacter, index);
        }

        /// <summary>
        /// Numbers the values of one valued code from 1 in list order, after 0 'NO'. For values low
        /// and high on C5 it gives "VALUE LABELS C5 0 'NO' 1 'low' 2 'high'." and stores 1 and 2 in
        /// ValuedCodeIndex for the data matrix.
        /// </summary>
        private string CreateValuedCodesLine(int start, List<ExportCodeModel> models)
        {
            string result = string.Empty;
            int number = 0;
            using (StringWriter writer = new StringWriter())
            {
                writer.Write(string.Format("VALUE LABELS {0}{1} 0 'NO'".NlsNeutral(), VaraibleCharacter, start));

                // Sorting the model with "OrderBy" here disables the code value sorting in the chart view
                foreach (ExportCodeModel model in models)
                {
                    number++;
                    writer.Write(string.Format(" {0} '{1}'".NlsNeutral(), number, model.Value));
                    this.ValuedCodeIndex[model.ExportName] = number;
                }
                writer.Write(".".NlsNeutral());
                result = writer.ToString();
            }
            return result;
        }

        /// <summary>
        /// A name containing '/' counts as being in a subfolder and is sorted before other names.
        /// </summary>
        private bool IsTagInProjectSubFolder(string codeName)
        {
            return !string.IsNullOrEmpty(codeName) && codeName.Contains("/".NlsNeutral());
                
        }
        private string GetSPSSStageName(Tag tag)
        {
            return GetSPSSStageName(tag.GetFullName(false));
        }
        /// <summary>
        /// Cuts the name at the first separator, so "Mood%happy" becomes "Mood". A name without the
        /// separator is returned unchanged.
        /// </summary>
        private string GetSPSSStageName(string tagName)
        {
            if (tagName.Contains(ValueSeparator))
            {
                int valueMarkerIndex = tagName.IndexOf(ValueSeparator);
                if (valueMarkerIndex >= tagName.Length)
                {
                    return tagName;
                }
                return tagName.Substring(0, valueMarkerIndex);
            }
            return tagName;
        }

        /// <summary>
        /// Ensures the user documents folder and its SPSS subfolder exist, and returns the
        /// subfolder path.
        /// </summary>
        public static string DefaultSPSSPath()
        {
            var folder = FolderManager.Current.SpecialFolderATLASUserDocuments();
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            folder = Path.Combine(folder, "SPSS".NlsNeutral());

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            return folder;
        }
    }
}
