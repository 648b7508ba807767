using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Filters;
using CommonUiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using DataFormat = RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DataFormat;
using HorizontalOrientation = RENVETIX.ElsaTia.ApplicationModules.Common.Internal.HorizontalOrientation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Reports
{
    /// <summary>
    /// Exports quotations of a table or list to an Excel file: asks for the columns and the set
    /// (all, filtered or selected quotations), for the file, and writes it with an information
    /// sheet that names the title, the global filters and the code and document the quotations
    /// belong to.
    /// </summary>
    public class QuotationExcelExporter
    {
        public ProjectUiSession Session { get; set; }

        /// <summary>
        /// The filters whose global criteria are listed on the information sheet; may be null.
        /// </summary>
        public FilterViewModel AdvancedFilter { get; set; }

        public IUiService UiService { get; set; }

        public IReadOnlyCollection<Entity> AllItems { get; set; }

        public IReadOnlyCollection<Entity> FilteredItems { get; set; }

        public IReadOnlyCollection<Entity> SelectedItems { get; set; }

        /// <summary>
        /// The title of the dialog and of the report; the file is named after it.
        /// </summary>
        public string ReportTitle { get; set; }

        /// <summary>
        /// The title on the information sheet.
        /// </summary>
        public string InfoTitle { get; set; }

        /// <summary>
        /// The code (or group) that the quotations belong to; not listed when empty.
        /// </summary>
        public string InfoTagName { get; set; }

        /// <summary>
        /// The label of <see cref="InfoTagName"/>; "Code:" when not set.
        /// </summary>
        public string InfoTagNameHeader { get; set; }

        /// <summary>
        /// The document (or group) that the quotations belong to; not listed when empty.
        /// </summary>
        public string InfoDocumentName { get; set; }

        /// <summary>
        /// The label of <see cref="InfoDocumentName"/>; "Document:" when not set.
        /// </summary>
        public string InfoDocumentNameHeader { get; set; }

        /// <summary>
        /// Asks for columns, set and file, then writes the report. Nothing happens when the user
        /// cancels either question.
        /// </summary>
        public void UseExportAsExcel_Execute()
        {
            var all = AllItems ?? Array.Empty<Entity>();
            var filtered = FilteredItems ?? all;
            var selected = SelectedItems ?? Array.Empty<Entity>();
            if (string.IsNullOrEmpty(ReportTitle))
            {
                ReportTitle = CommonUiStrings.QuotationExcelExporter__UseExportAsExcel_Execute__this_ReportTitle;
            }

            var definitions = GetExcelExportDefinitions();
            var dialogContent = new ExcelExportDialog(UiService, definitions, new HashSet<string>(definitions.Select(definition => definition.Name)), all.Count, filtered.Count, selected.Count, false, UiString.Null, false);
            var buttons = new ButtonsViewModel(new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = RENVETIX.ElsaTia.I18N.UiStrings.Global__Export.UiString(),
                CancelButtonContent = RENVETIX.ElsaTia.I18N.UiStrings.Global__Cancel.UiString(),
            });
            if (UiService.ShowDialog(AtlasDialog.ModalDialog(dialogContent, CommonUiStrings.QuotationExcelExporter__UseExportAsExcel_Execute__dialogTitle.UiString(), buttons)) != true)
            {
                return;
            }

            var chosen = new HashSet<string>(dialogContent.DefaultColumns ?? Array.Empty<string>());
            var columns = definitions.Where(definition => chosen.Contains(definition.Name)).ToList();
            IReadOnlyCollection<Entity> entities = dialogContent.ListType switch
            {
                EntityListType.Selected => selected,
                EntityListType.Filtered => filtered,
                _ => all,
            };

            string excelFileName = UiService.CreateSaveFileName(new SaveFilenNameParameters { DesiredFileName = ReportTitle + ".xlsx".NlsNeutral() });
            if (string.IsNullOrEmpty(excelFileName))
            {
                return;
            }

            var report = new EntityExcelReport(entities, GetExcelExportMetaData(), columns, ReportTitle.UiString(), excelFileName);
            ManagerExportResult exportResult = null;
            UiService.ExecuteWork(true, CommonUiStrings.QuotationExcelExporter__ExportExcel__Execute_caption.UiString(), ReportTitle.UiString(),
                CommonUiStrings.QuotationExcelExporter__ExportExcel__Execute_successMessage.UiString(), workUnit =>
                {
                    exportResult = report.Export(Session, UiService, workUnit);
                    return report.Canceled ? WorkUnit.WorkOutcome.Aborted : WorkUnit.WorkOutcome.Completed;
                });

            if (exportResult?.Result != null && exportResult.ResultType != RENVETIX.ElsaTia.AsposeExporter.ResultType.Success)
            {
                exportResult.ReportAsposeException(UiService);
            }
        }

        /// <summary>
        /// The columns offered: number, name, document, text, codes, comment, density and
        /// groundedness, then author and dates.
        /// </summary>
        private List<ExcelExportColumnDefinition> GetExcelExportDefinitions()
        {
            return new List<ExcelExportColumnDefinition>
            {
                new ExcelExportColumnDefinition("ID".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition, entity => (entity as Quotation)?.DisplayName, DataFormat.Text, 10, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Name".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2, entity => entity.Name, DataFormat.Text, 40, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Document".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3, entity => (entity as Quotation)?.Document?.Name, DataFormat.Text, 30, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Content".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4, entity => (entity as Quotation)?.PlainText, DataFormat.BlockText, 60, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Codes".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5, entity => entity is Quotation quotation ? string.Join("\n".NlsNeutral(), quotation.IncomingCodes.Select(code => code.Name)) : null, DataFormat.BlockText, 30, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Comment".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6, entity => entity.Comment?.Medium == null ? string.Empty : MediaContentConverter.GetPlainText(entity.Comment.Medium, Session), DataFormat.BlockText, 60, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Density".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7, entity => (entity as Quotation)?.Density, DataFormat.Integer, 10, HorizontalOrientation.Right),
                new ExcelExportColumnDefinition("Groundedness".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition8, entity => (entity as Quotation)?.Grounding, DataFormat.Integer, 10, HorizontalOrientation.Right),
                new ExcelExportColumnDefinition("Author".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition, entity => entity.Creator?.Name, DataFormat.Text, 20, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Created".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2, entity => entity.CreationTimestamp, DataFormat.DateTime, 20, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Modifier".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3, entity => entity.HasModification ? entity.Author?.Name : null, DataFormat.Text, 20, HorizontalOrientation.Left),
                new ExcelExportColumnDefinition("Modified".NlsNeutral(), CommonUiStrings.QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4, entity => entity.HasModification ? entity.ModificationTimestamp : (object)null, DataFormat.DateTime, 20, HorizontalOrientation.Left),
            };
        }

        /// <summary>
        /// The information sheet: title, project, author, date, the global filters, and the code
        /// and document that the quotations belong to.
        /// </summary>
        private ExcelExportMetaData GetExcelExportMetaData()
        {
            var meta = new ExcelExportMetaData
            {
                ApplicationType = ApplicationType.ElsaTiaApp,
                Project = Session.Project,
                Title = string.IsNullOrEmpty(InfoTitle) ? ReportTitle : InfoTitle,
                Creator = Session.CurrentUser,
                CreationDate = DateTime.Now,
                FilterDescriptions = new Dictionary<string, List<string>>(),
            };

            var globalFilters = AdvancedFilter?.Criteria.Where(criterion => criterion.IsGlobal).Select(criterion => criterion.GetDescriptionText()).Distinct().ToList();
            if (globalFilters != null && globalFilters.Any())
            {
                meta.FilterDescriptions.Add("global".NlsNeutral(), globalFilters);
            }

            if (!string.IsNullOrEmpty(InfoTagName))
            {
                meta.FilterDescriptions[InfoTagNameHeader ?? RENVETIX.ElsaTia.I18N.UiStrings.Global__Code〳Colon〵] = new List<string> { InfoTagName };
            }

            if (!string.IsNullOrEmpty(InfoDocumentName))
            {
                meta.FilterDescriptions[InfoDocumentNameHeader ?? RENVETIX.ElsaTia.I18N.UiStrings.Global__Document〳Colon〵] = new List<string> { InfoDocumentName };
            }

            return meta;
        }
    }
}
