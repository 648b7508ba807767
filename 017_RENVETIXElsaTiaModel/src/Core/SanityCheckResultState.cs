namespace RENVETIX.ElsaTia.Model.Core
{
    /// <summary>
    /// Invalid is 0 and Valid is 1, so these do not follow declaration order; Unknown is -1.
    /// </summary>
    public enum SanityCheckResultState
    {
        Unknown = -1,
        Valid = 1,
        Invalid = 0,

        /// <summary>
        /// A project that has not been checked yet.
        /// </summary>
        NotChecked = Unknown,
    }
}
