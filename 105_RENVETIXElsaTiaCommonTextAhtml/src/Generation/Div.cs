/*
 * A div block element, created under a parent element and named with the div tag, accepting nested
 * block content.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    using AngleSharp.Dom;

    public class Div : ContentBlockElement, IBlockElementContainer, IElementContainer
    {
        internal Div(Element parent)
           : base(parent)
        {
        }

        public override string Name
        {
            get { return TagNames.Div; }
        }
    }
}
