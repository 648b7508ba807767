using System;
using System.Runtime.InteropServices;
using System.Windows;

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

    /// <summary>
    /// The size as a point (cx, cy), e.g. to be transformed by a matrix.
    /// </summary>
    public Point ToPoint() => new Point(cx, cy);

    /// <summary>
    /// The size (x, y) of a point, each rounded to the nearest integer.
    /// </summary>
    public static RefSIZE FromPoint(Point point) => new RefSIZE((int)Math.Round(point.X), (int)Math.Round(point.Y));
  }
}
