using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLDocumentEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLDocumentEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLDocumentEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLDocumentEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLDocumentEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLDocumentEvents2_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;

        public HTMLDocumentEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLDocumentEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLDocumentEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLDocumentEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLDocumentEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLDocumentEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLDocumentEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLDocumentEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLDocumentEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLDocumentEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLDocumentEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLDocumentEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLDocumentEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLDocumentEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLDocumentEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLDocumentEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLDocumentEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLDocumentEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLDocumentEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLDocumentEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLDocumentEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLDocumentEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLDocumentEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLDocumentEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLDocumentEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLDocumentEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLDocumentEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLDocumentEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLDocumentEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLDocumentEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLDocumentEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLDocumentEvents2_onselectionchangeEventHandler m_onselectionchangeDelegate;

        public HTMLDocumentEvents2_onstopEventHandler m_onstopDelegate;

        public HTMLDocumentEvents2_onafterupdateEventHandler m_onafterupdateDelegate;
    }

    /// <summary>
    /// Handler of the onactivate event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onbeforeeditfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectionchange event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onselectionchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onstop event of HTMLDocumentEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLDocumentEvents2_onstopEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLDocumentEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLDocumentEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);
}
