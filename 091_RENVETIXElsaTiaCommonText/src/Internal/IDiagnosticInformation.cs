namespace RENVETIX.ElsaTia.Common.Text.Internal
{
    /// <summary>
    /// Interface for debug help
    /// </summary>
    public interface IDiagnosticInformation
    {
        /// <summary>
        /// Returns text describing internal state for debugging.
        /// </summary>
        string GetDiagnosticInformation();
    }
}
