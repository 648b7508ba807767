namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an abstract base class for all non-top-level header elements.
    /// </summary>
    public abstract class HeaderElement : Element
    {
        /// <summary>
        /// Base type for the elements that live inside a head, such as title, meta and style.
        /// </summary>
        internal HeaderElement(Element parent)
            : base(parent)
        {
        }
    }
}
