using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a link.
    /// </summary>
    public class Link : NormalContentInlineElement
    {
        /// <summary>
        /// A link can hold inline content and text.
        /// </summary>
        internal Link(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this link.
        /// </summary>
        public override string Name
        {
            get { return TagNames.A; }
        }
    }
}
