/*
 * Holds four fixed format-name strings for drag-and-drop and clipboard data, each passed through
 * NlsNeutral once when the class is initialized.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    public static class DragDropFormats
    {
        public static readonly string ProjectSession = "ATLAS.ti.ProjectSession".NlsNeutral();
        public static readonly string DragDropData = "ATLAS.ti.DragDropData".NlsNeutral();
        public static readonly string ClipboardData = "ATLAS.ti.Clipboard".NlsNeutral();
        public static readonly string QuotationData = "ATLAS.ti.Quotation".NlsNeutral();
    }
}
