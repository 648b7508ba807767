using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLMapEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLMapEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLMapEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLMapEvents_ondropEventHandler m_ondropDelegate;

        public HTMLMapEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLMapEvents_oncutEventHandler m_oncutDelegate;

        public HTMLMapEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLMapEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLMapEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLMapEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLMapEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLMapEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLMapEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLMapEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLMapEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLMapEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLMapEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLMapEvents_onpageEventHandler m_onpageDelegate;

        public HTMLMapEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLMapEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLMapEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLMapEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLMapEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLMapEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLMapEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLMapEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLMapEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLMapEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLMapEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLMapEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLMapEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLMapEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLMapEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLMapEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLMapEvents_onclickEventHandler m_onclickDelegate;

        public HTMLMapEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLMapEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLMapEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLMapEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLMapEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLMapEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLMapEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLMapEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLMapEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLMapEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLMapEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLMapEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLMapEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLMapEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLMapEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLMapEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLMapEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLMapEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLMapEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLMapEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLMapEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLMapEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLMapEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLMapEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLMapEvents_onblurEventHandler m_onblurDelegate;

        public HTMLMapEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLMapEvents_ondragEventHandler m_ondragDelegate;

        public HTMLMapEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLMapEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLMapEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLMapEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLMapEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLMapEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLMapEvents_ondragoverEventHandler();
}
