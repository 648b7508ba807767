using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLOptionButtonElementEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLOptionButtonElementEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLOptionButtonElementEvents_onselectEventHandler m_onselectDelegate;

        public HTMLOptionButtonElementEvents_onloadEventHandler m_onloadDelegate;

        public HTMLOptionButtonElementEvents_onerrorEventHandler m_onerrorDelegate;

        public HTMLOptionButtonElementEvents_onabortEventHandler m_onabortDelegate;

        public HTMLOptionButtonElementEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLOptionButtonElementEvents_ondropEventHandler m_ondropDelegate;

        public HTMLOptionButtonElementEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLOptionButtonElementEvents_oncutEventHandler m_oncutDelegate;

        public HTMLOptionButtonElementEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLOptionButtonElementEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLOptionButtonElementEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLOptionButtonElementEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLOptionButtonElementEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLOptionButtonElementEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLOptionButtonElementEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLOptionButtonElementEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLOptionButtonElementEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLOptionButtonElementEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLOptionButtonElementEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLOptionButtonElementEvents_onpageEventHandler m_onpageDelegate;

        public HTMLOptionButtonElementEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLOptionButtonElementEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLOptionButtonElementEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLOptionButtonElementEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLOptionButtonElementEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLOptionButtonElementEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLOptionButtonElementEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLOptionButtonElementEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLOptionButtonElementEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLOptionButtonElementEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLOptionButtonElementEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLOptionButtonElementEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLOptionButtonElementEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLOptionButtonElementEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLOptionButtonElementEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLOptionButtonElementEvents_onchangeEventHandler m_onchangeDelegate;

        public HTMLOptionButtonElementEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLOptionButtonElementEvents_onclickEventHandler m_onclickDelegate;

        public HTMLOptionButtonElementEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLOptionButtonElementEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLOptionButtonElementEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLOptionButtonElementEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLOptionButtonElementEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLOptionButtonElementEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLOptionButtonElementEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLOptionButtonElementEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLOptionButtonElementEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLOptionButtonElementEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLOptionButtonElementEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLOptionButtonElementEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLOptionButtonElementEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLOptionButtonElementEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLOptionButtonElementEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLOptionButtonElementEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLOptionButtonElementEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLOptionButtonElementEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLOptionButtonElementEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLOptionButtonElementEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLOptionButtonElementEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLOptionButtonElementEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLOptionButtonElementEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLOptionButtonElementEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLOptionButtonElementEvents_onblurEventHandler m_onblurDelegate;

        public HTMLOptionButtonElementEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLOptionButtonElementEvents_ondragEventHandler m_ondragDelegate;

        public HTMLOptionButtonElementEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLOptionButtonElementEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLOptionButtonElementEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the onselect event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onselectEventHandler();

    /// <summary>
    /// Handler of the onload event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onloadEventHandler();

    /// <summary>
    /// Handler of the onerror event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onerrorEventHandler();

    /// <summary>
    /// Handler of the onabort event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onabortEventHandler();

    /// <summary>
    /// Handler of the ondragleave event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onchange event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onchangeEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLOptionButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLOptionButtonElementEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLOptionButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLOptionButtonElementEvents_ondragoverEventHandler();
}
