using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLDocumentEvents, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLDocumentEvents_SinkHelper
    {
        public int m_dwCookie;

        public HTMLDocumentEvents_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLDocumentEvents_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLDocumentEvents_onactivateEventHandler m_onactivateDelegate;

        public HTMLDocumentEvents_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLDocumentEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLDocumentEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLDocumentEvents_onhelpEventHandler m_onhelpDelegate;

        public HTMLDocumentEvents_onclickEventHandler m_onclickDelegate;

        public HTMLDocumentEvents_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLDocumentEvents_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLDocumentEvents_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLDocumentEvents_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLDocumentEvents_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLDocumentEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLDocumentEvents_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLDocumentEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLDocumentEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLDocumentEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLDocumentEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLDocumentEvents_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLDocumentEvents_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLDocumentEvents_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLDocumentEvents_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLDocumentEvents_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLDocumentEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLDocumentEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLDocumentEvents_onstopEventHandler m_onstopDelegate;

        public HTMLDocumentEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLDocumentEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLDocumentEvents_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLDocumentEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLDocumentEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLDocumentEvents_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLDocumentEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLDocumentEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLDocumentEvents_onselectionchangeEventHandler m_onselectionchangeDelegate;

        public HTMLDocumentEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLDocumentEvents_onmousewheelEventHandler m_onmousewheelDelegate;
    }

    /// <summary>
    /// Handler of the onfocusin event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onkeyupEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_onkeypressEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onmouseupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_ondragstartEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_onselectstartEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onstop event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_onstopEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onselectionchange event of HTMLDocumentEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents_onselectionchangeEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLDocumentEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents_onmousewheelEventHandler();
}
