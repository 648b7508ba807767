#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// An HTML element (mshtml.idl). Dual interface: member order sets the vtable slots, and a
/// property whose put comes before its get in the Windows SDK is declared set-first. Only the
/// leading members up to outerHTML are declared. Event handler properties take a VARIANT
/// (script function or null); style is returned as IDispatch.
/// </summary>
[ComImport]
[Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLElement
{
    [DispId(-2147417611)]
    void setAttribute([In, MarshalAs(UnmanagedType.BStr)] string strAttributeName, [In, MarshalAs(UnmanagedType.Struct)] object AttributeValue, [In] int lFlags = 1);

    [DispId(-2147417610)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object getAttribute([In, MarshalAs(UnmanagedType.BStr)] string strAttributeName, [In] int lFlags = 0);

    [DispId(-2147417609)]
    bool removeAttribute([In, MarshalAs(UnmanagedType.BStr)] string strAttributeName, [In] int lFlags = 1);

    [DispId(-2147417111)]
    string className { [DispId(-2147417111)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(-2147417111)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(-2147417110)]
    string id { [DispId(-2147417110)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(-2147417110)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(-2147417108)]
    string tagName { [DispId(-2147417108)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(-2147418104)]
    IHTMLElement parentElement { [DispId(-2147418104)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(-2147418038)]
    object style { [DispId(-2147418038)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(-2147412099)]
    object onhelp { [DispId(-2147412099)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412099)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147412104)]
    object onclick { [DispId(-2147412104)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412104)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147412103)]
    object ondblclick { [DispId(-2147412103)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412103)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147412107)]
    object onkeydown { [DispId(-2147412107)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412107)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147412106)]
    object onkeyup { [DispId(-2147412106)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412106)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147412105)]
    object onkeypress { [DispId(-2147412105)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412105)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147412111)]
    object onmouseout { [DispId(-2147412111)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412111)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147412112)]
    object onmouseover { [DispId(-2147412112)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412112)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147412108)]
    object onmousemove { [DispId(-2147412108)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412108)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147412110)]
    object onmousedown { [DispId(-2147412110)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412110)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147412109)]
    object onmouseup { [DispId(-2147412109)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412109)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147417094)]
    object document { [DispId(-2147417094)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(-2147418043)]
    string title { [DispId(-2147418043)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(-2147418043)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(-2147413012)]
    string language { [DispId(-2147413012)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(-2147413012)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(-2147412075)]
    object onselectstart { [DispId(-2147412075)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-2147412075)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147417093)]
    void scrollIntoView([In, Optional, MarshalAs(UnmanagedType.Struct)] object varargStart);

    [DispId(-2147417092)]
    bool contains([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pChild);

    [DispId(-2147417088)]
    int sourceIndex { [DispId(-2147417088)] get; }

    [DispId(-2147417087)]
    object recordNumber { [DispId(-2147417087)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-2147413103)]
    string lang { [DispId(-2147413103)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(-2147413103)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(-2147417104)]
    int offsetLeft { [DispId(-2147417104)] get; }

    [DispId(-2147417103)]
    int offsetTop { [DispId(-2147417103)] get; }

    [DispId(-2147417102)]
    int offsetWidth { [DispId(-2147417102)] get; }

    [DispId(-2147417101)]
    int offsetHeight { [DispId(-2147417101)] get; }

    [DispId(-2147417100)]
    IHTMLElement offsetParent { [DispId(-2147417100)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(-2147417086)]
    string innerHTML { [DispId(-2147417086)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(-2147417086)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(-2147417085)]
    string innerText { [DispId(-2147417085)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(-2147417085)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(-2147417084)]
    string outerHTML { [DispId(-2147417084)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(-2147417084)][return: MarshalAs(UnmanagedType.BStr)] get; }
}
