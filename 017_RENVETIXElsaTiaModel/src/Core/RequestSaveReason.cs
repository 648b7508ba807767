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
        AutoSave
    }

}
