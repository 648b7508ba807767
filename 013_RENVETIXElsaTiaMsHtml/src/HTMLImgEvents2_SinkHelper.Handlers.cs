using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLImgEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLImgEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLImgEvents2_onabortEventHandler m_onabortDelegate;

        public HTMLImgEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLImgEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLImgEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLImgEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLImgEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLImgEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLImgEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLImgEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLImgEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLImgEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLImgEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLImgEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLImgEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLImgEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLImgEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLImgEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLImgEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLImgEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLImgEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLImgEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLImgEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLImgEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLImgEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLImgEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLImgEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLImgEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLImgEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLImgEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLImgEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLImgEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLImgEvents2_onloadEventHandler m_onloadDelegate;

        public HTMLImgEvents2_onerrorEventHandler m_onerrorDelegate;

        public HTMLImgEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLImgEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLImgEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLImgEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLImgEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLImgEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLImgEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLImgEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLImgEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLImgEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLImgEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLImgEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLImgEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLImgEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLImgEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLImgEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLImgEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLImgEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLImgEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLImgEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLImgEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLImgEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLImgEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLImgEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLImgEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLImgEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLImgEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLImgEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLImgEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLImgEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLImgEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLImgEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the onabort event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onabortEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragleave event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onload event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onloadEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerror event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onerrorEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLImgEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLImgEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLImgEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
