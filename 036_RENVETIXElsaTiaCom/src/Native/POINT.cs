using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// The Win32 POINT: two 32-bit coordinates, x then y.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct POINT
{
    public int X;
    public int Y;

    public POINT(int x, int y)
    {
        X = x;
        Y = y;
    }

    public override string ToString() => $"{{{X}, {Y}}}";
}
