using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// The number of menu items in each of the six groups of a shared OLE menu
  /// (File, Edit, Container, Object, Window, Help), used by IOleInPlaceFrame.InsertMenus.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class OLEMENUGROUPWIDTHS
  {
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
    public int[] widths = new int[6];
  }
}
