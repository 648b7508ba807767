#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Third document interface (mshtml.idl). Dual interface called through its vtable; only the
/// leading members up to getElementById are declared, in the order of the Windows SDK (put
/// before get). Event handler properties take a VARIANT; collections are returned as IDispatch.
/// </summary>
[ComImport]
[Guid("3050F485-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDocument3
{
    void releaseCapture();

    void recalc([In] bool fForce = false);

    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDOMNode createTextNode([In, MarshalAs(UnmanagedType.BStr)] string text);

    /// <summary>
    /// The root (html) element.
    /// </summary>
    IHTMLElement documentElement { [return: MarshalAs(UnmanagedType.Interface)] get; }

    string uniqueID { [return: MarshalAs(UnmanagedType.BStr)] get; }

    bool attachEvent([In, MarshalAs(UnmanagedType.BStr)] string @event, [In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);

    void detachEvent([In, MarshalAs(UnmanagedType.BStr)] string @event, [In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);

    object onrowsdelete { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onrowsinserted { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object oncellchange { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object ondatasetchanged { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object ondataavailable { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object ondatasetcomplete { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onpropertychange { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    string dir { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

    object oncontextmenu { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onstop { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLDocument2 createDocumentFragment();

    IHTMLDocument2 parentDocument { [return: MarshalAs(UnmanagedType.Interface)] get; }

    bool enableDownload { [param: In] set; get; }

    string baseUrl { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

    object childNodes { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    bool inheritStyleSheets { [param: In] set; get; }

    object onbeforeeditfocus { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    [return: MarshalAs(UnmanagedType.IDispatch)]
    object getElementsByName([In, MarshalAs(UnmanagedType.BStr)] string v);

    /// <summary>
    /// The first element whose id (or name) is v, or null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    IHTMLElement getElementById([In, MarshalAs(UnmanagedType.BStr)] string v);
}
