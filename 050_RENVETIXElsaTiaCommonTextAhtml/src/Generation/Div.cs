/*
 * A div block element that can hold other block elements, created only within this assembly under
 * a parent element.
 */
using AngleSharp;
using AngleSharp.Dom;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    public class Div : ContentBlockElement, IBlockElementContainer
    {
        internal Div(Element parent)
            : base(parent) { }

        public override string Name
        {
            get { return TagNames.Div; }
        }
    }
}
