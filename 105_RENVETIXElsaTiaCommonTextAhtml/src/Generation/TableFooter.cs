using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// A footer section of a table that holds rows.
    /// </summary>
    public class TableFooter : TableElement, ITableRowContainer
    {
        internal TableFooter(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Tfoot; }
        }
    }
}
