#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Rendering style of a highlight (created by the document). Callers only pass it on; no members
/// are declared.
/// </summary>
[ComImport]
[Guid("3050F6AE-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLRenderStyle
{
}
