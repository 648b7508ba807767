namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    /// <summary>
    /// How a manager column's values are formatted.
    /// </summary>
    public enum DataFormat
    {
        Text,
        /// <summary>
        /// The same format as Text.
        /// </summary>
        String = Text,
        BlockText,
        /// <summary>
        /// Multi-line text wrapped in its cell; the same format as BlockText.
        /// </summary>
        WrappedText = BlockText,
        Integer,
        /// <summary>
        /// Counts and other whole numbers; the same format as Integer.
        /// </summary>
        Numeric = Integer,
        Percent,
        DateTime
    }
}
