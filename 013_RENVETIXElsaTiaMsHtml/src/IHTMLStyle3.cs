#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Third style interface of an element. Dual interface called through its vtable; only the
/// leading members (layoutFlow, zoom) are declared, in the order of the Windows SDK.
/// </summary>
[ComImport]
[Guid("3050F656-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLStyle3
{
    string layoutFlow { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

    /// <summary>
    /// Magnification of the element: a number (1 = 100 %), a percentage string or "normal".
    /// </summary>
    object zoom { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }
}
