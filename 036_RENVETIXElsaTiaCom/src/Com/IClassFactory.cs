using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// Creates objects of one COM class (CoGetClassObject), in the vtable order of the Windows SDK.
/// </summary>
[ComImport]
[Guid("00000001-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IClassFactory
{
  /// <summary>
  /// Creates an uninitialised object and returns the interface riid in ppvObject. pUnkOuter is
  /// the controlling IUnknown when the object is aggregated, otherwise zero.
  /// </summary>
  [PreserveSig]
  HRESULT CreateInstance([In] IntPtr pUnkOuter, [In, MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppvObject);

  /// <summary>
  /// Keeps the server loaded (true) or releases that lock again (false).
  /// </summary>
  [PreserveSig]
  HRESULT LockServer([In, MarshalAs(UnmanagedType.Bool)] bool fLock);
}
