using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an unordered list.
    /// </summary>
    public class UnorderedList : List
    {
        /// <summary>
        /// An unordered list, rendered as a ul element.
        /// </summary>
        internal UnorderedList(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Ul; }
        }
    }
}
