/*
 * An em inline element, created under a parent element and named with the em tag.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    using AngleSharp.Dom;

    public class Emphasis : NormalContentInlineElement
    {
        internal Emphasis(Element parent)
            : base(parent)
        {
        }

        public override string Name
        {
            get { return TagNames.Em; }
        }
    }
}
