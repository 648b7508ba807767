using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a table column.
    /// </summary>
    public class TableColumn : MiscElement
    {
        /// <summary>
        /// A column holds no content and can take a style or a class.
        /// </summary>
        internal TableColumn(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this table column.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Col; }
        }
    }
}
