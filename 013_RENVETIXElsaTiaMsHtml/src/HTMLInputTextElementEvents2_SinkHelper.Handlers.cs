using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLInputTextElementEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLInputTextElementEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLInputTextElementEvents2_onloadEventHandler m_onloadDelegate;

        public HTMLInputTextElementEvents2_onerrorEventHandler m_onerrorDelegate;

        public HTMLInputTextElementEvents2_onabortEventHandler m_onabortDelegate;

        public HTMLInputTextElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLInputTextElementEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLInputTextElementEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLInputTextElementEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLInputTextElementEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLInputTextElementEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLInputTextElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLInputTextElementEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLInputTextElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLInputTextElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLInputTextElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLInputTextElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLInputTextElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLInputTextElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLInputTextElementEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLInputTextElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLInputTextElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLInputTextElementEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLInputTextElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLInputTextElementEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLInputTextElementEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLInputTextElementEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLInputTextElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLInputTextElementEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLInputTextElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLInputTextElementEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLInputTextElementEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLInputTextElementEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLInputTextElementEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLInputTextElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLInputTextElementEvents2_onchangeEventHandler m_onchangeDelegate;

        public HTMLInputTextElementEvents2_onselectEventHandler m_onselectDelegate;

        public HTMLInputTextElementEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLInputTextElementEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLInputTextElementEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLInputTextElementEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLInputTextElementEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLInputTextElementEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLInputTextElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLInputTextElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLInputTextElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLInputTextElementEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLInputTextElementEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLInputTextElementEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLInputTextElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLInputTextElementEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLInputTextElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLInputTextElementEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLInputTextElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLInputTextElementEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLInputTextElementEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLInputTextElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLInputTextElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLInputTextElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLInputTextElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLInputTextElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLInputTextElementEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLInputTextElementEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLInputTextElementEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLInputTextElementEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLInputTextElementEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLInputTextElementEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLInputTextElementEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLInputTextElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the onload event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onloadEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerror event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onerrorEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onabort event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onabortEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragleave event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onchange event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselect event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLInputTextElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLInputTextElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
