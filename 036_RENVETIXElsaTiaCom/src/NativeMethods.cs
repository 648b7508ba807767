using System;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.StructuredStorage;

namespace RENVETIX.ElsaTia.Com;

public static class NativeMethods
{
    [DllImport("oleaut32.dll")]
    public static extern HRESULT VariantClear(IntPtr pObject);

    [DllImport("oleaut32.dll")]
    public static extern int VariantInit(IntPtr pObject);

    /// <summary>
    /// The HRESULT comes back as a raw int: 0 (S_OK) means a compound file, 1 (S_FALSE) means not.
    /// </summary>
    [DllImport("ole32.dll")]
    public static extern int StgIsStorageFile([MarshalAs(UnmanagedType.LPWStr)] string name);

    /// <summary>
    /// objectOpened arrives untyped; cast it to the interface whose IID was passed in riid.
    /// </summary>
    [DllImport("ole32.dll")]
    public static extern HRESULT StgOpenStorageEx(
        [MarshalAs(UnmanagedType.LPWStr)] string name,
        STGM grfMode,
        STGFMT stgfmt,
        uint grfAttrs,
        ref STGOPTIONS storageOptions,
        IntPtr reserved2,
        [In] ref Guid riid,
        [Out,MarshalAs(UnmanagedType.IUnknown)] out object objectOpened);

    [DllImport("ole32.dll")]
    public static extern HRESULT CoGetClassObject(
        [In] ref Guid rclsid,
        [In] int dwClsContext,
        [In] IntPtr pServerInfo,
        [In] ref Guid riid,
        [Out] out IClassFactory ppv);
}
