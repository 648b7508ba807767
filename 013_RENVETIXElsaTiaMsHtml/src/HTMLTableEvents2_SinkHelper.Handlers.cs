using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLTableEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLTableEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLTableEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLTableEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLTableEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLTableEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLTableEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLTableEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLTableEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLTableEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLTableEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLTableEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLTableEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLTableEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLTableEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLTableEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLTableEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLTableEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLTableEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLTableEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLTableEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLTableEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLTableEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLTableEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLTableEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLTableEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLTableEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLTableEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLTableEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLTableEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLTableEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLTableEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLTableEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLTableEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLTableEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLTableEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLTableEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLTableEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLTableEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLTableEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLTableEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLTableEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLTableEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLTableEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLTableEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLTableEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLTableEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLTableEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLTableEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLTableEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLTableEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLTableEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLTableEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLTableEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLTableEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLTableEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLTableEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLTableEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLTableEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLTableEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLTableEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLTableEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLTableEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLTableEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLTableEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLTableEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
