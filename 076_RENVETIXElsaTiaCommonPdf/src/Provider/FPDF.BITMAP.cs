/*
 * A sequential-layout struct holding a bitmap's format, width, height, row stride and pixel buffer
 * pointer.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct FPDF_BITMAP
{
    public int Format;
    public int Width;
    public int Height;
    public int Stride;
    public nint Buffer;
}
