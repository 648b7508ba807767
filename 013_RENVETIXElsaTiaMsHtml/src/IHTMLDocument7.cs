#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Seventh document interface (IE9 standards mode, mshtml.idl). Dual interface called through its
/// vtable: member order follows the Windows SDK; only the leading members up to getSelection are
/// declared.
/// </summary>
[ComImport]
[Guid("305104B8-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDocument7
{
    IHTMLWindow2 defaultView { [return: MarshalAs(UnmanagedType.Interface)] get; }

    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode createCDATASection([In, MarshalAs(UnmanagedType.BStr)] string text);

    /// <summary>
    /// The W3C selection of the document.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLSelection getSelection();
}
