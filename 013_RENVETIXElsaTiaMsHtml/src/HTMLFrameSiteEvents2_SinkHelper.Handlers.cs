using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// Handler of the onbeforecut event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onbeforecutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncut event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_oncutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onbeforecopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncopy event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_oncopyEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onbeforepasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpaste event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onpasteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncellchange event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onlayoutcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpage event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onpageEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseenter event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onmouseenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseleave event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onmouseleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onactivate event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondeactivate event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusin event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocusout event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmove event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onmoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmovestart event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onmovestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmoveend event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onmoveendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizestart event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onresizestartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresizeend event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onresizeendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousewheel event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onload event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onloadEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onhelp event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onclick event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondblclick event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeypress event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeydown event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onkeyup event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseout event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseover event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousemove event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmousedown event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onmouseup event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onselectstart event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfilterchange event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onfilterchangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragstart event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onafterupdate event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowexit event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onrowenter event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondataavailable event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onlosecapture event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onlosecaptureEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onpropertychange event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onscroll event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onscrollEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onfocus event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onfocusEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onblur event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onblurEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the onresize event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_onresizeEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrag event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_ondragEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragend event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_ondragendEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragenter event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_ondragenterEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragover event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_ondragoverEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondragleave event of HTMLFrameSiteEvents2.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLFrameSiteEvents2_ondragleaveEventHandler(IHTMLEventObj pEvtObj);

    /// <summary>
    /// Handler of the ondrop event of HTMLFrameSiteEvents2. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLFrameSiteEvents2_ondropEventHandler(IHTMLEventObj pEvtObj);
}
