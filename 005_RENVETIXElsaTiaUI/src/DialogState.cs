namespace RENVETIX.ElsaTia.UI
{
    /// <summary>
    /// These are the lifecycle stages of a dialog. Underlying values rise in declared order,
    /// starting at zero with Initial.
    /// </summary>
    public enum DialogState
    {
        /// <summary>
        /// The dialog is completely new and didn't show or wasn't opened yet
        /// </summary>
        Initial,
        /// <summary>
        /// The dialog is in the process of loading
        /// </summary>
        Loading,
        /// <summary>
        /// The dialog is in the process of opening
        /// </summary>
        Opening,
        /// <summary>
        /// The dialog is opened
        /// </summary>
        Opened,
        /// <summary>
        /// The dialog is in the process of closing
        /// </summary>
        Closing,
        /// <summary>
        /// The dialog is closed.
        /// </summary>
        Closed
    }
}
