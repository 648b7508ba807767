using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{

    /// <summary>
    /// Set with members that are not only codes or not codes at all will not be imported. Instead a network will be created using this set as starting nodes
    /// </summary>
    public class QDPXMixedSetSubstitutedByNetworkWarning : QDPXEntityRelatedImportWarning
    {
        /// <inheritdoc />
        public override UiString DefaultErrorText => UiStrings.QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning__Groups_with_members_of_different_types_not_imported〳Period〵_Added.UiString();

        /// <summary>
        /// Constructor
        /// </summary>
        public QDPXMixedSetSubstitutedByNetworkWarning(QDPXSet set, QDPXGraph graph) : base(set) 
        {
            // Medium severity because the set's members are kept as starting nodes of a network
            // instead of being lost.
            Severity = QDPXWarningSeverity.Medium;
        }
    }
    
}
