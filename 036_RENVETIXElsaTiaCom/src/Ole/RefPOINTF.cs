using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// The OLE POINTF passed by pointer (x then y, both 32-bit floats), used by
  /// IOleControlSite.TransformCoords for container coordinates.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class RefPOINTF
  {
    public float x;
    public float y;
  }
}
