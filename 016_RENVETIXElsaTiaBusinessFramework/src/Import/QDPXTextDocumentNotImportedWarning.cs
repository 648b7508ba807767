using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{
    /// <summary>
    /// When a plain text document is not importable the user will receive a message by this class
    /// </summary>
    public class QDPXTextDocumentNotImportedWarning : QDPXEntityRelatedImportWarning
    {
        /// <inheritdoc />
        public override UiString DefaultErrorText => UiStrings.QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning__Document_not_imported〳Period〵_The_plain_text_could_not_be.UiString();

        /// <summary>
        /// Constructor
        /// </summary>
        public QDPXTextDocumentNotImportedWarning(QDPXGenericTextSource source) : base(source) 
        {
            // High severity because a text document whose plain text cannot be read is dropped
            // entirely, together with its selections.
            Severity = QDPXWarningSeverity.High;
        }
    }
    
}
