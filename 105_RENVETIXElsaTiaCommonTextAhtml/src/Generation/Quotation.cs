using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a quotation.
    /// </summary>
    public class Quotation : NormalContentInlineElement
    {
        /// <summary>
        /// A quotation can hold inline content and text.
        /// </summary>
        internal Quotation(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this quotation.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Q; }
        }
    }
}
