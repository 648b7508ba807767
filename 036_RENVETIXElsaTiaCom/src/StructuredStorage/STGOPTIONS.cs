using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.StructuredStorage
{
  /// <summary>
  /// Options for StgOpenStorageEx / StgCreateStorageEx: structure version (1 or 2), reserved
  /// word, sector size of a compound file and, for version 2, a template file.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
  public struct STGOPTIONS
  {
    public ushort usVersion;
    public ushort reserved;
    public uint ulSectorSize;
    [MarshalAs(UnmanagedType.LPWStr)]
    public string pwcsTemplateFile;
  }
}
