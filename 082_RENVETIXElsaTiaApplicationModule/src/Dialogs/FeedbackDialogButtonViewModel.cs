/*
 * Backs the two buttons of a feedback prompt: showing the feedback dialog and declining for now.
 * Each command can always execute and reports its choice through the inherited OnButtonClicked,
 * showing feedback as Button1 and "not now" as Button2.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    public class FeedbackDialogButtonViewModel : ButtonsViewModelBase
    {
        public IUiService Service
        {
            get;
        }
        public FeedbackDialogButtonViewModel()
        {
            // GenericCommand takes the can-execute delegate first and the execute delegate second
            // here.
            ShowFeedbackButtonCommand = new GenericCommand(ShowFeedbackButtonCommand_CanExecute, ShowFeedbackButtonCommand_Execute);
            NotNowButtonCommand = new GenericCommand(NotNowCommand_CanExecute, NotNowCommand_Execute);
        }

        public GenericCommand ShowFeedbackButtonCommand { get; set; }

        private void ShowFeedbackButtonCommand_Execute()
        {
            // The caller reads Button1 as the request to open the feedback dialog.
            OnButtonClicked(MessageResult.Button1);
        }

        private bool ShowFeedbackButtonCommand_CanExecute()
        {
            return true;
        }

        public GenericCommand NotNowButtonCommand { get; set; }

        private void NotNowCommand_Execute()
        {
            // Button2 tells the caller the user postponed feedback.
            OnButtonClicked(MessageResult.Button2);
        }

        private bool NotNowCommand_CanExecute()
        {
            return true;
        }
    }

}
