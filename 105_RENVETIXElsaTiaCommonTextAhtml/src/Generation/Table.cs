namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a table.
    /// </summary>
    public class Table : ContentBlockElement
    {
        /// <summary>
        /// A table is a block element whose rows live in header, body and footer sections.
        /// </summary>
        internal Table(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return AngleSharp.Dom.TagNames.Table; }
        }

        /// <summary>
        /// Has an empty body and does nothing.
        /// </summary>
        public void TODO()
        {
        }
    }
}
