using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// The handler fields of the sink: one delegate per event of HTMLTextContainerEvents2, null while no handler is
    /// registered, and the connection cookie of the advise.
    /// </summary>
    public sealed partial class HTMLTextContainerEvents2_SinkHelper
    {
        public int m_dwCookie;

        public HTMLTextContainerEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        public HTMLTextContainerEvents2_ondropEventHandler m_ondropDelegate;

        public HTMLTextContainerEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLTextContainerEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLTextContainerEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLTextContainerEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLTextContainerEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLTextContainerEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLTextContainerEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLTextContainerEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLTextContainerEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLTextContainerEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLTextContainerEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLTextContainerEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLTextContainerEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLTextContainerEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLTextContainerEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLTextContainerEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLTextContainerEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLTextContainerEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLTextContainerEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLTextContainerEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLTextContainerEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLTextContainerEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLTextContainerEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLTextContainerEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLTextContainerEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLTextContainerEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLTextContainerEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLTextContainerEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLTextContainerEvents2_onchangeEventHandler m_onchangeDelegate;

        public HTMLTextContainerEvents2_onselectEventHandler m_onselectDelegate;

        public HTMLTextContainerEvents2_onhelpEventHandler m_onhelpDelegate;

        public HTMLTextContainerEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLTextContainerEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLTextContainerEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLTextContainerEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLTextContainerEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLTextContainerEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLTextContainerEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLTextContainerEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLTextContainerEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLTextContainerEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLTextContainerEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLTextContainerEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLTextContainerEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLTextContainerEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLTextContainerEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLTextContainerEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLTextContainerEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLTextContainerEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLTextContainerEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLTextContainerEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLTextContainerEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLTextContainerEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLTextContainerEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLTextContainerEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLTextContainerEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLTextContainerEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLTextContainerEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLTextContainerEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLTextContainerEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLTextContainerEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLTextContainerEvents2_ondragoverEventHandler m_ondragoverDelegate;
    }

    /// <summary>
    /// Handler of the ondragleave event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecut event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onchange event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselect event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLTextContainerEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLTextContainerEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLTextContainerEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLTextContainerEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);
}
