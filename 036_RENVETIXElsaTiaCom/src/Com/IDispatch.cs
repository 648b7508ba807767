using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// IDispatch declared as a plain IUnknown-based interface, so that managed classes can implement
/// it themselves and every method keeps its HRESULT. Vtable order of the Windows SDK (oaidl.idl).
/// </summary>
[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDispatch
{
  [PreserveSig]
  HRESULT GetTypeInfoCount(out int pctinfo);

  [PreserveSig]
  HRESULT GetTypeInfo([In, MarshalAs(UnmanagedType.U4)] int iTInfo, [In, MarshalAs(UnmanagedType.U4)] int lcid,
    [MarshalAs(UnmanagedType.Interface)] out ITypeInfo pinfo);

  [PreserveSig]
  HRESULT GetIDsOfNames([In] ref Guid riid,
    [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 2)] string[] rgszNames,
    [In, MarshalAs(UnmanagedType.U4)] int cNames,
    [In, MarshalAs(UnmanagedType.U4)] int lcid,
    [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] rgDispId);

  [PreserveSig]
  HRESULT Invoke(int dispIdMember, ref Guid riid, int lcid, DISPATCH flags, IntPtr pDispParams,
    IntPtr pVarResult, IntPtr pExcepInfo, IntPtr puArgErr);
}
