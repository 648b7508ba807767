/*
 * Declares the COM enumerator of VARIANT items, its HRESULT-returning methods kept in vtable
 * order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.Com.Com
{
  #region IEnumVariant

  [Guid("00020404-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport]
  public interface IEnumVariant
  {
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT Next([In] int celt, IntPtr rgvar, out int pceltFetched);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT Skip([In,MarshalAs(UnmanagedType.U4)] int celt);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT Reset();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT Clone(out IEnumVariant ppenum);
    
  }

  #endregion

}
