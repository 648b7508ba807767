using AngleSharp.Dom;
using RENVETIX.ElsaTia.Common.Text.Ahtml;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a table header.
    /// </summary>
    public class TableHeader : TableElement, ITableRowContainer
    {
        /// <summary>
        /// A header section of a table that holds rows, distinct from a header cell.
        /// </summary>
        internal TableHeader(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Thead; }
        }
    }
}
