using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// Frame information that a site hands to an in-place object (IOleInPlaceSite.GetWindowContext).
  /// cb must hold the size of the structure.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class OLEINPLACEFRAMEINFO
  {
    public uint cb;
    [MarshalAs(UnmanagedType.Bool)]
    public bool fMDIApp;
    public IntPtr hwndFrame;
    public IntPtr hAccel;
    public uint cAccelEntries;
  }
}
