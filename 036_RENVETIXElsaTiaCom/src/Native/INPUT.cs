using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// The Win32 INPUT for SendInput, with its mouse member. The mouse input is the largest member
/// of the native union, so this layout has the native size on 32- and 64-bit processes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct INPUT
{
    public InputType Type;
    public MOUSEINPUT MouseInput;

    /// <summary>
    /// Which member of the union the input uses (INPUT_xxx), Windows SDK values.
    /// </summary>
    public enum InputType
    {
        INPUT_MOUSE = 0,
    }

    /// <summary>
    /// The Win32 MOUSEINPUT.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MOUSEINPUT
    {
        public int X;
        public int Y;
        public int MouseData;
        public MouseEventFlags Flags;
        public int Time;
        public IntPtr ExtraInfo;

        /// <summary>
        /// Mouse event flags (MOUSEEVENTF_xxx), Windows SDK values.
        /// </summary>
        [Flags]
        public enum MouseEventFlags
        {
            Move = 0x0001,
            LeftDown = 0x0002,
            LeftUp = 0x0004,
            VirtualDesk = 0x4000,
            Absolute = 0x8000,
        }

        /// <summary>
        /// Sets X and Y to the screen point (<paramref name="x"/>, <paramref name="y"/>), in
        /// pixels, as the normalized absolute coordinates (0 to 65535) over the virtual screen
        /// that SendInput expects, and adds <see cref="MouseEventFlags.Absolute"/> and
        /// <see cref="MouseEventFlags.VirtualDesk"/> to the flags. The coordinates are used only
        /// while the flags include <see cref="MouseEventFlags.Move"/>.
        /// </summary>
        public void SetAbsoluteCoordinates(int x, int y)
        {
            X = Normalize(x - NativeApi.GetSystemMetrics(SystemMetricsIndex.SM_XVIRTUALSCREEN), NativeApi.GetSystemMetrics(SystemMetricsIndex.SM_CXVIRTUALSCREEN));
            Y = Normalize(y - NativeApi.GetSystemMetrics(SystemMetricsIndex.SM_YVIRTUALSCREEN), NativeApi.GetSystemMetrics(SystemMetricsIndex.SM_CYVIRTUALSCREEN));
            Flags |= MouseEventFlags.Absolute | MouseEventFlags.VirtualDesk;
        }

        /// <summary>
        /// The smallest normalized coordinate that the system maps back onto the pixel
        /// (pixel = normalized * extent / 65536).
        /// </summary>
        private static int Normalize(int pixel, int extent)
        {
            if (extent <= 0) return 0;
            return (int)((pixel * 65536L + extent - 1) / extent);
        }
    }
}
