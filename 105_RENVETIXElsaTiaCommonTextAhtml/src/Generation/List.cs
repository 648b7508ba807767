using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an abstract base class for lists.
    /// </summary>
    public abstract class List : ContentBlockElement
    {
        /// <summary>
        /// Base type for ordered and unordered lists.
        /// </summary>
        internal List(Element parent)
            : base(parent)
        {
        }

        public void TODO()
        {
        }
    }
}
