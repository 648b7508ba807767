using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLElementEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLElementEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLElementEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLElementEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLElementEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLElementEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLElementEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLElementEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLElementEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLElementEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLElementEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLElementEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLElementEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLElementEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLElementEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLElementEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLElementEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLElementEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLElementEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLElementEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLElementEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLElementEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLElementEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLElementEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLElementEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLElementEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLElementEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLElementEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLElementEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLElementEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLElementEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLElementEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLElementEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLElementEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLElementEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLElementEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLElementEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLElementEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
