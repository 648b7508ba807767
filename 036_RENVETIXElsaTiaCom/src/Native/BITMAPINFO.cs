using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// The Win32 BITMAPINFO: a header followed by the colour table. Its one entry (an RGBQUAD) is
/// unused for 16, 24 and 32 bits per pixel with BI_RGB.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct BITMAPINFO
{
    public BITMAPINFOHEADER Header;
    public int Colors;
}

/// <summary>
/// The Win32 BITMAPINFOHEADER. biSize must be set to the size of this struct; a negative biHeight
/// makes a top-down bitmap (row 0 first in memory).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct BITMAPINFOHEADER
{
    public int biSize;
    public int biWidth;
    public int biHeight;
    public short biPlanes;
    public short biBitCount;
    public int biCompression;
    public int biSizeImage;
    public int biXPelsPerMeter;
    public int biYPelsPerMeter;
    public int biClrUsed;
    public int biClrImportant;
}
