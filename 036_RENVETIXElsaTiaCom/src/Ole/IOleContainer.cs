using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Com.Com;

namespace RENVETIX.ElsaTia.Com.Ole;

/// <summary>
///   Provides methods to enumerate the embedded objects in a compound document or to
///   lock a container open.
/// </summary>
/// <remarks>
///   IOleContainer  methods are used by an embedded object to enumerate the objects in
///   its container or to keep the container running.
/// </remarks>
[ComImport]
[Guid("0000011B-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleContainer : IParseDisplayName
{
  /// <summary>
  /// Redeclared with new so the inherited IParseDisplayName slot comes first in the vtable, ahead
  /// of this interface's own methods.
  /// </summary>
  [PreserveSig]
  new HRESULT ParseDisplayName(
    [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IBindCtx pbc,
    [In, MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName,
    [MarshalAs(UnmanagedType.U4)] out int pchEaten,
    [MarshalAs(UnmanagedType.Interface)] out IMoniker ppmkOut);

  [PreserveSig]
  HRESULT EnumObjects(
    [In, MarshalAs(UnmanagedType.U4)] OLECONTF grfFlags,
    out IEnumUnknown ppenum);

  /// <summary>
  /// fLock uses default bool marshaling, a 4-byte BOOL.
  /// </summary>
  [PreserveSig]
  HRESULT LockContainer(bool fLock);
}
