#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// The frames of a window (mshtml.idl). Dual interface in the vtable order of the Windows SDK:
/// item (by index or name), length.
/// </summary>
[ComImport]
[Guid("332C4426-26CB-11D0-B483-00C04FD90119")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLFramesCollection2
{
    [return: MarshalAs(UnmanagedType.Struct)]
    object item([In, MarshalAs(UnmanagedType.Struct)] ref object pvarIndex);

    int length { get; }
}
