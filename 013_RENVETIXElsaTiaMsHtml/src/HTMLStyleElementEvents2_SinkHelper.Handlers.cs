using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLStyleElementEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLStyleElementEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLStyleElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLStyleElementEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLStyleElementEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLStyleElementEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLStyleElementEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLStyleElementEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLStyleElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLStyleElementEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLStyleElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLStyleElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLStyleElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLStyleElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLStyleElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLStyleElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLStyleElementEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLStyleElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLStyleElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLStyleElementEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLStyleElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLStyleElementEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLStyleElementEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLStyleElementEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLStyleElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLStyleElementEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLStyleElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLStyleElementEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLStyleElementEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLStyleElementEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLStyleElementEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLStyleElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLStyleElementEvents2_onloadEventHandler m_onloadDelegate;

        public HTMLStyleElementEvents2_onerrorEventHandler m_onerrorDelegate;

        public HTMLStyleElementEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLStyleElementEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLStyleElementEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLStyleElementEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLStyleElementEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLStyleElementEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLStyleElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLStyleElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLStyleElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLStyleElementEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLStyleElementEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLStyleElementEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLStyleElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLStyleElementEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLStyleElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLStyleElementEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLStyleElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLStyleElementEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLStyleElementEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLStyleElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLStyleElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLStyleElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLStyleElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLStyleElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLStyleElementEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLStyleElementEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLStyleElementEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLStyleElementEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLStyleElementEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLStyleElementEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLStyleElementEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLStyleElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onload event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onloadEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerror event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onerrorEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLStyleElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLStyleElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
