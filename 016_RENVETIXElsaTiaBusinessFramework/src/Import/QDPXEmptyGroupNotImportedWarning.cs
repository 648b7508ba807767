using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{
    /// <summary>
    /// When a group contains no members after contains create links it will not be imported. The user gets a warning
    /// </summary>
    public class QDPXEmptyGroupNotImportedWarning: QDPXEntityRelatedImportWarning
    {
        /// <inheritdoc />
        public override UiString DefaultErrorText => UiStrings.QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning_QDPXEmptyGroupNotImportedWarning__Empty_group_not_imported〳Period〵.UiString();

        /// <summary>
        /// Constructor
        /// </summary>
        public QDPXEmptyGroupNotImportedWarning(QDPXSet set) : base(set) 
        {
            // Medium severity because only the empty group itself is missing, and no coded content
            // is lost.
            Severity = QDPXWarningSeverity.Medium;
        }
    }
    
}
