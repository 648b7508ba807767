/*
 * Rotation in degrees: each value equals its angle, unlike PdfPageRotation.
 */
namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

public enum PageRotate
{
    Normal = 0,
    Rotate90 = 90,
    Rotate180 = 180,
    Rotate270 = 270
}
