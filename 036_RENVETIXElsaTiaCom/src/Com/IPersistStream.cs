using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// Saves and loads an object to and from a stream. IPersist's GetClassID is declared again first,
/// because a ComImport interface must list every vtable slot in order.
/// </summary>
[ComImport]
[Guid("00000109-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IPersistStream : IPersist
{
  [PreserveSig]
  new HRESULT GetClassID(out Guid pClassID);

  /// <summary>
  /// S_OK when the object changed since it was last saved, S_FALSE otherwise.
  /// </summary>
  [PreserveSig]
  HRESULT IsDirty();

  [PreserveSig]
  HRESULT Load([In, MarshalAs(UnmanagedType.Interface)] IStream pstm);

  [PreserveSig]
  HRESULT Save([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In, MarshalAs(UnmanagedType.Bool)] bool fClearDirty);

  [PreserveSig]
  HRESULT GetSizeMax(out long pcbSize);
}
