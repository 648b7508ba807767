using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// Name or status text requested from IOleCommandTarget.QueryStatus. cmdtextf says which text
  /// is wanted, cwBuf is the capacity of the caller's buffer rgwz in characters, and the target
  /// reports the characters written in cwActual.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class OLECMDTEXT
  {
    [MarshalAs(UnmanagedType.U4)]
    public OLECMDTEXTF cmdtextf;
    public int cwActual;
    public int cwBuf;
    public IntPtr rgwz;
  }
}
