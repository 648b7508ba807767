using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport
{

    // Summary:
    //     Work item for the survey import action
    public class SurveyImportWorkItem : SingleDocumentWorkItem
    {
        public SurveyImportOptions Options { get; set; }

        /// <summary>
        /// Null until a size has been measured.
        /// </summary>
        public SurveySize? MeasuredSize { get; set; }

        public SurveyImportWorkItem()
        {
        }
    }
}
