using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// The Win32 RECT as a class, so that OLE methods taking an optional LPRECT/LPCRECT can be given
  /// null, and the callee fills a caller-allocated instance for [Out] parameters.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class COMRECT
  {
    public int left;
    public int top;
    public int right;
    public int bottom;

    public COMRECT()
    {
    }

    public COMRECT(int left, int top, int right, int bottom)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }

    public override string ToString() => $"Left = {left} Top = {top} Right = {right} Bottom = {bottom}";
  }
}
