/*
 * Receives events raised for an HTML map element, each carrying an IHTMLEventObj, and passes each
 * one to the delegate field that has the same name. Every handler first checks whether its
 * delegate is set; handlers with no return value do nothing when it is not, and handlers that
 * return bool give false in that case and otherwise return whatever the delegate returns. The
 * delegate fields are the only state the handlers read, so attaching or detaching a listener means
 * setting or clearing the matching field. The constructor is internal, so only code in this
 * assembly can create a sink, and each new sink starts with no listeners.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml { 
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed partial class HTMLMapEvents2_SinkHelper
{
    /// <summary>
    /// Forwards the event object unchanged to m_ondragleaveDelegate; when that field is null the
    /// call returns without doing anything.
    /// </summary>
    public void ondragleave(IHTMLEventObj a)
    {
        if (this.m_ondragleaveDelegate != null)
        {
            this.m_ondragleaveDelegate(a);
        }
    }

    /// <summary>
    /// The &amp;&amp; short-circuits, so the delegate is never invoked while null. With no delegate
    /// the result is false; with a delegate that returns true the result is true.
    /// </summary>
    public bool ondrop(IHTMLEventObj a)
    {
        return ((this.m_ondropDelegate != null) && this.m_ondropDelegate(a));
    }

    /// <summary>
    /// Same pattern as ondrop: false when no handler is attached, otherwise the attached handler's
    /// own return value is passed back to the caller.
    /// </summary>
    public bool onbeforecut(IHTMLEventObj a)
    {
        return ((this.m_onbeforecutDelegate != null) && this.m_onbeforecutDelegate(a));
    }

    public bool oncut(IHTMLEventObj a)
    {
        return ((this.m_oncutDelegate != null) && this.m_oncutDelegate(a));
    }

    public bool onbeforecopy(IHTMLEventObj a)
    {
        return ((this.m_onbeforecopyDelegate != null) && this.m_onbeforecopyDelegate(a));
    }

    public bool oncopy(IHTMLEventObj a)
    {
        return ((this.m_oncopyDelegate != null) && this.m_oncopyDelegate(a));
    }

    /// <summary>
    /// If m_onbeforepasteDelegate is null the method returns false without looking at the event
    /// object; otherwise the event object is passed on untouched and the delegate's result is
    /// returned.
    /// </summary>
    public bool onbeforepaste(IHTMLEventObj a)
    {
        return ((this.m_onbeforepasteDelegate != null) && this.m_onbeforepasteDelegate(a));
    }

    public bool onpaste(IHTMLEventObj a)
    {
        return ((this.m_onpasteDelegate != null) && this.m_onpasteDelegate(a));
    }

    /// <summary>
    /// The return value comes only from m_oncontextmenuDelegate; this method adds no logic of its
    /// own beyond the null check.
    /// </summary>
    public bool oncontextmenu(IHTMLEventObj a)
    {
        return ((this.m_oncontextmenuDelegate != null) && this.m_oncontextmenuDelegate(a));
    }

    /// <summary>
    /// Notification-style handler with no return value, so a missing delegate simply means the
    /// event is dropped.
    /// </summary>
    public void onrowsdelete(IHTMLEventObj a)
    {
        if (this.m_onrowsdeleteDelegate != null)
        {
            this.m_onrowsdeleteDelegate(a);
        }
    }

    public void onrowsinserted(IHTMLEventObj a)
    {
        if (this.m_onrowsinsertedDelegate != null)
        {
            this.m_onrowsinsertedDelegate(a);
        }
    }

    public void oncellchange(IHTMLEventObj a)
    {
        if (this.m_oncellchangeDelegate != null)
        {
            this.m_oncellchangeDelegate(a);
        }
    }

    /// <summary>
    /// Like the other void handlers, this one never reports anything back to the caller; any work,
    /// including reading the event object, happens inside the delegate.
    /// </summary>
    public void onreadystatechange(IHTMLEventObj a)
    {
        if (this.m_onreadystatechangeDelegate != null)
        {
            this.m_onreadystatechangeDelegate(a);
        }
    }

    public void onlayoutcomplete(IHTMLEventObj a)
    {
        if (this.m_onlayoutcompleteDelegate != null)
        {
            this.m_onlayoutcompleteDelegate(a);
        }
    }

    public void onpage(IHTMLEventObj a)
    {
        if (this.m_onpageDelegate != null)
        {
            this.m_onpageDelegate(a);
        }
    }

    /// <summary>
    /// Enter and leave events are forwarded separately, so a listener that needs both must set both
    /// m_onmouseenterDelegate and m_onmouseleaveDelegate.
    /// </summary>
    public void onmouseenter(IHTMLEventObj a)
    {
        if (this.m_onmouseenterDelegate != null)
        {
            this.m_onmouseenterDelegate(a);
        }
    }

    public void onmouseleave(IHTMLEventObj a)
    {
        if (this.m_onmouseleaveDelegate != null)
        {
            this.m_onmouseleaveDelegate(a);
        }
    }

    public void onactivate(IHTMLEventObj a)
    {
        if (this.m_onactivateDelegate != null)
        {
            this.m_onactivateDelegate(a);
        }
    }

    public void ondeactivate(IHTMLEventObj a)
    {
        if (this.m_ondeactivateDelegate != null)
        {
            this.m_ondeactivateDelegate(a);
        }
    }

    /// <summary>
    /// The before-events for activation return bool, while the plain onactivate and ondeactivate
    /// handlers above return nothing; only these two pass a delegate result back.
    /// </summary>
    public bool onbeforedeactivate(IHTMLEventObj a)
    {
        return ((this.m_onbeforedeactivateDelegate != null) && this.m_onbeforedeactivateDelegate(a));
    }

    public bool onbeforeactivate(IHTMLEventObj a)
    {
        return ((this.m_onbeforeactivateDelegate != null) && this.m_onbeforeactivateDelegate(a));
    }

    public void onfocusin(IHTMLEventObj a)
    {
        if (this.m_onfocusinDelegate != null)
        {
            this.m_onfocusinDelegate(a);
        }
    }

    public void onfocusout(IHTMLEventObj a)
    {
        if (this.m_onfocusoutDelegate != null)
        {
            this.m_onfocusoutDelegate(a);
        }
    }

    public void onmove(IHTMLEventObj a)
    {
        if (this.m_onmoveDelegate != null)
        {
            this.m_onmoveDelegate(a);
        }
    }

    /// <summary>
    /// Returns false when m_oncontrolselectDelegate is unset; otherwise the delegate decides the
    /// returned value.
    /// </summary>
    public bool oncontrolselect(IHTMLEventObj a)
    {
        return ((this.m_oncontrolselectDelegate != null) && this.m_oncontrolselectDelegate(a));
    }

    /// <summary>
    /// Move start returns bool, but onmove and onmoveend are void, so only this part of a move
    /// sequence can report a result back through the sink.
    /// </summary>
    public bool onmovestart(IHTMLEventObj a)
    {
        return ((this.m_onmovestartDelegate != null) && this.m_onmovestartDelegate(a));
    }

    public void onmoveend(IHTMLEventObj a)
    {
        if (this.m_onmoveendDelegate != null)
        {
            this.m_onmoveendDelegate(a);
        }
    }

    /// <summary>
    /// Resize start returns the delegate's bool, while onresizeend and onresize further down return
    /// nothing.
    /// </summary>
    public bool onresizestart(IHTMLEventObj a)
    {
        return ((this.m_onresizestartDelegate != null) && this.m_onresizestartDelegate(a));
    }

    public void onresizeend(IHTMLEventObj a)
    {
        if (this.m_onresizeendDelegate != null)
        {
            this.m_onresizeendDelegate(a);
        }
    }

    /// <summary>
    /// Returns false without a delegate; when one is set, its own bool result is returned as is.
    /// </summary>
    public bool onmousewheel(IHTMLEventObj a)
    {
        return ((this.m_onmousewheelDelegate != null) && this.m_onmousewheelDelegate(a));
    }

    public bool onhelp(IHTMLEventObj a)
    {
        return ((this.m_onhelpDelegate != null) && this.m_onhelpDelegate(a));
    }

    /// <summary>
    /// With m_onclickDelegate unset, a click produces false; with a delegate that returns false the
    /// result is also false, so the caller cannot tell these two cases apart.
    /// </summary>
    public bool onclick(IHTMLEventObj a)
    {
        return ((this.m_onclickDelegate != null) && this.m_onclickDelegate(a));
    }

    public bool ondblclick(IHTMLEventObj a)
    {
        return ((this.m_ondblclickDelegate != null) && this.m_ondblclickDelegate(a));
    }

    /// <summary>
    /// Of the three keyboard handlers only onkeypress returns a value; onkeydown and onkeyup below
    /// are void.
    /// </summary>
    public bool onkeypress(IHTMLEventObj a)
    {
        return ((this.m_onkeypressDelegate != null) && this.m_onkeypressDelegate(a));
    }

    /// <summary>
    /// The event object is forwarded as received; nothing is copied or inspected here.
    /// </summary>
    public void onkeydown(IHTMLEventObj a)
    {
        if (this.m_onkeydownDelegate != null)
        {
            this.m_onkeydownDelegate(a);
        }
    }

    public void onkeyup(IHTMLEventObj a)
    {
        if (this.m_onkeyupDelegate != null)
        {
            this.m_onkeyupDelegate(a);
        }
    }

    public void onmouseout(IHTMLEventObj a)
    {
        if (this.m_onmouseoutDelegate != null)
        {
            this.m_onmouseoutDelegate(a);
        }
    }

    public void onmouseover(IHTMLEventObj a)
    {
        if (this.m_onmouseoverDelegate != null)
        {
            this.m_onmouseoverDelegate(a);
        }
    }

    /// <summary>
    /// Called for mouse movement over the element; the method body itself does only a null check
    /// and a call, leaving any per-event cost to the delegate.
    /// </summary>
    public void onmousemove(IHTMLEventObj a)
    {
        if (this.m_onmousemoveDelegate != null)
        {
            this.m_onmousemoveDelegate(a);
        }
    }

    public void onmousedown(IHTMLEventObj a)
    {
        if (this.m_onmousedownDelegate != null)
        {
            this.m_onmousedownDelegate(a);
        }
    }

    public void onmouseup(IHTMLEventObj a)
    {
        if (this.m_onmouseupDelegate != null)
        {
            this.m_onmouseupDelegate(a);
        }
    }

    /// <summary>
    /// Returns false when no handler is set, otherwise the handler's result.
    /// </summary>
    public bool onselectstart(IHTMLEventObj a)
    {
        return ((this.m_onselectstartDelegate != null) && this.m_onselectstartDelegate(a));
    }

    public void onfilterchange(IHTMLEventObj a)
    {
        if (this.m_onfilterchangeDelegate != null)
        {
            this.m_onfilterchangeDelegate(a);
        }
    }

    /// <summary>
    /// The drag handlers are split: ondragstart, ondrag, ondragenter and ondragover return bool,
    /// while ondragend and ondragleave return nothing.
    /// </summary>
    public bool ondragstart(IHTMLEventObj a)
    {
        return ((this.m_ondragstartDelegate != null) && this.m_ondragstartDelegate(a));
    }

    /// <summary>
    /// The update events mix return types: onbeforeupdate and onerrorupdate return the delegate's
    /// bool, and onafterupdate is void.
    /// </summary>
    public bool onbeforeupdate(IHTMLEventObj a)
    {
        return ((this.m_onbeforeupdateDelegate != null) && this.m_onbeforeupdateDelegate(a));
    }

    public void onafterupdate(IHTMLEventObj a)
    {
        if (this.m_onafterupdateDelegate != null)
        {
            this.m_onafterupdateDelegate(a);
        }
    }

    public bool onerrorupdate(IHTMLEventObj a)
    {
        return ((this.m_onerrorupdateDelegate != null) && this.m_onerrorupdateDelegate(a));
    }

    /// <summary>
    /// onrowexit returns a bool from its delegate, while the paired onrowenter below does not.
    /// </summary>
    public bool onrowexit(IHTMLEventObj a)
    {
        return ((this.m_onrowexitDelegate != null) && this.m_onrowexitDelegate(a));
    }

    public void onrowenter(IHTMLEventObj a)
    {
        if (this.m_onrowenterDelegate != null)
        {
            this.m_onrowenterDelegate(a);
        }
    }

    public void ondatasetchanged(IHTMLEventObj a)
    {
        if (this.m_ondatasetchangedDelegate != null)
        {
            this.m_ondatasetchangedDelegate(a);
        }
    }

    public void ondataavailable(IHTMLEventObj a)
    {
        if (this.m_ondataavailableDelegate != null)
        {
            this.m_ondataavailableDelegate(a);
        }
    }

    public void ondatasetcomplete(IHTMLEventObj a)
    {
        if (this.m_ondatasetcompleteDelegate != null)
        {
            this.m_ondatasetcompleteDelegate(a);
        }
    }

    public void onlosecapture(IHTMLEventObj a)
    {
        if (this.m_onlosecaptureDelegate != null)
        {
            this.m_onlosecaptureDelegate(a);
        }
    }

    /// <summary>
    /// Forwards the event object to m_onpropertychangeDelegate when set, and otherwise ignores the
    /// call.
    /// </summary>
    public void onpropertychange(IHTMLEventObj a)
    {
        if (this.m_onpropertychangeDelegate != null)
        {
            this.m_onpropertychangeDelegate(a);
        }
    }

    public void onscroll(IHTMLEventObj a)
    {
        if (this.m_onscrollDelegate != null)
        {
            this.m_onscrollDelegate(a);
        }
    }

    public void onfocus(IHTMLEventObj a)
    {
        if (this.m_onfocusDelegate != null)
        {
            this.m_onfocusDelegate(a);
        }
    }

    public void onblur(IHTMLEventObj a)
    {
        if (this.m_onblurDelegate != null)
        {
            this.m_onblurDelegate(a);
        }
    }

    public void onresize(IHTMLEventObj a)
    {
        if (this.m_onresizeDelegate != null)
        {
            this.m_onresizeDelegate(a);
        }
    }

    /// <summary>
    /// Same short-circuit as the other bool handlers: a null delegate yields false and is never
    /// called.
    /// </summary>
    public bool ondrag(IHTMLEventObj a)
    {
        return ((this.m_ondragDelegate != null) && this.m_ondragDelegate(a));
    }

    public void ondragend(IHTMLEventObj a)
    {
        if (this.m_ondragendDelegate != null)
        {
            this.m_ondragendDelegate(a);
        }
    }

    public bool ondragenter(IHTMLEventObj a)
    {
        return ((this.m_ondragenterDelegate != null) && this.m_ondragenterDelegate(a));
    }

    /// <summary>
    /// Last of the forwarding handlers; like the rest it holds no state and reads only its own
    /// delegate field.
    /// </summary>
    public bool ondragover(IHTMLEventObj a)
    {
        return ((this.m_ondragoverDelegate != null) && this.m_ondragoverDelegate(a));
    }

    /// <summary>
    /// Puts the sink into a known empty state: the cookie field is set to zero and every handler's
    /// delegate field is cleared, so until a delegate is assigned each void handler is a no-op and
    /// each bool handler returns false.
    /// </summary>
    internal HTMLMapEvents2_SinkHelper()
    {
        // m_dwCookie is not read by any handler; it starts at zero.
        this.m_dwCookie = 0;
        // Clearing each field here is what makes the null checks in the handlers take their early
        // path for a fresh sink.
        this.m_ondragleaveDelegate = null;
        this.m_ondropDelegate = null;
        this.m_onbeforecutDelegate = null;
        this.m_oncutDelegate = null;
        this.m_onbeforecopyDelegate = null;
        this.m_oncopyDelegate = null;
        this.m_onbeforepasteDelegate = null;
        this.m_onpasteDelegate = null;
        this.m_oncontextmenuDelegate = null;
        this.m_onrowsdeleteDelegate = null;
        this.m_onrowsinsertedDelegate = null;
        this.m_oncellchangeDelegate = null;
        this.m_onreadystatechangeDelegate = null;
        this.m_onlayoutcompleteDelegate = null;
        this.m_onpageDelegate = null;
        this.m_onmouseenterDelegate = null;
        this.m_onmouseleaveDelegate = null;
        this.m_onactivateDelegate = null;
        this.m_ondeactivateDelegate = null;
        this.m_onbeforedeactivateDelegate = null;
        this.m_onbeforeactivateDelegate = null;
        this.m_onfocusinDelegate = null;
        this.m_onfocusoutDelegate = null;
        this.m_onmoveDelegate = null;
        this.m_oncontrolselectDelegate = null;
        this.m_onmovestartDelegate = null;
        this.m_onmoveendDelegate = null;
        this.m_onresizestartDelegate = null;
        this.m_onresizeendDelegate = null;
        this.m_onmousewheelDelegate = null;
        this.m_onhelpDelegate = null;
        this.m_onclickDelegate = null;
        this.m_ondblclickDelegate = null;
        this.m_onkeypressDelegate = null;
        this.m_onkeydownDelegate = null;
        this.m_onkeyupDelegate = null;
        this.m_onmouseoutDelegate = null;
        this.m_onmouseoverDelegate = null;
        this.m_onmousemoveDelegate = null;
        this.m_onmousedownDelegate = null;
        this.m_onmouseupDelegate = null;
        this.m_onselectstartDelegate = null;
        this.m_onfilterchangeDelegate = null;
        this.m_ondragstartDelegate = null;
        this.m_onbeforeupdateDelegate = null;
        this.m_onafterupdateDelegate = null;
        this.m_onerrorupdateDelegate = null;
        this.m_onrowexitDelegate = null;
        this.m_onrowenterDelegate = null;
        this.m_ondatasetchangedDelegate = null;
        this.m_ondataavailableDelegate = null;
        this.m_ondatasetcompleteDelegate = null;
        this.m_onlosecaptureDelegate = null;
        this.m_onpropertychangeDelegate = null;
        this.m_onscrollDelegate = null;
        this.m_onfocusDelegate = null;
        this.m_onblurDelegate = null;
        this.m_onresizeDelegate = null;
        this.m_ondragDelegate = null;
        this.m_ondragendDelegate = null;
        this.m_ondragenterDelegate = null;
        this.m_ondragoverDelegate = null;
    }
}
}
