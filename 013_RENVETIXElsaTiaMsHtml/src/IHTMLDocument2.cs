#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// The HTML document (mshtml.idl). Dual interface: member order sets the vtable slots. Derives
/// from <see cref="IHTMLDocument"/>, whose member is declared again first; only the leading
/// members up to close are declared, in the order of the Windows SDK. Collections and the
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

    [DispId(1019)]
    object frames { [DispId(1019)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1015)]
    object embeds { [DispId(1015)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1021)]
    object plugins { [DispId(1021)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1022)]
    object alinkColor { [DispId(1022)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(1022)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-501)]
    object bgColor { [DispId(-501)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-501)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(-517)]
    object fgColor { [DispId(-517)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(-517)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(1024)]
    object linkColor { [DispId(1024)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(1024)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(1023)]
    object vlinkColor { [DispId(1023)][param: In, MarshalAs(UnmanagedType.Struct)] set; [DispId(1023)][return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(1027)]
    string referrer { [DispId(1027)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1026)]
    object location { [DispId(1026)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(1028)]
    string lastModified { [DispId(1028)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1025)]
    string URL { [DispId(1025)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(1025)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1029)]
    string domain { [DispId(1029)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(1029)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1030)]
    string cookie { [DispId(1030)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(1030)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1031)]
    bool expando { [DispId(1031)][param: In, MarshalAs(UnmanagedType.VariantBool)] set; [DispId(1031)][return: MarshalAs(UnmanagedType.VariantBool)] get; }

    /// <summary>
    /// The character set of the document, e.g. "utf-8".
    /// </summary>
    [DispId(1032)]
    string charset { [DispId(1032)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(1032)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1033)]
    string defaultCharset { [DispId(1033)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(1033)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1041)]
    string mimeType { [DispId(1041)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1042)]
    string fileSize { [DispId(1042)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1043)]
    string fileCreatedDate { [DispId(1043)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1044)]
    string fileModifiedDate { [DispId(1044)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1045)]
    string fileUpdatedDate { [DispId(1045)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1046)]
    string security { [DispId(1046)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1047)]
    string protocol { [DispId(1047)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1048)]
    string nameProp { [DispId(1048)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1054)]
    void write([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] object[] psarray);

    [DispId(1055)]
    void writeln([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] object[] psarray);

    [DispId(1056)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object open([In, MarshalAs(UnmanagedType.BStr)] string url, [In, Optional, MarshalAs(UnmanagedType.Struct)] object name,
        [In, Optional, MarshalAs(UnmanagedType.Struct)] object features, [In, Optional, MarshalAs(UnmanagedType.Struct)] object replace);

    /// <summary>
    /// Closes the output stream opened with open and shows the data written.
    /// </summary>
    [DispId(1057)]
    void close();
}
