using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Created only by the head, which allows one title at most.
    /// </summary>
    internal class Title : HeaderElement, ITextContainer
    {
        internal Title(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Title; }
        }
    }
}
