/*
 * Quarter-turn page rotations as indices 0 to 3.
 */
namespace RENVETIX.ElsaTia.Common.Pdf;

public enum PdfPageRotation
{
    Normal = 0,
    Rot90,
    Rot180,
    Rot270
}
