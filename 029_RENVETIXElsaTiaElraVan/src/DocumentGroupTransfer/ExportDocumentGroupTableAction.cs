/*
 * Exports the current project's document-group membership as an Xlsx spreadsheet. The constructor
 * builds a table of group specifications and document entries from the project. InternalExecute
 * writes that table into an intermediate XML workbook, hands the XML file to the Aspose-based
 * exporter and returns the exporter's result. The sheet has a header row and one row per document
 * entry, with one column per group specification. Both are sorted so that every row uses the same
 * column positions. Only a read transaction is requested, because nothing here changes the
 * project.
 */
namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    using RENVETIX.ElsaTia.AsposeExporter;
    using RENVETIX.ElsaTia.AsposeExtensions;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.ExcelExport;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.BusinessModel;
    using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The result is the exporter's result, or null when no XML workbook file was produced.
    /// </summary>
    public class ExportDocumentGroupTableAction : ProjectBusinessAction<RENVETIXExcelWriterResult, NoExecuteParameters>
    {
        private EntityNamingRule GroupNamingRule { get; }

        private readonly RENVETIXDocumentGroupTableBuilder DocumentGroupTableBuilder;

        /// <summary>
        /// The null-conditional access yields null only if the builder is null, and both
        /// constructors assign it.
        /// </summary>
        public DocumentGroupTable DocumentGroupTable => DocumentGroupTableBuilder?.DocumentGroupTable;

        public string ExportFileName { get; }

        public ExportDocumentGroupTableAction(ProjectSession projectSession, string exportFileName) : base(projectSession)
        {
            GroupNamingRule = CreateNormalDocumentGroupAction.CreateNamingRule(CurrentProject);
            // The builder is created in the constructor. The import action passes true in the same
            // position when it builds its view of existing groups.
            DocumentGroupTableBuilder = new RENVETIXDocumentGroupTableBuilder(CurrentProject, GroupNamingRule, false);
            ExportFileName = exportFileName;
        }

        public ExportDocumentGroupTableAction(ProjectSession projectSession, ExportDocumentGroupsParameters exportParameters)
            : this(projectSession, exportParameters.ExportFilePath)
        {
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.ReadTransaction;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            ValidateDocumentGroupTable();
        }

        #region File Validation

        /// <summary>
        /// Returns false when the builder reports an unacceptable state. Otherwise it returns true
        /// only while no validation error has been recorded.
        /// </summary>
        private bool ValidateDocumentGroupTable()
        {
            if (!DocumentGroupTableBuilder.StateIsAcceptable)
            {
                return false;
            }

            return !ValidationErrors.Any();
        }

        #endregion

        protected override RENVETIXExcelWriterResult InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            return CreateExcelFile();
        }

        /// <summary>
        /// Returns null when no XML file exists, for example for a project with neither group
        /// specifications nor document entries. Otherwise the XML workbook at its full path is
        /// converted into an Xlsx file at ExportFileName.
        /// </summary>
        private RENVETIXExcelWriterResult CreateExcelFile()
        {
            var tableXMLFile = CreateXMLTableFile();
            if (tableXMLFile == null || !tableXMLFile.Exists)
            {
                return null;
            }

            var exporter = new AsposeExcelExporter(tableXMLFile.FullName, ExportFileName, SpreadSheetFormats.Xlsx);
            exporter.Export();
            return exporter.Result;
        }

        private FileInfo CreateXMLTableFile()
        {
            // Columns follow BaseName order and rows follow document number. Entries whose
            // Document is null sort as Int32.MaxValue, so they come after every numbered document.
            var sortedGroupSpecifications = DocumentGroupTableBuilder.DocumentGroupTable.GroupSpecifications
                                                                     .OrderBy(gs => gs.BaseName).ToArray();
            var sortedDocumentEntries = DocumentGroupTableBuilder.DocumentGroupTable.DocumentEntries
                                                                 .OrderBy(de => de.Document?.Number ?? Int32.MaxValue).ToArray();
            // With no columns and no rows there is nothing to write, so no XML file is created and
            // the caller gets null.
            if (!sortedGroupSpecifications.Any() && !sortedDocumentEntries.Any())
            {
                return null;
            }

            var xMLFile = String.Empty;
            var workbook = new WorkBook();
            // Any exception while building leaves xMLFile empty, and the check after the try turns
            // that into a null result.
            try
            {
                var sheet = workbook.NewSheet("Sheet".NlsNeutral());

                // Header
                WriteHeader(sheet, sortedGroupSpecifications);

                // Document entries
                foreach (var documentEntry in sortedDocumentEntries)
                {
                    WriteDocumentEntry(sheet, sortedGroupSpecifications, documentEntry);
                }

                // The sheet is flushed before the workbook, and only after both are written is the
                // workbook's XML file path read.
                sheet.WriteData();
                workbook.WriteData();
                xMLFile = workbook.XMLFile;
            }
            catch (Exception)
            {
                // do nothing
            }

            if (String.IsNullOrEmpty(xMLFile) || !File.Exists(xMLFile))
            {
                return null;
            }

            return new FileInfo(xMLFile);
        }

        /// <summary>
        /// The first cell heads the document-name column, and the remaining cells follow the same
        /// sorted specification order that WriteDocumentEntry uses.
        /// </summary>
        private void WriteHeader(WorkSheet sheet, DocumentGroupTableGroupSpecification[] sortedGroupSpecifications)
        {
            var row = sheet.NewRow();
            row.AddCell("Document Name".NlsNeutral());
            foreach (var groupSpecification in sortedGroupSpecifications)
            {
                row.AddCell(groupSpecification.TableHeaderName());
            }

            row.WriteData();
        }

        /// <summary>
        /// Writes one row that lines up with the header. The first cell is the document name, or an
        /// empty cell when the name is null or empty. Then comes one cell per group specification
        /// in the same sorted order.
        /// </summary>
        private void WriteDocumentEntry(WorkSheet sheet, DocumentGroupTableGroupSpecification[] sortedGroupSpecifications,
                                        DocumentGroupTableDocumentEntry documentEntry)
        {
            var row = sheet.NewRow();
            var documentName = documentEntry.DocumentName;
            if (String.IsNullOrEmpty(documentName))
            {
                row.AddEmptyCell();
            }
            else
            {
                row.AddCell(documentName);
            }

            foreach (var groupSpecification in sortedGroupSpecifications)
            {
                var groupEntry = documentEntry.GroupEntries.FirstOrDefault(ge => ge.GroupSpecification == groupSpecification);
                if (groupEntry == null)
                {
                    // With no group entry for this column, a plain group gets 0, meaning not a
                    // member, and a variable group gets an empty cell.
                    if (groupSpecification.SpecifiesVariableGroup)
                    {
                        row.AddEmptyCell();
                    }
                    else
                    {
                        row.AddCell(0);
                    }
                }
                else
                {
                    // With a group entry, a plain group gets 1 and a variable group gets its
                    // escaped variable values joined into one text cell.
                    if (groupSpecification.SpecifiesVariableGroup)
                    {
                        var variableGroupEntry = groupEntry as DocumentGroupTableVariableGroupEntry;
                        row.AddCell(VariableValueList(variableGroupEntry.EscapedVariableValues));
                    }
                    else
                    {
                        row.AddCell(1);
                    }
                }
            }

            row.WriteData();
        }

        /// <summary>
        /// Sorts a copy of the values with the default string comparer and joins them with the
        /// separator defined by RENVETIXDocumentGroupTableReaderUsingAspose. For ["b", "a"] the
        /// fold gives "a", then "a" + separator + "b". A separator is added only once the running
        /// text is non-empty, so leading empty values add no separator.
        /// </summary>
        private string VariableValueList(IEnumerable<string> variableValues)
        {
            var sorted = new List<string>(variableValues);
            sorted.Sort();
            return sorted.Aggregate(String.Empty,
                                    (sum, vv) => (sum == String.Empty
                                                      ? sum
                                                      : sum + RENVETIXDocumentGroupTableReaderUsingAspose.VariableValueListSeparator) + vv);
        }
    }
}
