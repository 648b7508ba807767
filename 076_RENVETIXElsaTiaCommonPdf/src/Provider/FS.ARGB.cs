/*
 * Holds one color as four bytes: alpha, red, green, blue.
 */
namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

public struct FS_ARGB
{
    public byte A;
    public byte R;
    public byte G;
    public byte B;
}
