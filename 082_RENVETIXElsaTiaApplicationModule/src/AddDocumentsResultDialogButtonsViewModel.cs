/*
 * Supplies the buttons for a dialog showing results of adding documents. Accept is wired to a
 * can-execute check and an execute handler. Export only raises an internal event for whoever owns
 * the dialog to handle.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class AddDocumentsResultDialogButtonsViewModel : ButtonsViewModelBase
    {     
        public AddDocumentsResultDialogButtonsViewModel()
        {           
            AcceptButtonCommand = new GenericCommand(ClickOnButton_CanExecute, AcceptButton_Execute);
            ExportButtonCommand = new GenericCommand(ExportButton_Execute);
        }

        public GenericCommand ExportButtonCommand { get; set; }

        internal event ExportButtonPressedDelegate ExportButtonPressed;
        internal delegate void ExportButtonPressedDelegate();

        private void ExportButton_Execute()
        {
            // The null-conditional call makes export a no-op when nothing has subscribed.
            ExportButtonPressed?.Invoke();
        }

    }
}
