using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a preformated text block.
    /// </summary>
    public class PreformattedText : ContentBlockElement, ITextContainer
    {
        /// <summary>
        /// Text is accepted without inline children, as a text container only.
        /// </summary>
        internal PreformattedText(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Pre; }
        }

        /// <summary>
        /// Has an empty body and does nothing.
        /// </summary>
        public void TODO()
        {
        }
    }
}
