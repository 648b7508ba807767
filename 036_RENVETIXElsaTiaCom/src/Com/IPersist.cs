using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// Base of the persistence interfaces: reports the CLSID of the object's class.
/// </summary>
[ComImport]
[Guid("0000010C-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IPersist
{
  [PreserveSig]
  HRESULT GetClassID(out Guid pClassID);
}
