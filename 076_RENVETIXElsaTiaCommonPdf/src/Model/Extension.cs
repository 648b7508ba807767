/*
 * Converts the PDF library's page rotation into the page model's rotation segment.
 */
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;

namespace RENVETIX.ElsaTia.Common.Pdf.Model;

internal static class Extension
{
    internal static PdfModelPage.RotationSegment ToRotationSegment(this PdfPageRotation orientation)
    {
        // Any unrecognized rotation value maps to Deg0.
        return orientation switch
        {
            PdfPageRotation.Normal => PdfModelPage.RotationSegment.Deg0,
            PdfPageRotation.Rot90 => PdfModelPage.RotationSegment.Deg90,
            PdfPageRotation.Rot180 => PdfModelPage.RotationSegment.Deg180,
            PdfPageRotation.Rot270 => PdfModelPage.RotationSegment.Deg270,
            _ => PdfModelPage.RotationSegment.Deg0
        };
    }
}
