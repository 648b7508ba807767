using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a strong block of text.
    /// </summary>
    public class Strong : NormalContentInlineElement
    {
        /// <summary>
        /// Strong text can hold further inline elements and text.
        /// </summary>
        internal Strong(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this strong block.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Strong; }
        }
    }
}
