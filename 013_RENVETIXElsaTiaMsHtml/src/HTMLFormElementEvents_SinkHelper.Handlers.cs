using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLFormElementEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLFormElementEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLFormElementEvents_onresetEventHandler m_onresetDelegate;

        public HTMLFormElementEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLFormElementEvents_ondropEventHandler m_ondropDelegate;

        public HTMLFormElementEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLFormElementEvents_oncutEventHandler m_oncutDelegate;

        public HTMLFormElementEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLFormElementEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLFormElementEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLFormElementEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLFormElementEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLFormElementEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLFormElementEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLFormElementEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLFormElementEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLFormElementEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLFormElementEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLFormElementEvents_onpageEventHandler m_onpageDelegate;

        public HTMLFormElementEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLFormElementEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLFormElementEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLFormElementEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLFormElementEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLFormElementEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLFormElementEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLFormElementEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLFormElementEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLFormElementEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLFormElementEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLFormElementEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLFormElementEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLFormElementEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLFormElementEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLFormElementEvents_onsubmitEventHandler m_onsubmitDelegate;

        public HTMLFormElementEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLFormElementEvents_onclickEventHandler m_onclickDelegate;

        public HTMLFormElementEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLFormElementEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLFormElementEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLFormElementEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLFormElementEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLFormElementEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLFormElementEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLFormElementEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLFormElementEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLFormElementEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLFormElementEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLFormElementEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLFormElementEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLFormElementEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLFormElementEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLFormElementEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLFormElementEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLFormElementEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLFormElementEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLFormElementEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLFormElementEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLFormElementEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLFormElementEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLFormElementEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLFormElementEvents_onblurEventHandler m_onblurDelegate;

        public HTMLFormElementEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLFormElementEvents_ondragEventHandler m_ondragDelegate;

        public HTMLFormElementEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLFormElementEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLFormElementEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the onreset event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onresetEventHandler();

    /// <summary>
    /// Handler of the ondragleave event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onsubmit event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onsubmitEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLFormElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFormElementEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLFormElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFormElementEvents_ondragoverEventHandler();
}
