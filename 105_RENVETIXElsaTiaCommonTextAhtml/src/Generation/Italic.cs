using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an italic block of text.
    /// </summary>
    public class Italic : NormalContentInlineElement
    {
        /// <summary>
        /// Italic text can hold further inline elements and text.
        /// </summary>
        internal Italic(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this italic block.
        /// </summary>
        public override string Name
        {
            get { return TagNames.I; }
        }
    }
}
