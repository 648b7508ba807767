namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal
{
    using RENVETIX.ElsaTia.Common.Text.DocumentModel;
    using RENVETIX.ElsaTia.Common.Text.Generation;

    /// <summary>
    /// Represents a table cell's part, wrapping a paragraph's chunk.
    /// </summary>
    internal struct TableCellPart
    {
        /// <summary>
        /// Gets the paragraph containing this cell text part.
        /// </summary>
        public IParagraph Paragraph;

        /// <summary>
        /// Gets the character style to apply to the <see cref="Text"/> of this part.
        /// </summary>
        public CharacterStyle CharacterStyle;

        /// <summary>
        /// Gets a value indicating whether this content part is right to left.
        /// </summary>
        public bool IsRightToLeft;

        /// <summary>
        /// Gets the text for this part of a table cell.  Text is a combination of paragraph text and zero or more styled links.
        /// </summary>
        public string Text;
    }
}
