namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    /// <summary>
    /// How a manager column's values are formatted.
    /// </summary>
    public enum DataFormat
    {
        Text,
        BlockText,
        /// <summary>
        /// Multi-line text wrapped in its cell; the same format as BlockText.
        /// </summary>
        WrappedText = BlockText,
        Integer,
        Percent,
        DateTime
    }
}
