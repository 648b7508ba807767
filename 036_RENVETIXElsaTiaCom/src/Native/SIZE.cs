using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// The Win32 SIZE (also SIZEL): two 32-bit extents, cx then cy.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct SIZE
{
    public int cx;
    public int cy;

    public SIZE(int cx, int cy)
    {
        this.cx = cx;
        this.cy = cy;
    }

    public override string ToString() => $"{{{cx}, {cy}}}";
}
