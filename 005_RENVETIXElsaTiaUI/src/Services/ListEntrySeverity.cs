namespace RENVETIX.ElsaTia.UI.Services
{
    /// <summary>
    /// How serious an entry of a list report is.
    /// </summary>
    public enum ListEntrySeverity
    {
        Empty,
        Info,
        Warn,
        Error,
        Information = Info
    }
}
