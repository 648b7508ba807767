/*
 * Defines the high-severity import warning for a link without a member; the base constructor
 * titles it with the link's display name, and its text is a fixed localized string.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{

    /// <summary>
    /// When a Link is missing a member this warning will be created
    /// </summary>
    public class QDPXMissingLinkMemberWarning : QDPXEntityRelatedImportWarning
    {
        /// <inheritdoc />
        public override UiString DefaultErrorText => UiStrings.QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning_QDPXEmptyGroupNotImportedWarning_QDPXMissingLinkMemberWarning__Link_not_imported〳Colon〵_It_does_not_have_a_source.UiString();

        /// <summary>
        /// Constructor
        /// </summary>
        public QDPXMissingLinkMemberWarning(QDPXLink link) : base(link) 
        {
            // Set after the base constructor has already assigned Title; High matches the document
            // and empty-quotation warnings, above the medium group and set warnings.
            Severity = QDPXWarningSeverity.High;
        }
    }
    
}
