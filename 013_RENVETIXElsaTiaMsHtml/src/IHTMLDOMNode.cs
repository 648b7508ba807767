#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// A node of the MSHTML document tree. Dual interface: member order sets the vtable slots and
/// follows the Windows SDK (mshtml.idl), including nodeValue's put before its get.
/// </summary>
[ComImport]
[Guid("3050F5DA-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDOMNode
{
    /// <summary>
    /// 1 for an element, 3 for a text node.
    /// </summary>
    [DispId(-2147417066)]
    int nodeType { [DispId(-2147417066)] get; }

    [DispId(-2147417065)]
    IHTMLDOMNode parentNode { [DispId(-2147417065)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(-2147417064)]
    bool hasChildNodes();

    [DispId(-2147417063)]
    object childNodes { [DispId(-2147417063)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(-2147417062)]
    object attributes { [DispId(-2147417062)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(-2147417061)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode insertBefore([In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMNode newChild, [In, Optional, MarshalAs(UnmanagedType.Struct)] object refChild);

    [DispId(-2147417060)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode removeChild([In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMNode oldChild);

    [DispId(-2147417059)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode replaceChild([In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMNode oldChild);

    [DispId(-2147417051)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode cloneNode([In] bool fDeep);

    [DispId(-2147417046)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode removeNode([In] bool fDeep = false);

    [DispId(-2147417044)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode swapNode([In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMNode otherNode);

    [DispId(-2147417045)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode replaceNode([In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMNode replacement);

    [DispId(-2147417039)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode appendChild([In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMNode newChild);

    [DispId(-2147417038)]
    string nodeName { [DispId(-2147417038)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(-2147417037)]
    object nodeValue { [DispId(-2147417037)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147417037)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147417036)]
    IHTMLDOMNode firstChild { [DispId(-2147417036)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(-2147417035)]
    IHTMLDOMNode lastChild { [DispId(-2147417035)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(-2147417034)]
    IHTMLDOMNode previousSibling { [DispId(-2147417034)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(-2147417033)]
    IHTMLDOMNode nextSibling { [DispId(-2147417033)][return: MarshalAs(UnmanagedType.Interface)] get; }
}
