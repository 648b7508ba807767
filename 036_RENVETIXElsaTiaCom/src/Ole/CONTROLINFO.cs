using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// Keyboard mnemonics and behaviour of a control (IOleControl.GetControlInfo). The container
  /// sets cb to the size of the structure; the control fills the rest.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class CONTROLINFO
  {
    public int cb = Marshal.SizeOf(typeof(CONTROLINFO));
    public IntPtr hAccel;
    public short cAccel;
    public int dwFlags;
  }
}
