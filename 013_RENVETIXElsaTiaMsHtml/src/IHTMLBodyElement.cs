#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// The body element. Dual interface called through its vtable; only the leading members up to
/// scroll are declared, in the order of the Windows SDK (put before get).
/// </summary>
[ComImport]
[Guid("3050F1D8-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLBodyElement
{
    string background { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

    string bgProperties { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

    object leftMargin { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object topMargin { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object rightMargin { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object bottomMargin { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    bool noWrap { [param: In] set; get; }

    object bgColor { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object text { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object link { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object vLink { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object aLink { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onload { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onunload { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    /// <summary>
    /// "yes", "no" or "auto": whether the body shows scroll bars.
    /// </summary>
    string scroll { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }
}
