using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an image.
    /// </summary>
    public class Image : InlineElement
    {
        /// <summary>
        /// An image is an inline element with no text content of its own.
        /// </summary>
        internal Image(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this image.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Img; }
        }
    }
}
