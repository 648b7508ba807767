#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// The HTML document (mshtml.idl). Dual interface: member order sets the vtable slots. Derives
/// from <see cref="IHTMLDocument"/>, whose member is declared again first; only the leading
/// members up to readyState are declared, in the order of the Windows SDK. Collections and the
/// selection object are returned as IDispatch.
/// </summary>
[ComImport]
[Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDocument2 : IHTMLDocument
{
    [DispId(1001)]
    new object Script { [DispId(1001)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1003)]
    object all { [DispId(1003)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1004)]
    IHTMLElement body { [DispId(1004)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1005)]
    IHTMLElement activeElement { [DispId(1005)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1011)]
    object images { [DispId(1011)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1008)]
    object applets { [DispId(1008)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1009)]
    object links { [DispId(1009)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1010)]
    object forms { [DispId(1010)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1007)]
    object anchors { [DispId(1007)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1012)]
    string title { [DispId(1012)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(1012)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1013)]
    object scripts { [DispId(1013)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    /// <summary>
    /// "On" makes the whole document editable, "Off" read-only, "Inherit" is the default.
    /// </summary>
    [DispId(1014)]
    string designMode { [DispId(1014)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(1014)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1017)]
    object selection { [DispId(1017)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    /// <summary>
    /// "uninitialized", "loading", "loaded", "interactive" or "complete".
    /// </summary>
    [DispId(1018)]
    string readyState { [DispId(1018)][return: MarshalAs(UnmanagedType.BStr)] get; }
}
