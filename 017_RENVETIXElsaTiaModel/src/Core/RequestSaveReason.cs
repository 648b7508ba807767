namespace RENVETIX.ElsaTia.Model.Core
{
    /// <summary>
    /// Why a save was requested.
    /// </summary>
    public enum RequestSaveReason
    {
        Close,
        Save,
        Export,
        AutoSave,
        /// <summary>
        /// A save requested while the application shuts down.
        /// </summary>
        Shutdown,

        /// <summary>
        /// Names callers use for the reasons above: the item-close paths ask with ItemClosing,
        /// Closing, User or Order; an explicit save is UserInitiated; a silent project save is
        /// an auto-save.
        /// </summary>
        ItemClosing = Close, Closing = Close, User = Close, Order = Close,
        UserInitiated = Save,
        ProjectSaveSilent = AutoSave,
    }

}
