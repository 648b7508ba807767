#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Display services of a document (editing services, mshtml.idl); the document object implements
/// it. IUnknown-based, members in the vtable order of the Windows SDK.
/// </summary>
[ComImport]
[Guid("3050F69D-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDisplayServices
{
    void CreateDisplayPointer([MarshalAs(UnmanagedType.Interface)] out IDisplayPointer ppDispPointer);

    void TransformRect([In, Out] ref tagRECT pRect, [In] _COORD_SYSTEM eSource, [In] _COORD_SYSTEM eDestination,
        [In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pIElement);

    void TransformPoint([In, Out] ref tagPOINT pPoint, [In] _COORD_SYSTEM eSource, [In] _COORD_SYSTEM eDestination,
        [In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pIElement);

    void GetCaret([MarshalAs(UnmanagedType.Interface)] out IHTMLCaret ppCaret);

    void getComputedStyle([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointer,
        [MarshalAs(UnmanagedType.Interface)] out IHTMLComputedStyle ppComputedStyle);

    void ScrollRectIntoView([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pIElement, [In] tagRECT rect);

    void HasFlowLayout([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pIElement, out int pfHasFlowLayout);
}
