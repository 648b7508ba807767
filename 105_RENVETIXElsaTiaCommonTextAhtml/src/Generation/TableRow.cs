using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a table row.
    /// </summary>
    public class TableRow : MiscContentElement
    {
        /// <summary>
        /// A row is not marked as a block or inline container.
        /// </summary>
        internal TableRow(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this table row.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Tr; }
        }
    }
}
