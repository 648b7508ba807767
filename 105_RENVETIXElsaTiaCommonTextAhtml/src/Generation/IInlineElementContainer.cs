namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Marks an element that may hold inline elements (text formatting, links, images, line breaks); the inline Add* extensions require it.
    /// </summary>
    public interface IInlineElementContainer
    {
    }
}
