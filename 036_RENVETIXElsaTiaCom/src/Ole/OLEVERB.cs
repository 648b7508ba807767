using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// One verb that an OLE object offers (IEnumOLEVERB.Next): its number, menu text, menu flags and
  /// OLEVERBATTRIB attributes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class OLEVERB
  {
    public int lVerb;
    [MarshalAs(UnmanagedType.LPWStr)]
    public string lpszVerbName;
    [MarshalAs(UnmanagedType.U4)]
    public int fuFlags;
    [MarshalAs(UnmanagedType.U4)]
    public int grfAttribs;
  }
}
