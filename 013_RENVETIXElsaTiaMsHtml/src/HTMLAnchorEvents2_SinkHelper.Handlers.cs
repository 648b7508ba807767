using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLAnchorEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLAnchorEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLAnchorEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLAnchorEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLAnchorEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLAnchorEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLAnchorEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLAnchorEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLAnchorEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLAnchorEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLAnchorEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLAnchorEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLAnchorEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLAnchorEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLAnchorEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLAnchorEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLAnchorEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLAnchorEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLAnchorEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLAnchorEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLAnchorEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLAnchorEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLAnchorEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLAnchorEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLAnchorEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLAnchorEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLAnchorEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLAnchorEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLAnchorEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLAnchorEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLAnchorEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLAnchorEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLAnchorEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLAnchorEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLAnchorEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLAnchorEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLAnchorEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLAnchorEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLAnchorEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLAnchorEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLAnchorEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLAnchorEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLAnchorEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLAnchorEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLAnchorEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLAnchorEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLAnchorEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLAnchorEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLAnchorEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLAnchorEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLAnchorEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLAnchorEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLAnchorEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLAnchorEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLAnchorEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLAnchorEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLAnchorEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLAnchorEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLAnchorEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLAnchorEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLAnchorEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLAnchorEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLAnchorEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLAnchorEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLAnchorEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLAnchorEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
