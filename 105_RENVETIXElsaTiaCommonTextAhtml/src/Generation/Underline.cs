using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an underlined block of text.
    /// </summary>
    public class Underline : NormalContentInlineElement
    {
        /// <summary>
        /// Underlined text can hold further inline elements and text.
        /// </summary>
        internal Underline(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this underline block.
        /// </summary>
        public override string Name
        {
            get { return TagNames.U; }
        }
    }
}
