using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// Event dispinterface of link elements (MSHTML source interface HTMLLinkElementEvents). The event source calls
    /// IDispatch::Invoke with the DispId of each event, so the DispIds, not the member order, must
    /// match the Windows SDK values. A bool result is the event's return value: false cancels the
    /// default action.
    /// </summary>
    [ComImport, Guid("3050F3CC-98B5-11CF-BB82-00AA00BDCE0B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface HTMLLinkElementEvents
    {
        [PreserveSig, DispId(1002)]
        void onerror();

        [PreserveSig, DispId(-2147418088)]
        void ondragleave();

        [PreserveSig, DispId(-2147418087)]
        bool ondrop();

        [PreserveSig, DispId(-2147418083)]
        bool onbeforecut();

        [PreserveSig, DispId(-2147418086)]
        bool oncut();

        [PreserveSig, DispId(-2147418082)]
        bool onbeforecopy();

        [PreserveSig, DispId(-2147418085)]
        bool oncopy();

        [PreserveSig, DispId(-2147418081)]
        bool onbeforepaste();

        [PreserveSig, DispId(-2147418084)]
        bool onpaste();

        [PreserveSig, DispId(1023)]
        bool oncontextmenu();

        [PreserveSig, DispId(-2147418080)]
        void onrowsdelete();

        [PreserveSig, DispId(-2147418079)]
        void onrowsinserted();

        [PreserveSig, DispId(-2147418078)]
        void oncellchange();

        [PreserveSig, DispId(-609)]
        void onreadystatechange();

        [PreserveSig, DispId(1027)]
        void onbeforeeditfocus();

        [PreserveSig, DispId(1030)]
        void onlayoutcomplete();

        [PreserveSig, DispId(1031)]
        void onpage();

        [PreserveSig, DispId(1034)]
        bool onbeforedeactivate();

        [PreserveSig, DispId(1047)]
        bool onbeforeactivate();

        [PreserveSig, DispId(1035)]
        void onmove();

        [PreserveSig, DispId(1036)]
        bool oncontrolselect();

        [PreserveSig, DispId(1038)]
        bool onmovestart();

        [PreserveSig, DispId(1039)]
        void onmoveend();

        [PreserveSig, DispId(1040)]
        bool onresizestart();

        [PreserveSig, DispId(1041)]
        void onresizeend();

        [PreserveSig, DispId(1042)]
        void onmouseenter();

        [PreserveSig, DispId(1043)]
        void onmouseleave();

        [PreserveSig, DispId(1033)]
        bool onmousewheel();

        [PreserveSig, DispId(1044)]
        void onactivate();

        [PreserveSig, DispId(1045)]
        void ondeactivate();

        [PreserveSig, DispId(1048)]
        void onfocusin();

        [PreserveSig, DispId(1049)]
        void onfocusout();

        [PreserveSig, DispId(1003)]
        void onload();

        [PreserveSig, DispId(-2147418102)]
        bool onhelp();

        [PreserveSig, DispId(-600)]
        bool onclick();

        [PreserveSig, DispId(-601)]
        bool ondblclick();

        [PreserveSig, DispId(-603)]
        bool onkeypress();

        [PreserveSig, DispId(-602)]
        void onkeydown();

        [PreserveSig, DispId(-604)]
        void onkeyup();

        [PreserveSig, DispId(-2147418103)]
        void onmouseout();

        [PreserveSig, DispId(-2147418104)]
        void onmouseover();

        [PreserveSig, DispId(-606)]
        void onmousemove();

        [PreserveSig, DispId(-605)]
        void onmousedown();

        [PreserveSig, DispId(-607)]
        void onmouseup();

        [PreserveSig, DispId(-2147418100)]
        bool onselectstart();

        [PreserveSig, DispId(-2147418095)]
        void onfilterchange();

        [PreserveSig, DispId(-2147418101)]
        bool ondragstart();

        [PreserveSig, DispId(-2147418108)]
        bool onbeforeupdate();

        [PreserveSig, DispId(-2147418107)]
        void onafterupdate();

        [PreserveSig, DispId(-2147418099)]
        bool onerrorupdate();

        [PreserveSig, DispId(-2147418106)]
        bool onrowexit();

        [PreserveSig, DispId(-2147418105)]
        void onrowenter();

        [PreserveSig, DispId(-2147418098)]
        void ondatasetchanged();

        [PreserveSig, DispId(-2147418097)]
        void ondataavailable();

        [PreserveSig, DispId(-2147418096)]
        void ondatasetcomplete();

        [PreserveSig, DispId(-2147418094)]
        void onlosecapture();

        [PreserveSig, DispId(-2147418093)]
        void onpropertychange();

        [PreserveSig, DispId(1014)]
        void onscroll();

        [PreserveSig, DispId(-2147418111)]
        void onfocus();

        [PreserveSig, DispId(-2147418112)]
        void onblur();

        [PreserveSig, DispId(1016)]
        void onresize();

        [PreserveSig, DispId(-2147418092)]
        bool ondrag();

        [PreserveSig, DispId(-2147418091)]
        void ondragend();

        [PreserveSig, DispId(-2147418090)]
        bool ondragenter();

        [PreserveSig, DispId(-2147418089)]
        bool ondragover();
    }
}
