using System;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.StructuredStorage;

namespace RENVETIX.ElsaTia.Com;

public static class NativeMethods
{
    /// <summary>
    /// IID of IUnknown, {00000000-0000-0000-C000-000000000046}.
    /// </summary>
    public static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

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

    /// <summary>
    /// CoGetClassObject with the context given as <see cref="CLSCTX"/> flags.
    /// </summary>
    [DllImport("ole32.dll", EntryPoint = "CoGetClassObject")]
    public static extern HRESULT CoGetClassObject(
        [In] ref Guid rclsid,
        [In] CLSCTX dwClsContext,
        [In] IntPtr pServerInfo,
        [In] ref Guid riid,
        [Out] out IClassFactory ppv);

    /// <summary>
    /// CoGetClassObject with the context given as raw CLSCTX bits.
    /// </summary>
    [DllImport("ole32.dll", EntryPoint = "CoGetClassObject")]
    public static extern HRESULT CoGetClassObject(
        [In] ref Guid rclsid,
        [In] uint dwClsContext,
        [In] IntPtr pServerInfo,
        [In] ref Guid riid,
        [Out] out IClassFactory ppv);

    /// <summary>
    /// Creates a bind context (reserved must be 0), e.g. for IPersistMoniker.Load.
    /// </summary>
    [DllImport("ole32.dll")]
    public static extern HRESULT CreateBindCtx(int reserved, out System.Runtime.InteropServices.ComTypes.IBindCtx ppbc);

    /// <summary>
    /// Element type (VT_xxx) of a SAFEARRAY.
    /// </summary>
    [DllImport("oleaut32.dll")]
    public static extern HRESULT SafeArrayGetVartype(IntPtr psa, out VarEnum pvt);

    [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
    private static extern HRESULT SHCreateStreamOnFileEx(
        string pszFile,
        STGM grfMode,
        int dwAttributes,
        [MarshalAs(UnmanagedType.Bool)] bool fCreate,
        System.Runtime.InteropServices.ComTypes.IStream pstmTemplate,
        out System.Runtime.InteropServices.ComTypes.IStream ppstm);

    /// <summary>
    /// Opens (or, with <paramref name="create"/>, creates) the file as an IStream in the access
    /// mode <paramref name="mode"/>; <paramref name="attributes"/> are the FILE_ATTRIBUTE_xxx
    /// bits of a new file. A failure is thrown as an exception.
    /// </summary>
    public static System.Runtime.InteropServices.ComTypes.IStream OpenIStream(string fileName, STGM mode, bool create, int attributes)
    {
        SHCreateStreamOnFileEx(fileName, mode, attributes, create, null, out var stream).ThrowIfFailed();
        return stream;
    }
}
