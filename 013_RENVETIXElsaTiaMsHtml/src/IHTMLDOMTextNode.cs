#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// A text node of the document tree. Callers only test for it (QueryInterface); no members are
/// declared.
/// </summary>
[ComImport]
[Guid("3050F4B1-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDOMTextNode
{
}
