namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange
{
    /// <summary>
    /// Severity levels for export warnings, ordered from least to most severe.
    /// </summary>
    public enum QDPXWarningSeverity
    {
        Low,
        Medium,
        High,
    }
}
