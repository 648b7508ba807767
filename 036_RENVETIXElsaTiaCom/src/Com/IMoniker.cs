using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// The project's own IMoniker declaration: every method keeps its HRESULT (PreserveSig), unlike
/// System.Runtime.InteropServices.ComTypes.IMoniker. The IPersist and IPersistStream slots come
/// first, in the vtable order of the Windows SDK (objidl.idl).
/// </summary>
[ComImport]
[Guid("0000000F-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMoniker : IPersistStream
{
  [PreserveSig]
  new HRESULT GetClassID(out Guid pClassID);

  [PreserveSig]
  new HRESULT IsDirty();

  [PreserveSig]
  new HRESULT Load([In, MarshalAs(UnmanagedType.Interface)] IStream pstm);

  [PreserveSig]
  new HRESULT Save([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In, MarshalAs(UnmanagedType.Bool)] bool fClearDirty);

  [PreserveSig]
  new HRESULT GetSizeMax(out long pcbSize);

  [PreserveSig]
  HRESULT BindToObject([In, MarshalAs(UnmanagedType.Interface)] IBindCtx pbc, [In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkToLeft,
    ref Guid riid, out IntPtr ppvResult);

  [PreserveSig]
  HRESULT BindToStorage([In, MarshalAs(UnmanagedType.Interface)] IBindCtx pbc, [In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkToLeft,
    ref Guid riid, out IntPtr ppvObj);

  [PreserveSig]
  HRESULT Reduce([In, MarshalAs(UnmanagedType.Interface)] IBindCtx pbc, [In, MarshalAs(UnmanagedType.U4)] MKREDUCE dwReduceHowFar,
    [MarshalAs(UnmanagedType.Interface)] ref IMoniker ppmkToLeft, [MarshalAs(UnmanagedType.Interface)] out IMoniker ppmkReduced);

  [PreserveSig]
  HRESULT ComposeWith([In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkRight, [In, MarshalAs(UnmanagedType.Bool)] bool fOnlyIfNotGeneric,
    [MarshalAs(UnmanagedType.Interface)] out IMoniker ppmkComposite);

  [PreserveSig]
  HRESULT Enum([In, MarshalAs(UnmanagedType.Bool)] bool fForward, [MarshalAs(UnmanagedType.Interface)] out IEnumMoniker ppenumMoniker);

  /// <summary>
  /// S_OK when both monikers are equal, S_FALSE otherwise.
  /// </summary>
  [PreserveSig]
  HRESULT IsEqual([In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkOtherMoniker);

  [PreserveSig]
  HRESULT Hash(out int pdwHash);

  [PreserveSig]
  HRESULT IsRunning([In, MarshalAs(UnmanagedType.Interface)] IBindCtx pbc, [In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkToLeft,
    [In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkNewlyRunning);

  [PreserveSig]
  HRESULT GetTimeOfLastChange([In, MarshalAs(UnmanagedType.Interface)] IBindCtx pbc, [In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkToLeft,
    out FILETIME pFileTime);

  [PreserveSig]
  HRESULT Inverse([MarshalAs(UnmanagedType.Interface)] out IMoniker ppmk);

  [PreserveSig]
  HRESULT CommonPrefixWith([In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkOther, [MarshalAs(UnmanagedType.Interface)] out IMoniker ppmkPrefix);

  [PreserveSig]
  HRESULT RelativePathTo([In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkOther, [MarshalAs(UnmanagedType.Interface)] out IMoniker ppmkRelPath);

  [PreserveSig]
  HRESULT GetDisplayName([In, MarshalAs(UnmanagedType.Interface)] IBindCtx pbc, [In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkToLeft,
    [MarshalAs(UnmanagedType.LPWStr)] out string ppszDisplayName);

  [PreserveSig]
  HRESULT ParseDisplayName([In, MarshalAs(UnmanagedType.Interface)] IBindCtx pbc, [In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkToLeft,
    [In, MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out int pchEaten, [MarshalAs(UnmanagedType.Interface)] out IMoniker ppmkOut);

  [PreserveSig]
  HRESULT IsSystemMoniker([MarshalAs(UnmanagedType.U4)] out MKSYS pdwMksys);
}
