using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLLinkElementEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLLinkElementEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLLinkElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLLinkElementEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLLinkElementEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLLinkElementEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLLinkElementEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLLinkElementEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLLinkElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLLinkElementEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLLinkElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLLinkElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLLinkElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLLinkElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLLinkElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLLinkElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLLinkElementEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLLinkElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLLinkElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLLinkElementEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLLinkElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLLinkElementEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLLinkElementEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLLinkElementEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLLinkElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLLinkElementEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLLinkElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLLinkElementEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLLinkElementEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLLinkElementEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLLinkElementEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLLinkElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLLinkElementEvents2_onloadEventHandler m_onloadDelegate;

        public HTMLLinkElementEvents2_onerrorEventHandler m_onerrorDelegate;

        public HTMLLinkElementEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLLinkElementEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLLinkElementEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLLinkElementEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLLinkElementEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLLinkElementEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLLinkElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLLinkElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLLinkElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLLinkElementEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLLinkElementEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLLinkElementEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLLinkElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLLinkElementEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLLinkElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLLinkElementEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLLinkElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLLinkElementEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLLinkElementEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLLinkElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLLinkElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLLinkElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLLinkElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLLinkElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLLinkElementEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLLinkElementEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLLinkElementEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLLinkElementEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLLinkElementEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLLinkElementEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLLinkElementEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLLinkElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onload event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onloadEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerror event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onerrorEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLLinkElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLLinkElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
