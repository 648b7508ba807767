/*
 * Document extension with a settable single selection range and a flag for selections spanning
 * several paragraphs.
 */
using DevExpress.XtraRichEdit.API.Native;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides
{
    internal interface ISmartDocument
    {
        DocumentRange SingleSelection { get; set; }
        bool SelectionSpansMultipleParagraphs { get; }
    }
}
