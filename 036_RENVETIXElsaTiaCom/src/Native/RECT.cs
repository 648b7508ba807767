using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// The Win32 RECT: four 32-bit edges, left, top, right, bottom, in this order. Right and bottom
/// are exclusive, so the width is Right - Left.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct RECT
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;

    public RECT(int left, int top, int right, int bottom)
    {
        Left = left;
        Top = top;
        Right = right;
        Bottom = bottom;
    }

    /// <summary>
    /// Right - Left.
    /// </summary>
    public int Width => Right - Left;

    /// <summary>
    /// Bottom - Top.
    /// </summary>
    public int Height => Bottom - Top;

    public override string ToString() => $"{{{Left}, {Top}, {Right}, {Bottom}}}";
}
