using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// IDispatchEx (dispex.h), the dynamic dispatch interface of script objects. Declared as a plain
/// IUnknown-based interface like <see cref="IDispatch"/>, whose members are declared again first
/// so that the vtable slots keep the order of the Windows SDK. Every method keeps its HRESULT.
/// </summary>
[ComImport]
[Guid("A6EF9860-C720-11D0-9337-00A0C90DCAA9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDispatchEx : IDispatch
{
  [PreserveSig]
  new HRESULT GetTypeInfoCount(out int pctinfo);

  [PreserveSig]
  new HRESULT GetTypeInfo([In, MarshalAs(UnmanagedType.U4)] int iTInfo, [In, MarshalAs(UnmanagedType.U4)] int lcid,
    [MarshalAs(UnmanagedType.Interface)] out ITypeInfo pinfo);

  [PreserveSig]
  new HRESULT GetIDsOfNames([In] ref Guid riid,
    [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 2)] string[] rgszNames,
    [In, MarshalAs(UnmanagedType.U4)] int cNames,
    [In, MarshalAs(UnmanagedType.U4)] int lcid,
    [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] rgDispId);

  [PreserveSig]
  new HRESULT Invoke(int dispIdMember, ref Guid riid, int lcid, DISPATCH flags, IntPtr pDispParams,
    IntPtr pVarResult, IntPtr pExcepInfo, IntPtr puArgErr);

  /// <summary>
  /// Maps a name to its dispatch id; grfdex holds the fdexName* flags (case sensitivity,
  /// creating the member).
  /// </summary>
  [PreserveSig]
  HRESULT GetDispID([In, MarshalAs(UnmanagedType.BStr)] string bstrName, int grfdex, out int pid);

  /// <summary>
  /// Invoke with a caller service provider. The DISPPARAMS, result VARIANT and EXCEPINFO are
  /// caller-owned native buffers (any of the last two may be zero).
  /// </summary>
  [PreserveSig]
  HRESULT InvokeEx(int id, int lcid, DISPATCH wFlags, IntPtr pdp, IntPtr pvarRes, IntPtr pei,
    [In, MarshalAs(UnmanagedType.Interface)] IServiceProvider pspCaller);

  [PreserveSig]
  HRESULT DeleteMemberByName([In, MarshalAs(UnmanagedType.BStr)] string bstrName, int grfdex);

  [PreserveSig]
  HRESULT DeleteMemberByDispID(int id);

  [PreserveSig]
  HRESULT GetMemberProperties(int id, int grfdexFetch, out int pgrfdex);

  [PreserveSig]
  HRESULT GetMemberName(int id, [MarshalAs(UnmanagedType.BStr)] out string pbstrName);

  [PreserveSig]
  HRESULT GetNextDispID(int grfdex, int id, out int pid);

  [PreserveSig]
  HRESULT GetNameSpaceParent([MarshalAs(UnmanagedType.IUnknown)] out object ppunk);
}
