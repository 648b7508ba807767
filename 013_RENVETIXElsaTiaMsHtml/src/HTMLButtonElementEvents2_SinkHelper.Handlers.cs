using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLButtonElementEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLButtonElementEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLButtonElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLButtonElementEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLButtonElementEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLButtonElementEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLButtonElementEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLButtonElementEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLButtonElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLButtonElementEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLButtonElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLButtonElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLButtonElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLButtonElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLButtonElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLButtonElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLButtonElementEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLButtonElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLButtonElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLButtonElementEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLButtonElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLButtonElementEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLButtonElementEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLButtonElementEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLButtonElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLButtonElementEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLButtonElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLButtonElementEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLButtonElementEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLButtonElementEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLButtonElementEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLButtonElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLButtonElementEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLButtonElementEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLButtonElementEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLButtonElementEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLButtonElementEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLButtonElementEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLButtonElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLButtonElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLButtonElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLButtonElementEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLButtonElementEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLButtonElementEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLButtonElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLButtonElementEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLButtonElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLButtonElementEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLButtonElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLButtonElementEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLButtonElementEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLButtonElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLButtonElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLButtonElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLButtonElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLButtonElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLButtonElementEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLButtonElementEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLButtonElementEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLButtonElementEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLButtonElementEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLButtonElementEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLButtonElementEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLButtonElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLButtonElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLButtonElementEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLButtonElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLButtonElementEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
