using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.UI.Text
{
    /// <summary>
    /// The page that a flow document is laid out on for printing: A4 with margins of 2.5 cm.
    /// </summary>
    public static class FlowDocumentConstants
    {
        public static readonly Twip DefaultPageWidth = Twip.FromMillimeters(210);

        public static readonly Twip DefaultPageHeight = Twip.FromMillimeters(297);

        public static readonly Twip DefaultPageMarginLeft = Twip.FromMillimeters(25);

        public static readonly Twip DefaultPageMarginTop = Twip.FromMillimeters(25);

        public static readonly Twip DefaultPageMarginRight = Twip.FromMillimeters(25);

        public static readonly Twip DefaultPageMarginBottom = Twip.FromMillimeters(25);
    }
}
