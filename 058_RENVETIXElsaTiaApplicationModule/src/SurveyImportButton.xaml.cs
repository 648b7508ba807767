/*
 * Supplies the accept, cancel and help commands for the survey import dialog's button row. Accept
 * and cancel share the ClickOnButton_CanExecute check. Help asks the session for the
 * "SurveyImport" help topic and does nothing when the session is null.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport
{
    public class SurveyImportButtons : ButtonsViewModelBase
    {
        private readonly ProjectUiSession Session;
        public GenericCommand HelpButtonCommand { get; set; }

        public SurveyImportButtons(ProjectUiSession session)
        {
            Session = session;
            AcceptButtonCommand = new GenericCommand(ClickOnButton_CanExecute, AcceptButton_Execute);
            CancelButtonCommand = new GenericCommand(ClickOnButton_CanExecute, CancelButton_Execute);
            HelpButtonCommand = new GenericCommand(HelpButton_Execute);
        }

        private void HelpButton_Execute()
        {
            Session?.RequestHelp("SurveyImport".NlsNeutral());
        }
    }
}
