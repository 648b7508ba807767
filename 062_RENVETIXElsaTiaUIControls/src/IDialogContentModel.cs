/*
 * Contract for content hosted in a dialog: it reports preferred size and resizability and raises
 * events that toggle the accept and reject buttons, or accept, cancel or activate the dialog.
 */
using System;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public interface IDialogContentModel
    {
        void DialogLoaded();

        event EventHandler<bool> AcceptEnabled;
        event EventHandler<bool> RejectEnabled;
        event EventHandler DialogAccepted;
        event EventHandler DialogCanceled;
        event EventHandler NeedsActivation;

        void EnableDisableAcceptButton(bool enable);
        void EnableDisableRejectButton(bool enable);
        void EnableDisableButtons();
        void ButtonPresssed(MessageResult result);
        void ActivateDialog();

        double DialogWidth { get; }
        double DialogHeigth { get; }
        bool DialogCanResize { get; }
        /// <summary>
        /// Subscribes to the button model's ButtonClicked event; pair with DeRegisterCustomEvents
        /// to unsubscribe.
        /// </summary>
        void RegisterCustomEvents(IDialogButtonsClick buttonModel);
        void DeRegisterCustomEvents(IDialogButtonsClick buttonModel);
        void SetFocus();
    }
}
