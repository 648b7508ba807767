using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// Header of the target device description that drawing methods take (null means the screen).
  /// The offsets point into the variable-length data that follows the header, measured from the
  /// start of the structure; tdSize is the size of header and data together.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public class DVTARGETDEVICE
  {
    [MarshalAs(UnmanagedType.U4)]
    public int tdSize;
    [MarshalAs(UnmanagedType.U2)]
    public short tdDriverNameOffset;
    [MarshalAs(UnmanagedType.U2)]
    public short tdDeviceNameOffset;
    [MarshalAs(UnmanagedType.U2)]
    public short tdPortNameOffset;
    [MarshalAs(UnmanagedType.U2)]
    public short tdExtDevmodeOffset;
  }
}
