namespace RENVETIX.ElsaTia.UI.Controls
{
    /// <summary>
    /// Contains IDialogButtonsModel class ButtonClicked event declaration.
    /// Used by IMessageDialogContent interface ButtonClicked event handler delegate method.
    /// </summary>
    public interface IDialogButtonsClick
    {
        /// <summary>
        /// IDialogContentModel receives this through RegisterCustomEvents and
        /// DeRegisterCustomEvents.
        /// </summary>
        event System.EventHandler<MessageResult> ButtonClicked;
    }
}
