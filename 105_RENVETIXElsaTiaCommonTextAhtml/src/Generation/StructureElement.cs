using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an abstract base class for all elements with pure structure.
    /// </summary>
    public abstract class StructureElement : Element
    {
        /// <summary>
        /// The three constructors differ in whether they wrap an existing document element or are
        /// rooted on the generator.
        /// </summary>
        internal StructureElement(Element parent)
            : base(parent)
        {
        }

        internal StructureElement(Element parent, IElement documentElement)
            : base(parent, documentElement)
        {
        }

        /// <summary>
        /// Used by the root, which has no parent element.
        /// </summary>
        internal StructureElement(HtmlGenerator generator, IElement documentElement)
            : base(generator, documentElement)
        {
        }
    }
}
