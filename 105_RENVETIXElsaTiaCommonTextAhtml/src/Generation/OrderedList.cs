using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an ordered list.
    /// </summary>
    public class OrderedList : List
    {
        /// <summary>
        /// An ordered list, rendered as an ol element.
        /// </summary>
        internal OrderedList(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Ol; }
        }
    }
}
