using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Created only through the head, which writes the name or http-equiv attribute and the
    /// content.
    /// </summary>
    internal class Meta : HeaderElement
    {
        internal Meta(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Meta; }
        }
    }
}
