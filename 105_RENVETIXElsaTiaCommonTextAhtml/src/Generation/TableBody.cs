using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a table body.
    /// </summary>
    public class TableBody : TableElement, ITableRowContainer
    {
        /// <summary>
        /// A body section of a table that holds rows.
        /// </summary>
        internal TableBody(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Tbody; }
        }
    }
}
