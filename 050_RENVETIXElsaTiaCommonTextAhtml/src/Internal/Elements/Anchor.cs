/*
 * Turns an HTML anchor into a hyperlink in the document being built. A non-empty href opens the
 * link before the inline content is entered, and the link is closed after that content is exited,
 * so it wraps the anchor's text.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    internal sealed class Anchor : NormalInlineElement
    {
        #region Protected Methods
        protected override void EnterOverride()
        {
            string href = Node.Element.GetAttribute(AttributeNames.Href);
            if (!string.IsNullOrEmpty(href))
            {
                Converter.DocumentBuilder.StartHyperlink(href);
            }
            base.EnterOverride();
        }

        protected override void ExitOverride()
        {
            base.ExitOverride();

            // The href is read again here, so the End call matches the Start call only while the
            // attribute stays the same between enter and exit.
            if (!string.IsNullOrEmpty(Node.Element.GetAttribute(AttributeNames.Href)))
            {
                Converter.DocumentBuilder.EndHyperlink();
            }
        }
        #endregion
    }
}
