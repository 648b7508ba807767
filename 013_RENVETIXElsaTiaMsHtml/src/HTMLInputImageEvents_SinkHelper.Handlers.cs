using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLInputImageEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLInputImageEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLInputImageEvents_onerrorEventHandler m_onerrorDelegate;

        public HTMLInputImageEvents_onabortEventHandler m_onabortDelegate;

        public HTMLInputImageEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLInputImageEvents_ondropEventHandler m_ondropDelegate;

        public HTMLInputImageEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLInputImageEvents_oncutEventHandler m_oncutDelegate;

        public HTMLInputImageEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLInputImageEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLInputImageEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLInputImageEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLInputImageEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLInputImageEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLInputImageEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLInputImageEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLInputImageEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLInputImageEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLInputImageEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLInputImageEvents_onpageEventHandler m_onpageDelegate;

        public HTMLInputImageEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLInputImageEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLInputImageEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLInputImageEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLInputImageEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLInputImageEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLInputImageEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLInputImageEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLInputImageEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLInputImageEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLInputImageEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLInputImageEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLInputImageEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLInputImageEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLInputImageEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLInputImageEvents_onloadEventHandler m_onloadDelegate;

        public HTMLInputImageEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLInputImageEvents_onclickEventHandler m_onclickDelegate;

        public HTMLInputImageEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLInputImageEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLInputImageEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLInputImageEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLInputImageEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLInputImageEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLInputImageEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLInputImageEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLInputImageEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLInputImageEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLInputImageEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLInputImageEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLInputImageEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLInputImageEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLInputImageEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLInputImageEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLInputImageEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLInputImageEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLInputImageEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLInputImageEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLInputImageEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLInputImageEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLInputImageEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLInputImageEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLInputImageEvents_onblurEventHandler m_onblurDelegate;

        public HTMLInputImageEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLInputImageEvents_ondragEventHandler m_ondragDelegate;

        public HTMLInputImageEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLInputImageEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLInputImageEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the onerror event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onerrorEventHandler();

    /// <summary>
    /// Handler of the onabort event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onabortEventHandler();

    /// <summary>
    /// Handler of the ondragleave event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onload event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onloadEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLInputImageEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputImageEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLInputImageEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputImageEvents_ondragoverEventHandler();
}
