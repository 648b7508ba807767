using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a subscript block of text.
    /// </summary>
    public class Subscript : NormalContentInlineElement
    {
        /// <summary>
        /// Subscript text can hold further inline elements and text.
        /// </summary>
        internal Subscript(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Sub; }
        }
    }
}
