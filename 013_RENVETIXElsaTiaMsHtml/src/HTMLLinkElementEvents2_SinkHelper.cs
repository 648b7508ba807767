/*
 * Forwards the events of the HTMLLinkElementEvents2 interface to optional delegate fields, with
 * one field for each event method. Each event method reads its own field and, when a delegate is
 * set, invokes it with the IHTMLEventObj it received; when the field is null the event is dropped.
 * Methods that return System.Boolean hand the delegate's result back to the caller and report
 * false when no delegate is set, while void methods return nothing either way. The internal
 * constructor sets m_dwCookie to 0 and every delegate field to null, so a new instance ignores all
 * events until code in the same assembly assigns delegates. Events share no state beyond these
 * per-event fields.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class HTMLLinkElementEvents2_SinkHelper : HTMLLinkElementEvents2
    {

        // Event firing helpers...
        public void ondragleave(IHTMLEventObj a)
        {
            // The null check is what makes an unassigned event harmless: with no delegate,
            // ondragleave returns without doing anything. An exception thrown by an assigned
            // delegate is not caught here, so it propagates to whoever raised the event.
            if (m_ondragleaveDelegate != null)
            {
                // The received IHTMLEventObj is passed straight through, with no inspection or
                // wrapping, so the handler sees the same object the caller supplied.
                m_ondragleaveDelegate(a);
                return;
            }
        }
        public System.Boolean ondrop(IHTMLEventObj a)
        {
            // The && short-circuits: if m_ondropDelegate is null the result is false and no call
            // is made; otherwise the result is exactly what the delegate returns. For example,
            // with no handler ondrop yields false, and with a handler returning true it yields
            // true. If the field holds a combined delegate, every handler in its invocation list
            // runs, but only the last one's return value comes back.
            return m_ondropDelegate != null && m_ondropDelegate(a);
        }
        public System.Boolean onbeforecut(IHTMLEventObj a)
        {
            // As with ondrop, the caller cannot tell "no handler assigned" from "a handler that
            // returned false", because both produce false.
            return m_onbeforecutDelegate != null && m_onbeforecutDelegate(a);
        }
        public System.Boolean oncut(IHTMLEventObj a)
        {
            return m_oncutDelegate != null && m_oncutDelegate(a);
        }
        public System.Boolean onbeforecopy(IHTMLEventObj a)
        {
            return m_onbeforecopyDelegate != null && m_onbeforecopyDelegate(a);
        }
        public System.Boolean oncopy(IHTMLEventObj a)
        {
            return m_oncopyDelegate != null && m_oncopyDelegate(a);
        }
        public System.Boolean onbeforepaste(IHTMLEventObj a)
        {
            return m_onbeforepasteDelegate != null && m_onbeforepasteDelegate(a);
        }
        public System.Boolean onpaste(IHTMLEventObj a)
        {
            return m_onpasteDelegate != null && m_onpasteDelegate(a);
        }
        public System.Boolean oncontextmenu(IHTMLEventObj a)
        {
            // For true to reach the caller, a delegate must be assigned and must return true.
            // Setting the field back to null makes the next oncontextmenu return false again.
            return m_oncontextmenuDelegate != null && m_oncontextmenuDelegate(a);
        }
        public void onrowsdelete(IHTMLEventObj a)
        {
            if (m_onrowsdeleteDelegate != null)
            {
                // Void events follow the ondragleave pattern: the delegate runs only when set, and
                // nothing is reported back to the caller whether or not it ran.
                m_onrowsdeleteDelegate(a);
                return;
            }
        }
        public void onrowsinserted(IHTMLEventObj a)
        {
            if (m_onrowsinsertedDelegate != null)
            {
                m_onrowsinsertedDelegate(a);
                return;
            }
        }
        public void oncellchange(IHTMLEventObj a)
        {
            if (m_oncellchangeDelegate != null)
            {
                m_oncellchangeDelegate(a);
                return;
            }
        }
        public void onreadystatechange(IHTMLEventObj a)
        {
            if (m_onreadystatechangeDelegate != null)
            {
                // onreadystatechange is void, so any outcome the handler wants to record has to go
                // through the IHTMLEventObj argument or the handler's own state.
                m_onreadystatechangeDelegate(a);
                return;
            }
        }
        public void onlayoutcomplete(IHTMLEventObj a)
        {
            if (m_onlayoutcompleteDelegate != null)
            {
                m_onlayoutcompleteDelegate(a);
                return;
            }
        }
        public void onpage(IHTMLEventObj a)
        {
            if (m_onpageDelegate != null)
            {
                m_onpageDelegate(a);
                return;
            }
        }
        public void onmouseenter(IHTMLEventObj a)
        {
            if (m_onmouseenterDelegate != null)
            {
                m_onmouseenterDelegate(a);
                return;
            }
        }
        public void onmouseleave(IHTMLEventObj a)
        {
            if (m_onmouseleaveDelegate != null)
            {
                m_onmouseleaveDelegate(a);
                return;
            }
        }
        public void onactivate(IHTMLEventObj a)
        {
            if (m_onactivateDelegate != null)
            {
                m_onactivateDelegate(a);
                return;
            }
        }
        public void ondeactivate(IHTMLEventObj a)
        {
            if (m_ondeactivateDelegate != null)
            {
                m_ondeactivateDelegate(a);
                return;
            }
        }
        public System.Boolean onbeforedeactivate(IHTMLEventObj a)
        {
            // onbeforedeactivate returns the delegate's Boolean, while ondeactivate above is void,
            // so only the "before" event of this pair can pass a value back.
            return m_onbeforedeactivateDelegate != null && m_onbeforedeactivateDelegate(a);
        }
        public System.Boolean onbeforeactivate(IHTMLEventObj a)
        {
            // Same split as the deactivate pair: onbeforeactivate returns the delegate's Boolean
            // and onactivate is void.
            return m_onbeforeactivateDelegate != null && m_onbeforeactivateDelegate(a);
        }
        public void onfocusin(IHTMLEventObj a)
        {
            if (m_onfocusinDelegate != null)
            {
                m_onfocusinDelegate(a);
                return;
            }
        }
        public void onfocusout(IHTMLEventObj a)
        {
            if (m_onfocusoutDelegate != null)
            {
                m_onfocusoutDelegate(a);
                return;
            }
        }
        public void onmove(IHTMLEventObj a)
        {
            if (m_onmoveDelegate != null)
            {
                m_onmoveDelegate(a);
                return;
            }
        }
        public System.Boolean oncontrolselect(IHTMLEventObj a)
        {
            // oncontrolselect yields false without a handler, or the handler's own Boolean when
            // one is assigned.
            return m_oncontrolselectDelegate != null && m_oncontrolselectDelegate(a);
        }
        public System.Boolean onmovestart(IHTMLEventObj a)
        {
            // Unlike onmoveend below, which is void, onmovestart returns the delegate's Boolean
            // result, so only the start of the move pair can report a value back.
            return m_onmovestartDelegate != null && m_onmovestartDelegate(a);
        }
        public void onmoveend(IHTMLEventObj a)
        {
            if (m_onmoveendDelegate != null)
            {
                m_onmoveendDelegate(a);
                return;
            }
        }
        public System.Boolean onresizestart(IHTMLEventObj a)
        {
            // The resize pair mirrors the move pair: onresizestart passes back the handler's
            // Boolean, and onresizeend returns nothing.
            return m_onresizestartDelegate != null && m_onresizestartDelegate(a);
        }
        public void onresizeend(IHTMLEventObj a)
        {
            if (m_onresizeendDelegate != null)
            {
                m_onresizeendDelegate(a);
                return;
            }
        }
        public System.Boolean onmousewheel(IHTMLEventObj a)
        {
            // A mouse-wheel handler's Boolean is returned unchanged; with no handler the result is
            // false.
            return m_onmousewheelDelegate != null && m_onmousewheelDelegate(a);
        }
        public void onload(IHTMLEventObj a)
        {
            if (m_onloadDelegate != null)
            {
                m_onloadDelegate(a);
                return;
            }
        }
        public void onerror(IHTMLEventObj a)
        {
            if (m_onerrorDelegate != null)
            {
                m_onerrorDelegate(a);
                return;
            }
        }
        public System.Boolean onhelp(IHTMLEventObj a)
        {
            // onhelp, onclick, ondblclick and onkeypress all use the short-circuit form, so each
            // returns false until its own field is set.
            return m_onhelpDelegate != null && m_onhelpDelegate(a);
        }
        public System.Boolean onclick(IHTMLEventObj a)
        {
            return m_onclickDelegate != null && m_onclickDelegate(a);
        }
        public System.Boolean ondblclick(IHTMLEventObj a)
        {
            return m_ondblclickDelegate != null && m_ondblclickDelegate(a);
        }
        public System.Boolean onkeypress(IHTMLEventObj a)
        {
            return m_onkeypressDelegate != null && m_onkeypressDelegate(a);
        }
        /// <summary>
        /// onkeydown and onkeyup are void, unlike onkeypress just above, so only the key-press
        /// handler's result reaches the caller.
        /// </summary>
        public void onkeydown(IHTMLEventObj a)
        {
            if (m_onkeydownDelegate != null)
            {
                m_onkeydownDelegate(a);
                return;
            }
        }
        public void onkeyup(IHTMLEventObj a)
        {
            if (m_onkeyupDelegate != null)
            {
                m_onkeyupDelegate(a);
                return;
            }
        }
        public void onmouseout(IHTMLEventObj a)
        {
            if (m_onmouseoutDelegate != null)
            {
                m_onmouseoutDelegate(a);
                return;
            }
        }
        public void onmouseover(IHTMLEventObj a)
        {
            if (m_onmouseoverDelegate != null)
            {
                m_onmouseoverDelegate(a);
                return;
            }
        }
        public void onmousemove(IHTMLEventObj a)
        {
            if (m_onmousemoveDelegate != null)
            {
                m_onmousemoveDelegate(a);
                return;
            }
        }
        public void onmousedown(IHTMLEventObj a)
        {
            if (m_onmousedownDelegate != null)
            {
                m_onmousedownDelegate(a);
                return;
            }
        }
        public void onmouseup(IHTMLEventObj a)
        {
            if (m_onmouseupDelegate != null)
            {
                m_onmouseupDelegate(a);
                return;
            }
        }
        public System.Boolean onselectstart(IHTMLEventObj a)
        {
            // onselectstart returns false until m_onselectstartDelegate is assigned; after that it
            // returns whatever that delegate returns for the given event object.
            return m_onselectstartDelegate != null && m_onselectstartDelegate(a);
        }
        public void onfilterchange(IHTMLEventObj a)
        {
            if (m_onfilterchangeDelegate != null)
            {
                m_onfilterchangeDelegate(a);
                return;
            }
        }
        public System.Boolean ondragstart(IHTMLEventObj a)
        {
            // ondragstart returns a Boolean, while ondragend further down is void, the same
            // start/end split as move and resize.
            return m_ondragstartDelegate != null && m_ondragstartDelegate(a);
        }
        public System.Boolean onbeforeupdate(IHTMLEventObj a)
        {
            // onbeforeupdate returns the handler's Boolean, while onafterupdate below is void.
            return m_onbeforeupdateDelegate != null && m_onbeforeupdateDelegate(a);
        }
        public void onafterupdate(IHTMLEventObj a)
        {
            if (m_onafterupdateDelegate != null)
            {
                m_onafterupdateDelegate(a);
                return;
            }
        }
        public System.Boolean onerrorupdate(IHTMLEventObj a)
        {
            // onerrorupdate and onrowexit below also return false without a handler and the
            // handler's value with one. Their counterparts onrowenter and the dataset events are
            // void.
            return m_onerrorupdateDelegate != null && m_onerrorupdateDelegate(a);
        }
        public System.Boolean onrowexit(IHTMLEventObj a)
        {
            return m_onrowexitDelegate != null && m_onrowexitDelegate(a);
        }
        public void onrowenter(IHTMLEventObj a)
        {
            if (m_onrowenterDelegate != null)
            {
                m_onrowenterDelegate(a);
                return;
            }
        }
        public void ondatasetchanged(IHTMLEventObj a)
        {
            if (m_ondatasetchangedDelegate != null)
            {
                m_ondatasetchangedDelegate(a);
                return;
            }
        }
        public void ondataavailable(IHTMLEventObj a)
        {
            if (m_ondataavailableDelegate != null)
            {
                m_ondataavailableDelegate(a);
                return;
            }
        }
        public void ondatasetcomplete(IHTMLEventObj a)
        {
            if (m_ondatasetcompleteDelegate != null)
            {
                m_ondatasetcompleteDelegate(a);
                return;
            }
        }
        public void onlosecapture(IHTMLEventObj a)
        {
            if (m_onlosecaptureDelegate != null)
            {
                m_onlosecaptureDelegate(a);
                return;
            }
        }
        public void onpropertychange(IHTMLEventObj a)
        {
            if (m_onpropertychangeDelegate != null)
            {
                // onpropertychange forwards every call it receives without filtering, so the
                // handler runs once per incoming call.
                m_onpropertychangeDelegate(a);
                return;
            }
        }
        public void onscroll(IHTMLEventObj a)
        {
            if (m_onscrollDelegate != null)
            {
                m_onscrollDelegate(a);
                return;
            }
        }
        public void onfocus(IHTMLEventObj a)
        {
            if (m_onfocusDelegate != null)
            {
                m_onfocusDelegate(a);
                return;
            }
        }
        public void onblur(IHTMLEventObj a)
        {
            if (m_onblurDelegate != null)
            {
                m_onblurDelegate(a);
                return;
            }
        }
        public void onresize(IHTMLEventObj a)
        {
            if (m_onresizeDelegate != null)
            {
                m_onresizeDelegate(a);
                return;
            }
        }
        public System.Boolean ondrag(IHTMLEventObj a)
        {
            // ondrag, ondragenter and ondragover return the handler's Boolean, while ondragend and
            // ondragleave are void, so within the drag sequence only these three can pass a value
            // back.
            return m_ondragDelegate != null && m_ondragDelegate(a);
        }
        public void ondragend(IHTMLEventObj a)
        {
            if (m_ondragendDelegate != null)
            {
                m_ondragendDelegate(a);
                return;
            }
        }
        public System.Boolean ondragenter(IHTMLEventObj a)
        {
            return m_ondragenterDelegate != null && m_ondragenterDelegate(a);
        }
        public System.Boolean ondragover(IHTMLEventObj a)
        {
            return m_ondragoverDelegate != null && m_ondragoverDelegate(a);
        }
        /// <summary>
        /// Internal, so only code in the same assembly can create a sink; external code receives
        /// instances rather than building them.
        /// </summary>
        internal HTMLLinkElementEvents2_SinkHelper()
            :
            base()
        {
            // m_dwCookie starts at 0 here; nothing in the event methods reads or changes it.
            m_dwCookie = 0;
            // Every delegate field is set to null explicitly, which is also the default for
            // reference fields. In this state each void event method returns at once and each
            // Boolean one returns false.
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
            this.m_onloadDelegate = null;
            this.m_onerrorDelegate = null;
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
            // m_ondragoverDelegate is the last of the per-event fields reset here; an event method
            // added later needs its own field cleared alongside these so it starts in the same
            // null state.
            this.m_ondragoverDelegate = null;
            // The constructor ends here with every handler unassigned. Events are forwarded only
            // after the delegate fields are set.
            return;
        }
    }
}
