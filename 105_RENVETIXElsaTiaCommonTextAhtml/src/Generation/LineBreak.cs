using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a line break.
    /// </summary>
    public class LineBreak : InlineElement
    {
        /// <summary>
        /// A line break is inline and holds no content.
        /// </summary>
        internal LineBreak(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this line break.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Br; }
        }
    }
}
