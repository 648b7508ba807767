using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLMapEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLMapEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLMapEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLMapEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLMapEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLMapEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLMapEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLMapEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLMapEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLMapEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLMapEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLMapEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLMapEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLMapEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLMapEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLMapEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLMapEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLMapEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLMapEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLMapEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLMapEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLMapEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLMapEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLMapEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLMapEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLMapEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLMapEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLMapEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLMapEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLMapEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLMapEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLMapEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLMapEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLMapEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLMapEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLMapEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLMapEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLMapEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLMapEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLMapEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLMapEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLMapEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLMapEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLMapEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLMapEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLMapEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLMapEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLMapEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLMapEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLMapEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLMapEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLMapEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLMapEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLMapEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLMapEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLMapEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLMapEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLMapEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLMapEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLMapEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLMapEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLMapEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLMapEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLMapEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLMapEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLMapEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
