using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLMarqueeElementEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLMarqueeElementEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLMarqueeElementEvents2_onbounceEventHandler m_onbounceDelegate;

        public HTMLMarqueeElementEvents2_onfinishEventHandler m_onfinishDelegate;

        public HTMLMarqueeElementEvents2_onstartEventHandler m_onstartDelegate;

        public HTMLMarqueeElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLMarqueeElementEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLMarqueeElementEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLMarqueeElementEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLMarqueeElementEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLMarqueeElementEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLMarqueeElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLMarqueeElementEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLMarqueeElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLMarqueeElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLMarqueeElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLMarqueeElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLMarqueeElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLMarqueeElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLMarqueeElementEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLMarqueeElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLMarqueeElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLMarqueeElementEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLMarqueeElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLMarqueeElementEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLMarqueeElementEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLMarqueeElementEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLMarqueeElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLMarqueeElementEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLMarqueeElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLMarqueeElementEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLMarqueeElementEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLMarqueeElementEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLMarqueeElementEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLMarqueeElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLMarqueeElementEvents2_onchangeEventHandler m_onchangeDelegate;

        public HTMLMarqueeElementEvents2_onselectEventHandler m_onselectDelegate;

        public HTMLMarqueeElementEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLMarqueeElementEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLMarqueeElementEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLMarqueeElementEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLMarqueeElementEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLMarqueeElementEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLMarqueeElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLMarqueeElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLMarqueeElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLMarqueeElementEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLMarqueeElementEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLMarqueeElementEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLMarqueeElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLMarqueeElementEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLMarqueeElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLMarqueeElementEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLMarqueeElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLMarqueeElementEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLMarqueeElementEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLMarqueeElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLMarqueeElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLMarqueeElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLMarqueeElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLMarqueeElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLMarqueeElementEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLMarqueeElementEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLMarqueeElementEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLMarqueeElementEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLMarqueeElementEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLMarqueeElementEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLMarqueeElementEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLMarqueeElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the onbounce event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onbounceEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfinish event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onfinishEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onstart event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragleave event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onchange event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselect event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLMarqueeElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMarqueeElementEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLMarqueeElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMarqueeElementEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
