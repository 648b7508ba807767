using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLSelectElementEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLSelectElementEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLSelectElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLSelectElementEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLSelectElementEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLSelectElementEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLSelectElementEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLSelectElementEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLSelectElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLSelectElementEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLSelectElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLSelectElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLSelectElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLSelectElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLSelectElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLSelectElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLSelectElementEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLSelectElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLSelectElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLSelectElementEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLSelectElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLSelectElementEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLSelectElementEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLSelectElementEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLSelectElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLSelectElementEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLSelectElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLSelectElementEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLSelectElementEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLSelectElementEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLSelectElementEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLSelectElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLSelectElementEvents2_onchangeEventHandler m_onchangeDelegate;

        public HTMLSelectElementEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLSelectElementEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLSelectElementEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLSelectElementEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLSelectElementEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLSelectElementEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLSelectElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLSelectElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLSelectElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLSelectElementEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLSelectElementEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLSelectElementEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLSelectElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLSelectElementEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLSelectElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLSelectElementEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLSelectElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLSelectElementEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLSelectElementEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLSelectElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLSelectElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLSelectElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLSelectElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLSelectElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLSelectElementEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLSelectElementEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLSelectElementEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLSelectElementEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLSelectElementEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLSelectElementEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLSelectElementEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLSelectElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onchange event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLSelectElementEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLSelectElementEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLSelectElementEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLSelectElementEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
