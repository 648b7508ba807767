/*
 * Pairs a document-model Element with settable padding and spacing for each side, each held as its
 * own Twip value so the four edges can differ.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    interface IBoxElement
    {
        Element Element { get; }
        Twip PaddingLeft { get; set; }
        Twip PaddingTop { get; set; }
        Twip PaddingRight { get; set; }
        Twip PaddingBottom { get; set; }
        Twip SpacingLeft { get; set; }
        Twip SpacingTop { get; set; }
        Twip SpacingRight { get; set; }
        Twip SpacingBottom { get; set; }
    }
}
