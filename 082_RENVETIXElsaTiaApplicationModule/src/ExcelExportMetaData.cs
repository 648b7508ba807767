using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;
using UiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    /// <summary>
    /// The facts about an Excel report that are written to its information sheet: what the report
    /// is, for which project, who made it and when, and the settings that the table was made with.
    /// Values that are not set are left out of the sheet.
    /// </summary>
    public class ExcelExportMetaData
    {
        /// <summary>
        /// The key of <see cref="FilterDescriptions"/> under which the global filters are listed.
        /// </summary>
        private const string GlobalFilterKey = "global";

        /// <summary>
        /// The part of the program that made the report.
        /// </summary>
        public ApplicationType ApplicationType { get; set; }

        /// <summary>
        /// The project that the report was made from.
        /// </summary>
        public Project Project { get; set; }

        /// <summary>
        /// The title of the report.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The user who made the report.
        /// </summary>
        public User Creator { get; set; }

        /// <summary>
        /// When the report was made.
        /// </summary>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// The kind of entities that the report covers (word lists).
        /// </summary>
        public ScopeClassification Classification { get; set; }

        /// <summary>
        /// Descriptions of the filters in force, by kind of filter ("global" for global filters).
        /// </summary>
        public Dictionary<string, List<string>> FilterDescriptions { get; set; }

        /// <summary>
        /// What the values of the table are.
        /// </summary>
        public string Values { get; set; }

        /// <summary>
        /// What the table counts.
        /// </summary>
        public string ElementType { get; set; }

        /// <summary>
        /// The note that the values are normalized; null when they are not.
        /// </summary>
        public string Normalized { get; set; }

        /// <summary>
        /// The note that the values are binary; null when they are not.
        /// </summary>
        public string Binarized { get; set; }

        /// <summary>
        /// The clustering that the table was made with.
        /// </summary>
        public string Cluster { get; set; }

        /// <summary>
        /// The explanation of the groundedness numbers.
        /// </summary>
        public string GroundednessText { get; set; }

        /// <summary>
        /// The explanation of the group size numbers.
        /// </summary>
        public string GroupSizeText { get; set; }

        /// <summary>
        /// The label of <see cref="Agreement"/>.
        /// </summary>
        public string AgreementHeader { get; set; }

        /// <summary>
        /// The agreement coefficient used (intercoder agreement).
        /// </summary>
        public string Agreement { get; set; }

        /// <summary>
        /// The coders compared (intercoder agreement).
        /// </summary>
        public List<User> Coders { get; set; }

        /// <summary>
        /// The documents compared (intercoder agreement).
        /// </summary>
        public List<Document> Documents { get; set; }

        /// <summary>
        /// The semantic domains with the names of their codes (intercoder agreement).
        /// </summary>
        public Dictionary<string, List<string>> SemanticDomains { get; set; }

        /// <summary>
        /// Writes the facts to the given sheet, one row each: a bold label and its value. The
        /// caller creates and closes the sheet.
        /// </summary>
        public void ExportToExcel(WorkSheet sheet)
        {
            Contract.RequiresNotNull(sheet, nameof(sheet));

            if (!string.IsNullOrEmpty(Title))
            {
                var row = sheet.NewRow();
                row.AddBoldCell(UiStrings.ExcelExportMetaData__ExportToExcel, 30);
                row.AddBoldCell(Title, 60);
                row.WriteData();
            }

            AddRow(sheet, UiStrings.ExcelExportMetaData__ExportToExcel2, Project?.Name);
            AddRow(sheet, UiStrings.ExcelExportMetaData__ExportToExcel3, Creator?.Name);

            if (CreationDate != default)
            {
                var row = sheet.NewRow();
                row.AddBoldCell(UiStrings.ExcelExportMetaData__ExportToExcel4);
                row.NewCell(CreationDate).WriteData();
                row.WriteData();
            }

            AddRow(sheet, UiStrings.ExcelExportMetaData__ExportToExcel5, GetScopeTerm());

            if (FilterDescriptions != null)
            {
                foreach (var filters in FilterDescriptions)
                {
                    var label = filters.Key == GlobalFilterKey ? UiStrings.ExcelExportMetaData__ExportToExcel6 : filters.Key;
                    AddRows(sheet, label, filters.Value);
                }
            }

            AddRow(sheet, UiStrings.ExcelExportMetaData__ExportToExcel7, Values);
            AddRow(sheet, UiStrings.ExcelExportMetaData__ExportToExcel8, ElementType);
            AddRow(sheet, UiStrings.ExcelExportMetaData__ExportToExcel9, Cluster);
            AddRow(sheet, AgreementHeader ?? UiStrings.ExcelExportMetaData__ExportToExcel10, Agreement);
            AddRows(sheet, UiStrings.ExcelExportMetaData__ExportToExcel11, Coders?.Select(c => c.Name));
            AddRows(sheet, UiStrings.ExcelExportMetaData__ExportToExcel12, Documents?.Select(d => d.Name));

            if (SemanticDomains != null && SemanticDomains.Any())
            {
                var label = UiStrings.ExcelExportMetaData__ExportToExcel13;
                foreach (var domain in SemanticDomains)
                {
                    var row = sheet.NewRow();
                    row.AddBoldCell(label);
                    row.AddCell(domain.Key);
                    row.AddCell(string.Join(", ".NlsNeutral(), domain.Value ?? new List<string>()));
                    row.WriteData();
                    label = string.Empty;
                }
            }

            // The notes on the table values stand on their own lines after an empty row.
            var notes = new[] { Normalized, Binarized, GroundednessText, GroupSizeText }.Where(n => !string.IsNullOrEmpty(n)).ToList();
            if (notes.Any())
            {
                sheet.AddEmptyRow();
                foreach (var note in notes)
                {
                    var row = sheet.NewRow();
                    row.AddItalicCell(note);
                    row.WriteData();
                }
            }
        }

        /// <summary>
        /// The name of the kind of entities in <see cref="Classification"/>; null for a kind that
        /// is not named.
        /// </summary>
        private string GetScopeTerm()
        {
            switch (Classification)
            {
                case ScopeClassification.PrimDoc:
                    return UiStrings.ExcelExportMetaData__ExportToExcel__scope;
                case ScopeClassification.PrimDocGroup:
                    return UiStrings.ExcelExportMetaData__ExportToExcel__scope2;
                case ScopeClassification.Code:
                    return UiStrings.ExcelExportMetaData__ExportToExcel__scope3;
                case ScopeClassification.CodeGroup:
                    return UiStrings.ExcelExportMetaData__ExportToExcel__scope4;
                case ScopeClassification.Quotation:
                    return UiStrings.ExcelExportMetaData__ExportToExcel__scope5;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Writes a row with a bold label and its value; nothing when the value is empty.
        /// </summary>
        private static void AddRow(WorkSheet sheet, string label, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            var row = sheet.NewRow();
            row.AddBoldCell(label);
            row.AddCell(value);
            row.WriteData();
        }

        /// <summary>
        /// Writes one row for each value, the label on the first one only; nothing for no values.
        /// </summary>
        private static void AddRows(WorkSheet sheet, string label, IEnumerable<string> values)
        {
            if (values == null)
            {
                return;
            }

            foreach (var value in values)
            {
                var row = sheet.NewRow();
                row.AddBoldCell(label);
                row.AddCell(value);
                row.WriteData();
                label = string.Empty;
            }
        }
    }
}
