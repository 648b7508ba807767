namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>
    /// Indicates, whether a library should be imported or created from scratch.
    /// </summary>
    [ValueObject]
    public enum LibraryCreationType
    {
        /// <summary>
        /// New (from scratch).
        /// </summary>
        New,

        /// <summary>
        /// Import (from the app with same file name extension).
        /// </summary>
        Import,
    }
}
