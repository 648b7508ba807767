#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// The W3C selection of a document (IE9 standards mode, mshtml.idl). Dual interface called through
/// its vtable: member order follows the Windows SDK. Nodes and ranges are passed in as IDispatch.
/// </summary>
[ComImport]
[Guid("305104B6-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLSelection
{
    IHTMLDOMNode anchorNode { [return: MarshalAs(UnmanagedType.Interface)] get; }

    int anchorOffset { get; }

    IHTMLDOMNode focusNode { [return: MarshalAs(UnmanagedType.Interface)] get; }

    int focusOffset { get; }

    bool isCollapsed { get; }

    void collapse([In, MarshalAs(UnmanagedType.IDispatch)] object parentNode, [In] int offset);

    void collapseToStart();

    void collapseToEnd();

    void selectAllChildren([In, MarshalAs(UnmanagedType.IDispatch)] object parentNode);

    void deleteFromDocument();

    /// <summary>
    /// The number of ranges in the selection.
    /// </summary>
    int rangeCount { get; }

    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMRange getRangeAt([In] int index);

    void addRange([In, MarshalAs(UnmanagedType.IDispatch)] object range);

    void removeRange([In, MarshalAs(UnmanagedType.IDispatch)] object range);

    void removeAllRanges();

    [return: MarshalAs(UnmanagedType.BStr)]
    string toString();
}
