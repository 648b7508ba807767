namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// HOW TO HANDLE PARAGRAPHS WHICH ARE SHORTER THAN X
    /// </summary>
    public enum ParagraphProcessingType
    {
        /// <summary>
        /// keep everything as normal
        /// </summary>
        None,
        /// <summary>
        /// keep everything as normal (the same as <see cref="None"/>)
        /// </summary>
        NoProcessing = None,
        /// <summary>
        /// If too short, merge with next one
        /// </summary>
        Merge,
        /// <summary>
        /// Drop from further processing
        /// </summary>
        Drop
    }
}
