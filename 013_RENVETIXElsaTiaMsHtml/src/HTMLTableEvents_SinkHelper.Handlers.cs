using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLTableEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLTableEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLTableEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLTableEvents_ondropEventHandler m_ondropDelegate;

        public HTMLTableEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLTableEvents_oncutEventHandler m_oncutDelegate;

        public HTMLTableEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLTableEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLTableEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLTableEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLTableEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLTableEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLTableEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLTableEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLTableEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLTableEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLTableEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLTableEvents_onpageEventHandler m_onpageDelegate;

        public HTMLTableEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLTableEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLTableEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLTableEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLTableEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLTableEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLTableEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLTableEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLTableEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLTableEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLTableEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLTableEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLTableEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLTableEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLTableEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLTableEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLTableEvents_onclickEventHandler m_onclickDelegate;

        public HTMLTableEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLTableEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLTableEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLTableEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLTableEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLTableEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLTableEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLTableEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLTableEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLTableEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLTableEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLTableEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLTableEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLTableEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLTableEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLTableEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLTableEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLTableEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLTableEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLTableEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLTableEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLTableEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLTableEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLTableEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLTableEvents_onblurEventHandler m_onblurDelegate;

        public HTMLTableEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLTableEvents_ondragEventHandler m_ondragDelegate;

        public HTMLTableEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLTableEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLTableEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLTableEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTableEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLTableEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTableEvents_ondragoverEventHandler();
}
