using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLLinkElementEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLLinkElementEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLLinkElementEvents_onerrorEventHandler m_onerrorDelegate;

        public HTMLLinkElementEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLLinkElementEvents_ondropEventHandler m_ondropDelegate;

        public HTMLLinkElementEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLLinkElementEvents_oncutEventHandler m_oncutDelegate;

        public HTMLLinkElementEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLLinkElementEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLLinkElementEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLLinkElementEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLLinkElementEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLLinkElementEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLLinkElementEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLLinkElementEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLLinkElementEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLLinkElementEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLLinkElementEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLLinkElementEvents_onpageEventHandler m_onpageDelegate;

        public HTMLLinkElementEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLLinkElementEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLLinkElementEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLLinkElementEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLLinkElementEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLLinkElementEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLLinkElementEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLLinkElementEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLLinkElementEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLLinkElementEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLLinkElementEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLLinkElementEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLLinkElementEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLLinkElementEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLLinkElementEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLLinkElementEvents_onloadEventHandler m_onloadDelegate;

        public HTMLLinkElementEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLLinkElementEvents_onclickEventHandler m_onclickDelegate;

        public HTMLLinkElementEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLLinkElementEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLLinkElementEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLLinkElementEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLLinkElementEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLLinkElementEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLLinkElementEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLLinkElementEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLLinkElementEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLLinkElementEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLLinkElementEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLLinkElementEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLLinkElementEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLLinkElementEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLLinkElementEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLLinkElementEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLLinkElementEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLLinkElementEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLLinkElementEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLLinkElementEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLLinkElementEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLLinkElementEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLLinkElementEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLLinkElementEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLLinkElementEvents_onblurEventHandler m_onblurDelegate;

        public HTMLLinkElementEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLLinkElementEvents_ondragEventHandler m_ondragDelegate;

        public HTMLLinkElementEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLLinkElementEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLLinkElementEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the onerror event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onerrorEventHandler();

    /// <summary>
    /// Handler of the ondragleave event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onload event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onloadEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLLinkElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLLinkElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondragoverEventHandler();
}
