using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// The exception information that IDispatch.Invoke and IDispatchEx.InvokeEx fill in when they
/// return DISP_E_EXCEPTION (oaidl.h layout; the strings are BSTRs).
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct EXCEPINFO
{
  public short wCode;
  public short wReserved;
  [MarshalAs(UnmanagedType.BStr)] public string bstrSource;
  [MarshalAs(UnmanagedType.BStr)] public string bstrDescription;
  [MarshalAs(UnmanagedType.BStr)] public string bstrHelpFile;
  public int dwHelpContext;
  public IntPtr pvReserved;
  public IntPtr pfnDeferredFillIn;
  public int scode;
}
