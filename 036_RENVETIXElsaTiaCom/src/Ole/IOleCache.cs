/*
 * Declares the COM cache interface without PreserveSig, so failing HRESULTs surface as exceptions
 * and the int that Cache returns is the native connection out-parameter.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole;

[ComImport]
[Guid("0000011e-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleCache
{
  #region Methods

  int Cache(ref System.Runtime.InteropServices.ComTypes.FORMATETC pformatetc, int advf);

  /// <summary>
  /// Takes a connection value returned by Cache.
  /// </summary>
  void Uncache(int dwConnection);

  object EnumCache(nint ppenumSTATDATA);

  void InitCache(nint pDataObject);

  void SetData(
    ref System.Runtime.InteropServices.ComTypes.FORMATETC pformatetc,
    ref System.Runtime.InteropServices.ComTypes.STGMEDIUM pmedium,
    bool fRelease);

  #endregion
}
