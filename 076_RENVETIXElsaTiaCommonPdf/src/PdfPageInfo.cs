/*
 * Immutable page number, size and rotation; rotation defaults to Normal, and the : this() call
 * clears the struct before the auto-properties are assigned.
 */
using RENVETIX.ElsaTia.Common.Geometry;

namespace RENVETIX.ElsaTia.Common.Pdf;

public struct PdfPageInfo
{
    public int Number { get; }
    public Size Size { get; }
    public PdfPageRotation Rotation { get; }

    public PdfPageInfo(int pageNumber, Size size, 
                       PdfPageRotation rotation = PdfPageRotation.Normal) : this()
    {
        Number = pageNumber;
        Size = size;
        Rotation = rotation;
    }
}
