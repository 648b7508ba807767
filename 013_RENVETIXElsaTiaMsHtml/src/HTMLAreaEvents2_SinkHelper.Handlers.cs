using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLAreaEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLAreaEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLAreaEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLAreaEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLAreaEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLAreaEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLAreaEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLAreaEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLAreaEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLAreaEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLAreaEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLAreaEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLAreaEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLAreaEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLAreaEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLAreaEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLAreaEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLAreaEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLAreaEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLAreaEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLAreaEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLAreaEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLAreaEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLAreaEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLAreaEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLAreaEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLAreaEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLAreaEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLAreaEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLAreaEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLAreaEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLAreaEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLAreaEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLAreaEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLAreaEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLAreaEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLAreaEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLAreaEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLAreaEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLAreaEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLAreaEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLAreaEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLAreaEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLAreaEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLAreaEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLAreaEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLAreaEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLAreaEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLAreaEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLAreaEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLAreaEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLAreaEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLAreaEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLAreaEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLAreaEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLAreaEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLAreaEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLAreaEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLAreaEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLAreaEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLAreaEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLAreaEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLAreaEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLAreaEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLAreaEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLAreaEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
