using AngleSharp.Dom;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a span.
    /// </summary>
    public class Span : NormalContentInlineElement
    {
        /// <summary>
        /// A span holds inline content and is usually styled or given a class.
        /// </summary>
        internal Span(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Span; }
        }
    }
}
