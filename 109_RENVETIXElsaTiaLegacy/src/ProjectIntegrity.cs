// ReSharper disable InconsistentNaming
namespace RENVETIX.ElsaTia.Legacy
{
    public enum ProjectIntegrity
    {
        Ok,
        /// <summary>
        /// Chosen when a project file shows no version information and is rejected as invalid.
        /// </summary>
        InvalidFormat_NoVersionDetected
    }
}
// ReSharper restore InconsistentNaming
