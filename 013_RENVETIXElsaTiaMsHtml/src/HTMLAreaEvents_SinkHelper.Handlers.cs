using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLAreaEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLAreaEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLAreaEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLAreaEvents_ondropEventHandler m_ondropDelegate;

        public HTMLAreaEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLAreaEvents_oncutEventHandler m_oncutDelegate;

        public HTMLAreaEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLAreaEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLAreaEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLAreaEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLAreaEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLAreaEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLAreaEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLAreaEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLAreaEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLAreaEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLAreaEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLAreaEvents_onpageEventHandler m_onpageDelegate;

        public HTMLAreaEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLAreaEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLAreaEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLAreaEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLAreaEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLAreaEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLAreaEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLAreaEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLAreaEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLAreaEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLAreaEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLAreaEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLAreaEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLAreaEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLAreaEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLAreaEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLAreaEvents_onclickEventHandler m_onclickDelegate;

        public HTMLAreaEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLAreaEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLAreaEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLAreaEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLAreaEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLAreaEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLAreaEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLAreaEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLAreaEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLAreaEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLAreaEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLAreaEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLAreaEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLAreaEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLAreaEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLAreaEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLAreaEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLAreaEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLAreaEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLAreaEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLAreaEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLAreaEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLAreaEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLAreaEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLAreaEvents_onblurEventHandler m_onblurDelegate;

        public HTMLAreaEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLAreaEvents_ondragEventHandler m_ondragDelegate;

        public HTMLAreaEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLAreaEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLAreaEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLAreaEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLAreaEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLAreaEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLAreaEvents_ondragoverEventHandler();
}
