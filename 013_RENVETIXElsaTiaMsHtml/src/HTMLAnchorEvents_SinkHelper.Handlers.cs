using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLAnchorEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLAnchorEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLAnchorEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLAnchorEvents_ondropEventHandler m_ondropDelegate;

        public HTMLAnchorEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLAnchorEvents_oncutEventHandler m_oncutDelegate;

        public HTMLAnchorEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLAnchorEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLAnchorEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLAnchorEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLAnchorEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLAnchorEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLAnchorEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLAnchorEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLAnchorEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLAnchorEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLAnchorEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLAnchorEvents_onpageEventHandler m_onpageDelegate;

        public HTMLAnchorEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLAnchorEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLAnchorEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLAnchorEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLAnchorEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLAnchorEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLAnchorEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLAnchorEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLAnchorEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLAnchorEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLAnchorEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLAnchorEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLAnchorEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLAnchorEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLAnchorEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLAnchorEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLAnchorEvents_onclickEventHandler m_onclickDelegate;

        public HTMLAnchorEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLAnchorEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLAnchorEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLAnchorEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLAnchorEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLAnchorEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLAnchorEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLAnchorEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLAnchorEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLAnchorEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLAnchorEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLAnchorEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLAnchorEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLAnchorEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLAnchorEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLAnchorEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLAnchorEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLAnchorEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLAnchorEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLAnchorEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLAnchorEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLAnchorEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLAnchorEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLAnchorEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLAnchorEvents_onblurEventHandler m_onblurDelegate;

        public HTMLAnchorEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLAnchorEvents_ondragEventHandler m_ondragDelegate;

        public HTMLAnchorEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLAnchorEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLAnchorEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLAnchorEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAnchorEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLAnchorEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAnchorEvents_ondragoverEventHandler();
}
