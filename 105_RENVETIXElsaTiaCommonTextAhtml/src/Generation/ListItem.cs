using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a list item.
    /// </summary>
    public class ListItem : MiscContentElement, IBlockElementContainer, IInlineElementContainer
    {
        /// <summary>
        /// A list item can hold both block and inline children.
        /// </summary>
        internal ListItem(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this list item.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Li; }
        }
    }
}
