namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// Packed integrity-check info (see <c>ProjectSession.LastCheckInfoSetting</c>) stored for a
    /// working copy so that the next load decides whether to check the project again.
    /// </summary>
    public enum WorkingCopyCheckInfo
    {
        /// <summary>
        /// No check recorded (outcome NeverRun): a restored working copy is checked on its next
        /// load.
        /// </summary>
        Restore = 0,
    }
}
