using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// Enumerates IUnknown pointers (IOleContainer.EnumObjects), in the vtable order of the Windows
/// SDK.
/// </summary>
[ComImport]
[Guid("00000100-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IEnumUnknown
{
  [PreserveSig]
  HRESULT Next([In, MarshalAs(UnmanagedType.U4)] int celt,
    [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IUnknown, SizeParamIndex = 0)] object[] rgelt,
    [MarshalAs(UnmanagedType.U4)] out int pceltFetched);

  [PreserveSig]
  HRESULT Skip([In, MarshalAs(UnmanagedType.U4)] int celt);

  [PreserveSig]
  HRESULT Reset();

  [PreserveSig]
  HRESULT Clone([MarshalAs(UnmanagedType.Interface)] out IEnumUnknown ppenum);
}
