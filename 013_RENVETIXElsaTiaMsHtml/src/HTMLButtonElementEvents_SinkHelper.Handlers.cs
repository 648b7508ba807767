using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLButtonElementEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLButtonElementEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLButtonElementEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLButtonElementEvents_ondropEventHandler m_ondropDelegate;

        public HTMLButtonElementEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLButtonElementEvents_oncutEventHandler m_oncutDelegate;

        public HTMLButtonElementEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLButtonElementEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLButtonElementEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLButtonElementEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLButtonElementEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLButtonElementEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLButtonElementEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLButtonElementEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLButtonElementEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLButtonElementEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLButtonElementEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLButtonElementEvents_onpageEventHandler m_onpageDelegate;

        public HTMLButtonElementEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLButtonElementEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLButtonElementEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLButtonElementEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLButtonElementEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLButtonElementEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLButtonElementEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLButtonElementEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLButtonElementEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLButtonElementEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLButtonElementEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLButtonElementEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLButtonElementEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLButtonElementEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLButtonElementEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLButtonElementEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLButtonElementEvents_onclickEventHandler m_onclickDelegate;

        public HTMLButtonElementEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLButtonElementEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLButtonElementEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLButtonElementEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLButtonElementEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLButtonElementEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLButtonElementEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLButtonElementEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLButtonElementEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLButtonElementEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLButtonElementEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLButtonElementEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLButtonElementEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLButtonElementEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLButtonElementEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLButtonElementEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLButtonElementEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLButtonElementEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLButtonElementEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLButtonElementEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLButtonElementEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLButtonElementEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLButtonElementEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLButtonElementEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLButtonElementEvents_onblurEventHandler m_onblurDelegate;

        public HTMLButtonElementEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLButtonElementEvents_ondragEventHandler m_ondragDelegate;

        public HTMLButtonElementEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLButtonElementEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLButtonElementEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLButtonElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLButtonElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents_ondragoverEventHandler();
}
