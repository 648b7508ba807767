using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLFrameSiteEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLFrameSiteEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLFrameSiteEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLFrameSiteEvents_ondropEventHandler m_ondropDelegate;

        public HTMLFrameSiteEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLFrameSiteEvents_oncutEventHandler m_oncutDelegate;

        public HTMLFrameSiteEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLFrameSiteEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLFrameSiteEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLFrameSiteEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLFrameSiteEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLFrameSiteEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLFrameSiteEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLFrameSiteEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLFrameSiteEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLFrameSiteEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLFrameSiteEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLFrameSiteEvents_onpageEventHandler m_onpageDelegate;

        public HTMLFrameSiteEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLFrameSiteEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLFrameSiteEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLFrameSiteEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLFrameSiteEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLFrameSiteEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLFrameSiteEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLFrameSiteEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLFrameSiteEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLFrameSiteEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLFrameSiteEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLFrameSiteEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLFrameSiteEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLFrameSiteEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLFrameSiteEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLFrameSiteEvents_onloadEventHandler m_onloadDelegate;

        public HTMLFrameSiteEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLFrameSiteEvents_onclickEventHandler m_onclickDelegate;

        public HTMLFrameSiteEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLFrameSiteEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLFrameSiteEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLFrameSiteEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLFrameSiteEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLFrameSiteEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLFrameSiteEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLFrameSiteEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLFrameSiteEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLFrameSiteEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLFrameSiteEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLFrameSiteEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLFrameSiteEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLFrameSiteEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLFrameSiteEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLFrameSiteEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLFrameSiteEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLFrameSiteEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLFrameSiteEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLFrameSiteEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLFrameSiteEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLFrameSiteEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLFrameSiteEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLFrameSiteEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLFrameSiteEvents_onblurEventHandler m_onblurDelegate;

        public HTMLFrameSiteEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLFrameSiteEvents_ondragEventHandler m_ondragDelegate;

        public HTMLFrameSiteEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLFrameSiteEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLFrameSiteEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onload event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onloadEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLFrameSiteEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLFrameSiteEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents_ondragoverEventHandler();
}
