using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLSelectElementEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLSelectElementEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLSelectElementEvents_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLSelectElementEvents_ondropEventHandler m_ondropDelegate;

        public HTMLSelectElementEvents_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLSelectElementEvents_oncutEventHandler m_oncutDelegate;

        public HTMLSelectElementEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLSelectElementEvents_oncopyEventHandler m_oncopyDelegate;

        public HTMLSelectElementEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLSelectElementEvents_onpasteEventHandler m_onpasteDelegate;

        public HTMLSelectElementEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLSelectElementEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLSelectElementEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLSelectElementEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLSelectElementEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLSelectElementEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLSelectElementEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLSelectElementEvents_onpageEventHandler m_onpageDelegate;

        public HTMLSelectElementEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLSelectElementEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLSelectElementEvents_onmoveEventHandler m_onmoveDelegate;

        public HTMLSelectElementEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLSelectElementEvents_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLSelectElementEvents_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLSelectElementEvents_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLSelectElementEvents_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLSelectElementEvents_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLSelectElementEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLSelectElementEvents_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLSelectElementEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLSelectElementEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLSelectElementEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLSelectElementEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLSelectElementEvents_onchangeEventHandler m_onchangeDelegate;

        public HTMLSelectElementEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLSelectElementEvents_onclickEventHandler m_onclickDelegate;

        public HTMLSelectElementEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLSelectElementEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLSelectElementEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLSelectElementEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLSelectElementEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLSelectElementEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLSelectElementEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLSelectElementEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLSelectElementEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLSelectElementEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLSelectElementEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLSelectElementEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLSelectElementEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLSelectElementEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLSelectElementEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLSelectElementEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLSelectElementEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLSelectElementEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLSelectElementEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLSelectElementEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLSelectElementEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLSelectElementEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLSelectElementEvents_onscrollEventHandler m_onscrollDelegate;

        public HTMLSelectElementEvents_onfocusEventHandler m_onfocusDelegate;

        public HTMLSelectElementEvents_onblurEventHandler m_onblurDelegate;

        public HTMLSelectElementEvents_onresizeEventHandler m_onresizeDelegate;

        public HTMLSelectElementEvents_ondragEventHandler m_ondragDelegate;

        public HTMLSelectElementEvents_ondragendEventHandler m_ondragendDelegate;

        public HTMLSelectElementEvents_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLSelectElementEvents_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onchange event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onchangeEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLSelectElementEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents_ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLSelectElementEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents_ondragoverEventHandler();
}
