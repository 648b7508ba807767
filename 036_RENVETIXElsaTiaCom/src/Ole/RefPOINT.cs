using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// The Win32 POINTL passed by pointer: a class, so the callee can read and write a
  /// caller-allocated instance (x then y, both 32-bit).
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class RefPOINT
  {
    public int x;
    public int y;

    public RefPOINT()
    {
    }

    public RefPOINT(int x, int y)
    {
      this.x = x;
      this.y = y;
    }
  }
}
