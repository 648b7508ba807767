using System;

namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// Packing and unpacking of the 16-bit words in message parameters.
/// </summary>
public static class NativeExtensions
{
    /// <summary>
    /// The low word of <paramref name="value"/> as a signed number (GET_X_LPARAM,
    /// GET_KEYSTATE_WPARAM).
    /// </summary>
    public static int SignedLOWORD(this IntPtr value) => unchecked((short)(long)value);

    /// <summary>
    /// The high word of the low 32 bits of <paramref name="value"/> as a signed number
    /// (GET_Y_LPARAM, GET_WHEEL_DELTA_WPARAM).
    /// </summary>
    public static int SignedHIWORD(this IntPtr value) => unchecked((short)((long)value >> 16));

    /// <summary>
    /// The point packed in a 32-bit value, x in the signed low word, y in the signed high word, as
    /// GetMessagePos returns it.
    /// </summary>
    public static POINT ToPOINT(this int value) => new POINT(unchecked((short)value), unchecked((short)(value >> 16)));

    /// <summary>
    /// Packs the point into a 32-bit value, x in the low word, y in the high word (MAKELPARAM), as
    /// the lParam of a mouse message carries it.
    /// </summary>
    public static int ToWORD(this POINT point) => (point.Y << 16) | (point.X & 0xFFFF);
}
