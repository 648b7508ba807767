#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Second element interface (mshtml.idl). Dual interface called through its vtable; only the
/// leading members up to scrollLeft are declared, in the order of the Windows SDK (put before
/// get). Event handler properties take a VARIANT; style and rectangle objects are returned as
/// IDispatch.
/// </summary>
[ComImport]
[Guid("3050F434-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLElement2
{
    string scopeName { [return: MarshalAs(UnmanagedType.BStr)] get; }

    void setCapture([In] bool containerCapture = true);

    void releaseCapture();

    object onlosecapture { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    [return: MarshalAs(UnmanagedType.BStr)]
    string componentFromPoint([In] int x, [In] int y);

    void doScroll([In, Optional, MarshalAs(UnmanagedType.Struct)] object component);

    object onscroll { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object ondrag { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object ondragend { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object ondragenter { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object ondragover { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object ondragleave { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object ondrop { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onbeforecut { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object oncut { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onbeforecopy { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object oncopy { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onbeforepaste { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onpaste { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object currentStyle { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    object onpropertychange { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    [return: MarshalAs(UnmanagedType.IDispatch)]
    object getClientRects();

    [return: MarshalAs(UnmanagedType.IDispatch)]
    object getBoundingClientRect();

    void setExpression([In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string expression, [In, MarshalAs(UnmanagedType.BStr)] string language = "");

    [return: MarshalAs(UnmanagedType.Struct)]
    object getExpression([In, MarshalAs(UnmanagedType.BStr)] string propname);

    bool removeExpression([In, MarshalAs(UnmanagedType.BStr)] string propname);

    short tabIndex { [param: In] set; get; }

    void focus();

    string accessKey { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

    object onblur { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onfocus { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onresize { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    void blur();

    void addFilter([In, MarshalAs(UnmanagedType.IUnknown)] object pUnk);

    void removeFilter([In, MarshalAs(UnmanagedType.IUnknown)] object pUnk);

    int clientHeight { get; }

    int clientWidth { get; }

    int clientTop { get; }

    int clientLeft { get; }

    bool attachEvent([In, MarshalAs(UnmanagedType.BStr)] string @event, [In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);

    void detachEvent([In, MarshalAs(UnmanagedType.BStr)] string @event, [In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);

    object readyState { [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onreadystatechange { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onrowsdelete { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object onrowsinserted { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    object oncellchange { [param: In, MarshalAs(UnmanagedType.Struct)] set; [return: MarshalAs(UnmanagedType.Struct)] get; }

    string dir { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }

    [return: MarshalAs(UnmanagedType.IDispatch)]
    object createControlRange();

    /// <summary>
    /// Height of the scrollable content, in pixels.
    /// </summary>
    int scrollHeight { get; }

    /// <summary>
    /// Width of the scrollable content, in pixels.
    /// </summary>
    int scrollWidth { get; }

    int scrollTop { [param: In] set; get; }

    int scrollLeft { [param: In] set; get; }
}
