using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLControlElementEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLControlElementEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLControlElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLControlElementEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLControlElementEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLControlElementEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLControlElementEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLControlElementEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLControlElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLControlElementEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLControlElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLControlElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLControlElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLControlElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLControlElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLControlElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLControlElementEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLControlElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLControlElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLControlElementEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLControlElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLControlElementEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLControlElementEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLControlElementEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLControlElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLControlElementEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLControlElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLControlElementEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLControlElementEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLControlElementEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLControlElementEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLControlElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLControlElementEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLControlElementEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLControlElementEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLControlElementEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLControlElementEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLControlElementEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLControlElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLControlElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLControlElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLControlElementEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLControlElementEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLControlElementEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLControlElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLControlElementEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLControlElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLControlElementEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLControlElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLControlElementEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLControlElementEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLControlElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLControlElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLControlElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLControlElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLControlElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLControlElementEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLControlElementEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLControlElementEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLControlElementEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLControlElementEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLControlElementEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLControlElementEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLControlElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLControlElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLControlElementEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLControlElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLControlElementEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
