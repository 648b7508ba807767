/*
 * A float rectangle given by its four edges, in sequential layout for native interop.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct FS_RECTF
{
    public float Left;

    public float Top;

    public float Right;

    public float Bottom;
}
