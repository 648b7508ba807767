#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// A W3C DOM range of the document (IE9 standards mode, mshtml.idl). Dual interface called
/// through its vtable: member order follows the Windows SDK; only the leading members up to
/// setEndAfter are declared. Boundary nodes are passed as IDispatch.
/// </summary>
[ComImport]
[Guid("305104AE-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDOMRange
{
    IHTMLDOMNode startContainer { [return: MarshalAs(UnmanagedType.Interface)] get; }

    int startOffset { get; }

    IHTMLDOMNode endContainer { [return: MarshalAs(UnmanagedType.Interface)] get; }

    int endOffset { get; }

    bool collapsed { get; }

    IHTMLDOMNode commonAncestorContainer { [return: MarshalAs(UnmanagedType.Interface)] get; }

    void setStart([In, MarshalAs(UnmanagedType.IDispatch)] object refNode, [In] int offset);

    void setEnd([In, MarshalAs(UnmanagedType.IDispatch)] object refNode, [In] int offset);

    void setStartBefore([In, MarshalAs(UnmanagedType.IDispatch)] object refNode);

    void setStartAfter([In, MarshalAs(UnmanagedType.IDispatch)] object refNode);

    void setEndBefore([In, MarshalAs(UnmanagedType.IDispatch)] object refNode);

    void setEndAfter([In, MarshalAs(UnmanagedType.IDispatch)] object refNode);
}
