#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Fourth view of the MSHTML event object. Its only member is wheelDelta, so the dual declaration
/// matches the native vtable.
/// </summary>
[ComImport]
[Guid("3050F814-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLEventObj4
{
    /// <summary>
    /// Distance the mouse wheel turned, in multiples of 120 (positive: away from the user).
    /// </summary>
    [DispId(1051)]
    int wheelDelta { [DispId(1051)] get; }
}
