using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// Handler of the ondragleave event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void ondragleaveEventHandler();

    /// <summary>
    /// Handler of the ondrop event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool ondropEventHandler();

    /// <summary>
    /// Handler of the onbeforecut event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onbeforecutEventHandler();

    /// <summary>
    /// Handler of the oncut event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool oncutEventHandler();

    /// <summary>
    /// Handler of the onbeforecopy event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onbeforecopyEventHandler();

    /// <summary>
    /// Handler of the oncopy event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool oncopyEventHandler();

    /// <summary>
    /// Handler of the onbeforepaste event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onbeforepasteEventHandler();

    /// <summary>
    /// Handler of the onpaste event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onpasteEventHandler();

    /// <summary>
    /// Handler of the oncontextmenu event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool oncontextmenuEventHandler();

    /// <summary>
    /// Handler of the onrowsdelete event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onrowsdeleteEventHandler();

    /// <summary>
    /// Handler of the onrowsinserted event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onrowsinsertedEventHandler();

    /// <summary>
    /// Handler of the oncellchange event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void oncellchangeEventHandler();

    /// <summary>
    /// Handler of the onreadystatechange event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onreadystatechangeEventHandler();

    /// <summary>
    /// Handler of the onbeforeeditfocus event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onbeforeeditfocusEventHandler();

    /// <summary>
    /// Handler of the onlayoutcomplete event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onlayoutcompleteEventHandler();

    /// <summary>
    /// Handler of the onpage event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onpageEventHandler();

    /// <summary>
    /// Handler of the onbeforedeactivate event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onbeforedeactivateEventHandler();

    /// <summary>
    /// Handler of the onbeforeactivate event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onbeforeactivateEventHandler();

    /// <summary>
    /// Handler of the onmove event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onmoveEventHandler();

    /// <summary>
    /// Handler of the oncontrolselect event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool oncontrolselectEventHandler();

    /// <summary>
    /// Handler of the onmovestart event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onmovestartEventHandler();

    /// <summary>
    /// Handler of the onmoveend event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onmoveendEventHandler();

    /// <summary>
    /// Handler of the onresizestart event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onresizestartEventHandler();

    /// <summary>
    /// Handler of the onresizeend event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onresizeendEventHandler();

    /// <summary>
    /// Handler of the onmouseenter event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onmouseenterEventHandler();

    /// <summary>
    /// Handler of the onmouseleave event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onmouseleaveEventHandler();

    /// <summary>
    /// Handler of the onmousewheel event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onmousewheelEventHandler();

    /// <summary>
    /// Handler of the onactivate event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onactivateEventHandler();

    /// <summary>
    /// Handler of the ondeactivate event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void ondeactivateEventHandler();

    /// <summary>
    /// Handler of the onfocusin event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onfocusinEventHandler();

    /// <summary>
    /// Handler of the onfocusout event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onfocusoutEventHandler();

    /// <summary>
    /// Handler of the onerror event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onerrorEventHandler();

    /// <summary>
    /// Handler of the onhelp event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onhelpEventHandler();

    /// <summary>
    /// Handler of the onclick event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onclickEventHandler();

    /// <summary>
    /// Handler of the ondblclick event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool ondblclickEventHandler();

    /// <summary>
    /// Handler of the onkeypress event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onkeypressEventHandler();

    /// <summary>
    /// Handler of the onkeydown event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onkeydownEventHandler();

    /// <summary>
    /// Handler of the onkeyup event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onkeyupEventHandler();

    /// <summary>
    /// Handler of the onmouseout event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onmouseoutEventHandler();

    /// <summary>
    /// Handler of the onmouseover event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onmouseoverEventHandler();

    /// <summary>
    /// Handler of the onmousemove event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onmousemoveEventHandler();

    /// <summary>
    /// Handler of the onmousedown event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onmousedownEventHandler();

    /// <summary>
    /// Handler of the onmouseup event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onmouseupEventHandler();

    /// <summary>
    /// Handler of the onselectstart event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onselectstartEventHandler();

    /// <summary>
    /// Handler of the onfilterchange event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onfilterchangeEventHandler();

    /// <summary>
    /// Handler of the ondragstart event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool ondragstartEventHandler();

    /// <summary>
    /// Handler of the onbeforeupdate event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onbeforeupdateEventHandler();

    /// <summary>
    /// Handler of the onafterupdate event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onafterupdateEventHandler();

    /// <summary>
    /// Handler of the onerrorupdate event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onerrorupdateEventHandler();

    /// <summary>
    /// Handler of the onrowexit event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool onrowexitEventHandler();

    /// <summary>
    /// Handler of the onrowenter event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onrowenterEventHandler();

    /// <summary>
    /// Handler of the ondatasetchanged event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void ondatasetchangedEventHandler();

    /// <summary>
    /// Handler of the ondataavailable event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void ondataavailableEventHandler();

    /// <summary>
    /// Handler of the ondatasetcomplete event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void ondatasetcompleteEventHandler();

    /// <summary>
    /// Handler of the onlosecapture event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onlosecaptureEventHandler();

    /// <summary>
    /// Handler of the onpropertychange event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onpropertychangeEventHandler();

    /// <summary>
    /// Handler of the onscroll event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onscrollEventHandler();

    /// <summary>
    /// Handler of the onfocus event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onfocusEventHandler();

    /// <summary>
    /// Handler of the onblur event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onblurEventHandler();

    /// <summary>
    /// Handler of the onresize event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void onresizeEventHandler();

    /// <summary>
    /// Handler of the ondrag event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool ondragEventHandler();

    /// <summary>
    /// Handler of the ondragend event of HTMLScriptEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void ondragendEventHandler();

    /// <summary>
    /// Handler of the ondragenter event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool ondragenterEventHandler();

    /// <summary>
    /// Handler of the ondragover event of HTMLScriptEvents. Its answer is the event's return value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool ondragoverEventHandler();
}
