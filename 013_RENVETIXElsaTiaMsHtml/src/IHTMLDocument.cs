#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// The document's first interface; its only member is the script engine object of the page.
/// Dual interface.
/// </summary>
[ComImport]
[Guid("626FC520-A41E-11CF-A731-00A0C9082637")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDocument
{
    /// <summary>
    /// The script object of the page; its members are the page's global script functions.
    /// </summary>
    [DispId(1001)]
    object Script { [DispId(1001)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
}
