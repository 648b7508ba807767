#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Creates W3C DOM ranges on a document (mshtml.idl); the document object implements it. Dual
/// interface with a single member.
/// </summary>
[ComImport]
[Guid("305104AF-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IDocumentRange
{
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMRange createRange();
}
