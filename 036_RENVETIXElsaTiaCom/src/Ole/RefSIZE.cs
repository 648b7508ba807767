using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// The Win32 SIZEL passed by pointer: a class, so the callee can fill a caller-allocated
  /// instance (cx then cy, both 32-bit).
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class RefSIZE
  {
    public int cx;
    public int cy;

    public RefSIZE()
    {
    }

    public RefSIZE(int cx, int cy)
    {
      this.cx = cx;
      this.cy = cy;
    }
  }
}
