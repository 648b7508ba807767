using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLLabelEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLLabelEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLLabelEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLLabelEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLLabelEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLLabelEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLLabelEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLLabelEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLLabelEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLLabelEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLLabelEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLLabelEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLLabelEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLLabelEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLLabelEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLLabelEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLLabelEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLLabelEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLLabelEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLLabelEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLLabelEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLLabelEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLLabelEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLLabelEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLLabelEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLLabelEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLLabelEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLLabelEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLLabelEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLLabelEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLLabelEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLLabelEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLLabelEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLLabelEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLLabelEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLLabelEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLLabelEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLLabelEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLLabelEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLLabelEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLLabelEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLLabelEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLLabelEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLLabelEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLLabelEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLLabelEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLLabelEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLLabelEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLLabelEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLLabelEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLLabelEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLLabelEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLLabelEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLLabelEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLLabelEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLLabelEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLLabelEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLLabelEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLLabelEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLLabelEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLLabelEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLLabelEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLLabelEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLLabelEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLLabelEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLLabelEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
