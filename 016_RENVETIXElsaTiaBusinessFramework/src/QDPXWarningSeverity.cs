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

        /// <summary>
        /// Names the import report uses for the levels above.
        /// </summary>
        Information = Low,
        Warning = Medium,
        Error = High,
    }
}
