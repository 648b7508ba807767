#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Adds and removes highlighted segments of a document (mshtml.idl); the document object
/// implements it. IUnknown-based, members in the vtable order of the Windows SDK.
/// </summary>
[ComImport]
[Guid("3050F606-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IHighlightRenderingServices
{
    void AddSegment([In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispPointerStart, [In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispPointerEnd,
        [In, MarshalAs(UnmanagedType.Interface)] IHTMLRenderStyle pIRenderStyle, [MarshalAs(UnmanagedType.Interface)] out IHighlightSegment ppISegment);

    void MoveSegmentToPointers([In, MarshalAs(UnmanagedType.Interface)] IHighlightSegment pISegment,
        [In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispPointerStart, [In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispPointerEnd);

    void RemoveSegment([In, MarshalAs(UnmanagedType.Interface)] IHighlightSegment pISegment);
}
