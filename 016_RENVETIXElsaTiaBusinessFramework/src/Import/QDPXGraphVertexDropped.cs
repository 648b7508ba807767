using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{

    /// <summary>
    /// When a graph node is not relevant e.g. a quotation with out a file it will not be imported
    /// </summary>
    public class QDPXGraphVertexDropped : QDPXEntityRelatedImportWarning
    {
        /// <inheritdoc />
        public override UiString DefaultErrorText => UiStrings.QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning_QDPXEmptyGroupNotImportedWarning_QDPXMissingLinkMemberWarning_QDPXGraphVertexDropped__Node_was_not_imported〳Period〵.UiString();

        /// <summary>
        /// Constructor
        /// </summary>
        public QDPXGraphVertexDropped(QDPXVertex vertex) : base(vertex) 
        {
            // High severity because the node is left out of the imported graph.
            Severity = QDPXWarningSeverity.High;
        }

        /// <summary>
        /// Sets the title of the warning to the display name of the graph the vertex belongs to
        /// </summary>
        protected override void InitTitle()
        {
            // The title shows the graph rather than the vertex, so the user sees which network
            // lost a node; this assumes Entity is always a QDPXVertex, which the constructor
            // guarantees.
            Title = GetDisplayName((Entity as QDPXVertex).Graph);
        }
    }
    
}
