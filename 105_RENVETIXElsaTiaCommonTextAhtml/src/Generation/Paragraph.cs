using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a paragraph.
    /// </summary>
    public class Paragraph : NormalContentBlockElement
    {
        /// <summary>
        /// A paragraph holds inline content.
        /// </summary>
        internal Paragraph(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.P; }
        }
    }
}
