#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// The window of a document (mshtml.idl). Dual interface called through its vtable; derives from
/// <see cref="IHTMLFramesCollection2"/>, whose members are declared again first, and only the
/// leading members up to event are declared, in the order of the Windows SDK (put before get).
/// </summary>
[ComImport]
[Guid("332C4427-26CB-11D0-B483-00C04FD90119")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLWindow2 : IHTMLFramesCollection2
{
    [return: MarshalAs(UnmanagedType.Struct)]
    new object item([In, MarshalAs(UnmanagedType.Struct)] ref object pvarIndex);

    new int length { get; }

    IHTMLFramesCollection2 frames { [return: MarshalAs(UnmanagedType.Interface)] get; }

    string defaultStatus { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

    string status { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

    int setTimeout([In, MarshalAs(UnmanagedType.BStr)] string expression, [In] int msec, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object language);

    void clearTimeout([In] int timerID);

    void alert([In, MarshalAs(UnmanagedType.BStr)] string message = "");

    bool confirm([In, MarshalAs(UnmanagedType.BStr)] string message = "");

    [return: MarshalAs(UnmanagedType.Struct)]
    object prompt([In, MarshalAs(UnmanagedType.BStr)] string message = "", [In, MarshalAs(UnmanagedType.BStr)] string defstr = "undefined");

    object Image { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    object location { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    object history { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    void close();

    object opener { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object navigator { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    string name { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

    IHTMLWindow2 parent { [return: MarshalAs(UnmanagedType.Interface)] get; }

    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLWindow2 open([In, MarshalAs(UnmanagedType.BStr)] string url = "", [In, MarshalAs(UnmanagedType.BStr)] string name = "", [In, MarshalAs(UnmanagedType.BStr)] string features = "", [In] bool replace = false);

    IHTMLWindow2 self { [return: MarshalAs(UnmanagedType.Interface)] get; }

    IHTMLWindow2 top { [return: MarshalAs(UnmanagedType.Interface)] get; }

    IHTMLWindow2 window { [return: MarshalAs(UnmanagedType.Interface)] get; }

    void navigate([In, MarshalAs(UnmanagedType.BStr)] string url);

    object onfocus { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onblur { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onload { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onbeforeunload { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onunload { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onhelp { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onerror { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onresize { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onscroll { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    IHTMLDocument2 document { [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// The event object of the event being handled, or null outside an event.
    /// </summary>
    IHTMLEventObj @event { [return: MarshalAs(UnmanagedType.Interface)] get; }
}
