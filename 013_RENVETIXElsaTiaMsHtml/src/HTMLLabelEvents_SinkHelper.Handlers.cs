using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLLabelEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLLabelEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLLabelEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLLabelEvents_ondropEventHandler m_ondropDelegate;

        public HTMLLabelEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLLabelEvents_oncutEventHandler m_oncutDelegate;

        public HTMLLabelEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLLabelEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLLabelEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLLabelEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLLabelEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLLabelEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLLabelEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLLabelEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLLabelEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLLabelEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLLabelEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLLabelEvents_onpageEventHandler m_onpageDelegate;

        public HTMLLabelEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLLabelEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLLabelEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLLabelEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLLabelEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLLabelEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLLabelEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLLabelEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLLabelEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLLabelEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLLabelEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLLabelEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLLabelEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLLabelEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLLabelEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLLabelEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLLabelEvents_onclickEventHandler m_onclickDelegate;

        public HTMLLabelEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLLabelEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLLabelEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLLabelEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLLabelEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLLabelEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLLabelEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLLabelEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLLabelEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLLabelEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLLabelEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLLabelEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLLabelEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLLabelEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLLabelEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLLabelEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLLabelEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLLabelEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLLabelEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLLabelEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLLabelEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLLabelEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLLabelEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLLabelEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLLabelEvents_onblurEventHandler m_onblurDelegate;

        public HTMLLabelEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLLabelEvents_ondragEventHandler m_ondragDelegate;

        public HTMLLabelEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLLabelEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLLabelEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLLabelEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLLabelEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondragoverEventHandler();
}
