namespace RENVETIX.ElsaTia.UI.Controls
{
    /// <summary>
    /// Contains intfrace IDialogButtonsModel. Used to control visability and enables on AcceptBuntton and RejectButton. 
    /// </summary>
    public interface IDialogButtonsModel : IDialogButtonsClick
    {
        /// <summary>
        /// Raised when enabled property on AcceptButton changed.
        /// </summary>
        void Content_AcceptEnabled(object sender, bool e);

        /// <summary>
        /// Raised when enabled property on RejectButton changed.
        /// </summary>
        void Content_RejectEnabled(object sender, bool e);
       

        /// <summary>
        /// Initializes focus on buton after button content loaded.
        /// </summary>
        void SetFocus();
    }
}
