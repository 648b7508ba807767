using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a table column group.
    /// </summary>
    public class TableColumnGroup : TableElement
    {
        /// <summary>
        /// Groups column definitions; it is not a row container.
        /// </summary>
        internal TableColumnGroup(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this table column group.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Colgroup; }
        }
    }
}
