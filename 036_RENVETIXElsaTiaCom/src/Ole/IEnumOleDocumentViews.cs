using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole;

/// <summary>
/// Enumerates the views of a document object (IOleDocument.EnumViews). Standard enumerator, in
/// the vtable order of the Windows SDK (docobj.idl).
/// </summary>
[ComImport]
[Guid("B722BCC8-4E68-101B-A2BC-00AA00404770")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IEnumOleDocumentViews
{
  [PreserveSig]
  HRESULT Next(
    [In, MarshalAs(UnmanagedType.U4)] int cViews,
    [Out, MarshalAs(UnmanagedType.Interface)] out IOleDocumentView rgpView,
    [MarshalAs(UnmanagedType.U4)] out int pcFetched);

  [PreserveSig]
  HRESULT Skip([In, MarshalAs(UnmanagedType.U4)] int cViews);

  [PreserveSig]
  HRESULT Reset();

  [PreserveSig]
  HRESULT Clone([MarshalAs(UnmanagedType.Interface)] out IEnumOleDocumentViews ppEnum);
}
