using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// The COM service provider (servprov.h), not System.IServiceProvider: returns the interface riid
/// of the service guidService.
/// </summary>
[ComImport]
[Guid("6D5140C1-7436-11CE-8034-00AA006009FA")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IServiceProvider
{
  [PreserveSig]
  HRESULT QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject);
}
