using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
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

        private readonly Dictionary<string, Tag> CodesByName = new Dictionary<string, Tag>();

        private readonly Dictionary<TextRange, Quotation> QuotationsByRange = new Dictionary<TextRange, Quotation>();

        /// <summary>
        /// Records the code created (or found) for a survey code name; a later one of the same name
        /// replaces it.
        /// </summary>
        public void AddTag(string name, Tag tag)
        {
            CodesByName[name] = tag;
        }

        /// <summary>
        /// The code recorded for the name; null when none is.
        /// </summary>
        public Tag GetTag(string name)
        {
            return name != null && CodesByName.TryGetValue(name, out var tag) ? tag : null;
        }

        /// <summary>
        /// Records the quotation created for a text range of the case's document.
        /// </summary>
        public void AddQuotation(TextRange textRange, Quotation quotation)
        {
            QuotationsByRange[textRange] = quotation;
        }

        /// <summary>
        /// The quotation recorded for the text range; null when none is (its location was invalid).
        /// </summary>
        public Quotation GetQuotation(TextRange textRange)
        {
            return QuotationsByRange.TryGetValue(textRange, out var quotation) ? quotation : null;
        }
    }
}
