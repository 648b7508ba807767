using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Com.Com;

namespace RENVETIX.ElsaTia.Com.Ole;

/// <summary>
///   Provides the methods that embedded objects use to get information about their
///   client sites and their compound document, or to notify the client site of certain
///   events.
/// </summary>
/// <remarks>
///   IOleClientSite  methods are used by an embedded object to get information about its
///   client site in its container, or to notify the client site of certain events.
/// </remarks>
[ComImport]
[Guid("00000118-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleClientSite
{
  [PreserveSig]
  HRESULT SaveObject();

  /// <summary>
  /// Both enum arguments are marshaled as 4-byte unsigned values to fill the native DWORD
  /// parameters.
  /// </summary>
  [PreserveSig]
  HRESULT GetMoniker(
    [In, MarshalAs(UnmanagedType.U4)] OLEGETMONIKER dwAssign,
    [In, MarshalAs(UnmanagedType.U4)] OLEWHICHMK dwWhichMoniker,
    [MarshalAs(UnmanagedType.Interface)] out IMoniker moniker);

  [PreserveSig]
  HRESULT GetContainer(out IOleContainer container);

  [PreserveSig]
  HRESULT ShowObject();

  /// <summary>
  /// fShow travels as a 4-byte integer, nonzero meaning the window is shown.
  /// </summary>
  [PreserveSig]
  HRESULT OnShowWindow(int fShow);

  [PreserveSig]
  HRESULT RequestNewObjectLayout();
}
