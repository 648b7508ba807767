namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText
{
    /// <summary>
    /// Constants related to rich text document rendering.
    /// </summary>
    internal static class RichTextDocumentConstants
    {
        /// <summary>
        /// The default line height in points.  This is used when converting from a rich text unit to a
        /// document unit.  For example, when specifying a table height as 5.8 lines, and the current font is 10 points,
        /// the default line height will be used to draw the table with points height = 5.8 * DefaultLineHeightPoints
        /// </summary>
        public const float DefaultLineHeightPoints = 12;

        /// <summary>
        /// Scalar used when rasterizing the document image.  Scalar must be greater than 1.0.
        /// </summary>
        public const float Scale = 2;
    }
}
