/*
 * Backs the two buttons of a prompt that asks whether to abandon feedback being written. Each
 * command can always execute and reports through the inherited OnButtonClicked: confirming
 * cancellation maps to Button1, continuing to write maps to Button2.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    public class FeedbackVetoDialogButtonViewModel : ButtonsViewModelBase
    {
        public IUiService Service
        {
            get;
        }
        public FeedbackVetoDialogButtonViewModel()
        {
            // As in the feedback prompt, the can-execute delegate comes before the execute
            // delegate.
            YesCancelButtonCommand = new GenericCommand(YesCancelButtonCommand_CanExecute, YesCancelButtonCommand_Execute);
            ContinueWritingButtonCancelCommand = new GenericCommand(ContinueWritingCommand_CanExecute, ContinueWritingCommand_Execute);

        }

        public GenericCommand YesCancelButtonCommand { get; set; }

        private void YesCancelButtonCommand_Execute()
        {
            // Button1 signals that the user confirmed cancelling the feedback.
            OnButtonClicked(MessageResult.Button1);
        }

        private bool YesCancelButtonCommand_CanExecute()
        {

            return true;
        }

        public GenericCommand ContinueWritingButtonCancelCommand { get; set; }

        private void ContinueWritingCommand_Execute()
        {
            // Button2 signals that the user chose to keep writing.
            OnButtonClicked(MessageResult.Button2);
        }

        private bool ContinueWritingCommand_CanExecute()
        {
            return true;
        }
    }
}
