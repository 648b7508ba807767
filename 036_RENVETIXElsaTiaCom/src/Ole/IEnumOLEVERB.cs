/*
 * Declares the COM enumerator over OLEVERB entries. PreserveSig makes every method return its
 * HRESULT directly, so callers check results instead of catching exceptions.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole;

[ComImport]
[Guid("00000104-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IEnumOLEVERB
{
  /// <summary>
  /// Next reports through pceltFetched how many verbs it wrote.
  /// </summary>
  [PreserveSig]
  HRESULT Next([In, MarshalAs(UnmanagedType.U4)] int celt, [Out, MarshalAs(UnmanagedType.LPStruct)] OLEVERB rgelt,
    [MarshalAs(UnmanagedType.U4)] out int pceltFetched);

  [PreserveSig]
  HRESULT Skip([In, MarshalAs(UnmanagedType.U4)] int celt);
  [PreserveSig]
  HRESULT Reset();
  [PreserveSig]
  HRESULT Clone([MarshalAs(UnmanagedType.Interface)] out IEnumOLEVERB ppenum);
}
