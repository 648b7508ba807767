using AngleSharp.Dom;
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an abstract base class for all content blocks with normal content.
    /// </summary>
    public abstract class NormalContentBlockElement : ContentBlockElement, IInlineElementContainer
    {
        /// <summary>
        /// Base type for blocks, such as paragraphs and headings, whose content is inline.
        /// </summary>
        internal NormalContentBlockElement(Element parent)
            : base(parent)
        {
        }

    }
}
