using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{
    /// <summary>
    /// Warning that will be created when a source that is neither text nor multimedia will not be imported.
    /// </summary>
    public class QDPXDocumentNotImportedWarning  : QDPXEntityRelatedImportWarning
    {
        /// <inheritdoc />
        public override UiString DefaultErrorText => UiStrings.QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning__Document_not_imported〳Period〵.UiString();

        /// <summary>
        /// Constructor
        /// </summary>
        public QDPXDocumentNotImportedWarning(QDPXSource source) : base(source)
        {
            // High severity because the whole document and all of its coding are left out of the
            // imported project.
            Severity = QDPXWarningSeverity.High;
        }
    }
    
}
