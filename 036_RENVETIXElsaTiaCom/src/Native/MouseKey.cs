using System;

namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// The key and button flags (MK_xxx) in the wParam of a mouse message, Windows SDK values.
/// </summary>
[Flags]
public enum MouseKey
{
    MK_LBUTTON = 0x0001,
    MK_RBUTTON = 0x0002,
    MK_SHIFT = 0x0004,
    MK_CONTROL = 0x0008,
    MK_MBUTTON = 0x0010,
    MK_XBUTTON1 = 0x0020,
    MK_XBUTTON2 = 0x0040,
}
