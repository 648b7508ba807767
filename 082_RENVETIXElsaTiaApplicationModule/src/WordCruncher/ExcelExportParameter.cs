/*
 * Carries the options for an Excel word list export: which sections and totals to write, metadata,
 * scope classification, target file name and a report name that is normalised when assigned.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public class ExcelExportParameter
    {
        private string _ReportName;

        public bool ExportDetails { get; set; }
        public bool ExportAbsoluteCounts { get; set; }
        public bool ExportRelativeCounts { get; set; }
        public bool ExportRowTotals { get; set; }
        public bool ExportColumnTotals { get; set; }
        public bool ExportWordLength { get; set; }
        public ExcelExportMetaData MetaData { get; set; }
        public ScopeClassification Classification { get; set; }
        public string ExcelFileName { get; set; }
        public string ReportName
        {
            get => _ReportName;
            // Assigning stores WindowsFileNamingRule.ConformingName for the value rather than the
            // value itself, so reading the property back may return a different string from the
            // one that was set.
            set => CreateVaildFilename(value);
        }

        /// <summary>
        /// Every section starts on except relative counts, and the scope starts at None; MetaData,
        /// ExcelFileName and ReportName stay null.
        /// </summary>
        public ExcelExportParameter()
        {
            ExportAbsoluteCounts = true;
            ExportRelativeCounts = false;
            ExportColumnTotals = true;
            ExportRowTotals = true;
            ExportWordLength = true;
            ExportDetails = true;
            Classification =ScopeClassification.None;
        }

        private void CreateVaildFilename(string reportName)
        {
            WindowsFileNamingRule rule =new WindowsFileNamingRule{ Name = reportName};
            _ReportName = rule.ConformingName;
        }
    }
}
