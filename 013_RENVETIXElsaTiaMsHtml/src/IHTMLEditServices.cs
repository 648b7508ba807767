#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Editing services of a document, reached with IServiceProvider.QueryService(SID_SHTMLEditServices)
/// (mshtml.idl). IUnknown-based, members in the vtable order of the Windows SDK.
/// </summary>
[ComImport]
[Guid("3050F663-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IHTMLEditServices
{
    void AddDesigner([In, MarshalAs(UnmanagedType.Interface)] object pIDesigner);

    void RemoveDesigner([In, MarshalAs(UnmanagedType.Interface)] object pIDesigner);

    /// <summary>
    /// Returns the ISelectionServices of the markup container; it also implements ISegmentList.
    /// </summary>
    void GetSelectionServices([In, MarshalAs(UnmanagedType.Interface)] IMarkupContainer pIContainer,
        [MarshalAs(UnmanagedType.Interface)] out object ppSelSvc);

    void MoveToSelectionAnchor([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pIStartAnchor);

    void MoveToSelectionEnd([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pIEndAnchor);

    void SelectRange([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pStart, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pEnd,
        [In] _SELECTION_TYPE eType);
}
