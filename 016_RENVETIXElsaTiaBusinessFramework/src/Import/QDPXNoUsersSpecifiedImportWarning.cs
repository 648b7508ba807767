using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{
    /// <summary>
    /// Is created when the file doest not specify any user and therefore all user information are lost.
    /// </summary>
    public class QDPXNoUsersSpecifiedImportWarning : QDPXImportWarning
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public QDPXNoUsersSpecifiedImportWarning()
        {
            // Low severity because only the user information is lost, while the project content
            // itself is still imported.
            Severity = QDPXWarningSeverity.Low;
            // The title is fixed per warning type rather than derived from an entity, since there
            // is no entity to name here.
            Title = (string)UiStrings.QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning__No_User_Information_Found.UiString();
        }

        /// <inheritdoc />
        public override UiString DefaultErrorText => UiStrings.QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning__Project_does_not_contain_user_information〳Period〵_All_user_info.UiString();
    }
}
