using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a level 1 heading.
    /// </summary>
    public class Heading1 : NormalContentBlockElement
    {
        /// <summary>
        /// Only a parent element can create headings, since the constructor is internal.
        /// </summary>
        internal Heading1(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.H1; }
        }
    }
}
