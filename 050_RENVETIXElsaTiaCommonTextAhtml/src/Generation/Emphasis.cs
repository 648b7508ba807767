/*
 * An inline em element, created only within this assembly under a parent element; Name returns the
 * em tag.
 */
using AngleSharp;
using AngleSharp.Dom;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    public class Emphasis : NormalContentInlineElement
    {
        internal Emphasis(Element parent)
            : base(parent) { }

        public override string Name
        {
            get { return TagNames.Em; }
        }
    }
}
