using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Model.CoreModel;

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

        /// <summary>
        /// The survey case this item imports as one document.
        /// </summary>
        public SurveyCase Case { get; set; }

        /// <summary>
        /// Set once the case needs no further step (for instance because a document of its name
        /// exists already); the following steps skip the item.
        /// </summary>
        public bool Processed { get; set; }

        /// <summary>
        /// The user recorded as author of the entities created for the case.
        /// </summary>
        public User Author { get; set; }

        public SurveyImportWorkItem()
        {
        }
    }
}
