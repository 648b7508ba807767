using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a superscript block of text.
    /// </summary>
    public class Superscript : NormalContentInlineElement
    {
        /// <summary>
        /// Superscript text can hold further inline elements and text.
        /// </summary>
        internal Superscript(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Sup; }
        }
    }
}
