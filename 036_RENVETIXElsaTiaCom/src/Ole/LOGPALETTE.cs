using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// Header of a logical palette (GDI LOGPALETTE): version 0x300 and the number of PALETTEENTRY
  /// values that follow it.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class LOGPALETTE
  {
    public ushort palVersion;
    public ushort palNumEntries;
  }
}
