using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLStyleElementEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLStyleElementEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLStyleElementEvents_onerrorEventHandler m_onerrorDelegate;

        public HTMLStyleElementEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLStyleElementEvents_ondropEventHandler m_ondropDelegate;

        public HTMLStyleElementEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLStyleElementEvents_oncutEventHandler m_oncutDelegate;

        public HTMLStyleElementEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLStyleElementEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLStyleElementEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLStyleElementEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLStyleElementEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLStyleElementEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLStyleElementEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLStyleElementEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLStyleElementEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLStyleElementEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLStyleElementEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLStyleElementEvents_onpageEventHandler m_onpageDelegate;

        public HTMLStyleElementEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLStyleElementEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLStyleElementEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLStyleElementEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLStyleElementEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLStyleElementEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLStyleElementEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLStyleElementEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLStyleElementEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLStyleElementEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLStyleElementEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLStyleElementEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLStyleElementEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLStyleElementEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLStyleElementEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLStyleElementEvents_onloadEventHandler m_onloadDelegate;

        public HTMLStyleElementEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLStyleElementEvents_onclickEventHandler m_onclickDelegate;

        public HTMLStyleElementEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLStyleElementEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLStyleElementEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLStyleElementEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLStyleElementEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLStyleElementEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLStyleElementEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLStyleElementEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLStyleElementEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLStyleElementEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLStyleElementEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLStyleElementEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLStyleElementEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLStyleElementEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLStyleElementEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLStyleElementEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLStyleElementEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLStyleElementEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLStyleElementEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLStyleElementEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLStyleElementEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLStyleElementEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLStyleElementEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLStyleElementEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLStyleElementEvents_onblurEventHandler m_onblurDelegate;

        public HTMLStyleElementEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLStyleElementEvents_ondragEventHandler m_ondragDelegate;

        public HTMLStyleElementEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLStyleElementEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLStyleElementEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the onerror event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onerrorEventHandler();

    /// <summary>
    /// Handler of the ondragleave event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onload event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onloadEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLStyleElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLStyleElementEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLStyleElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLStyleElementEvents_ondragoverEventHandler();
}
