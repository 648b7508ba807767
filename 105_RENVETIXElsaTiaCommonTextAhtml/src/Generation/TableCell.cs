using AngleSharp.Dom;
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a table cell.
    /// </summary>
    public class TableCell : MiscContentElement, IBlockElementContainer, IInlineElementContainer
    {
        /// <summary>
        /// A data cell can hold both block and inline children.
        /// </summary>
        internal TableCell(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this table cell.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Td; }
        }
    }
}
