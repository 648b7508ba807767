using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a table header cell.
    /// </summary>
    public class TableHeaderCell : MiscContentElement, IBlockElementContainer, IInlineElementContainer
    {
        /// <summary>
        /// A header cell can hold both block and inline children.
        /// </summary>
        internal TableHeaderCell(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this table header cell.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Th; }
        }
    }
}
