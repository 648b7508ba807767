namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// Kind of working copy to open.
    /// </summary>
    public enum WorkCopyType
    {
        Default,
        Recover,
        OldVersion,

        /// <summary>
        /// A working copy made from a restored backup; its integrity is checked again on load.
        /// </summary>
        Restore,

        /// <summary>
        /// Name callers use for <see cref="Recover"/>.
        /// </summary>
        Recovery = Recover,
    }
}
