/*
 * Forwards the events raised for an HTML style element to optional .NET delegates, one delegate
 * field per event. Each event method reads its own delegate field and calls it only when it is
 * set. Void methods do nothing without a delegate. Bool methods return false without a delegate,
 * and otherwise return whatever the delegate returns. The internal constructor resets the
 * m_dwCookie field to zero and clears every delegate, so a new instance does nothing until
 * delegates are assigned.
 */
namespace RENVETIX.ElsaTia.MsHtml {
    using System.Runtime.InteropServices;

    /// <summary>HTMLStyleElementEvents_SinkHelper</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLStyleElementEvents_SinkHelper {

        /// <summary>onerror</summary>
        public void onerror() {
            // The null check makes an event with no assigned delegate a silent no-op. Without it,
            // calling an unset delegate would throw a NullReferenceException into whatever raised
            // the event.
            if ((this.m_onerrorDelegate != null)) {
                this.m_onerrorDelegate();
            }
        }

        /// <summary>ondragleave</summary>
        public void ondragleave() {
            // Same void pattern as onerror: the delegate runs only when it has been assigned, and
            // nothing is returned to the caller.
            if ((this.m_ondragleaveDelegate != null)) {
                this.m_ondragleaveDelegate();
            }
        }

        /// <summary>ondrop</summary>
        public bool ondrop() {
            // The && short-circuits, so with no delegate the method returns false without calling
            // anything. With a delegate set, the delegate's own result is returned. For example, a
            // delegate returning true gives true, and one returning false gives false.
            return ((this.m_ondropDelegate != null) && this.m_ondropDelegate());
        }

        /// <summary>onbeforecut</summary>
        public bool onbeforecut() {
            // If several handlers were combined into this delegate, all of them run in order, but
            // only the last handler's bool becomes the return value; earlier results are
            // discarded.
            return ((this.m_onbeforecutDelegate != null) && this.m_onbeforecutDelegate());
        }

        /// <summary>oncut</summary>
        public bool oncut() {
            // Like the other bool handlers, an unset delegate and a delegate that returns false
            // both give the same false result, so the caller cannot tell them apart.
            return ((this.m_oncutDelegate != null) && this.m_oncutDelegate());
        }

        /// <summary>onbeforecopy</summary>
        public bool onbeforecopy() {
            // Bool pattern: false when no delegate is assigned, otherwise the delegate's result.
            return ((this.m_onbeforecopyDelegate != null) && this.m_onbeforecopyDelegate());
        }

        /// <summary>oncopy</summary>
        public bool oncopy() {
            // Bool pattern again; the delegate is called at most once per event, and only after
            // the null test passes.
            return ((this.m_oncopyDelegate != null) && this.m_oncopyDelegate());
        }

        /// <summary>onbeforepaste</summary>
        public bool onbeforepaste() {
            // Returns false without a delegate. An assigned delegate decides the result by itself.
            return ((this.m_onbeforepasteDelegate != null) && this.m_onbeforepasteDelegate());
        }

        /// <summary>onpaste</summary>
        public bool onpaste() {
            return ((this.m_onpasteDelegate != null) && this.m_onpasteDelegate());
        }

        /// <summary>oncontextmenu</summary>
        public bool oncontextmenu() {
            // Same bool forwarding; the value the delegate returns is passed back unchanged.
            return ((this.m_oncontextmenuDelegate != null) && this.m_oncontextmenuDelegate());
        }

        /// <summary>onrowsdelete</summary>
        public void onrowsdelete() {
            // Void pattern: no value flows back, so any result a handler computes has to be kept
            // outside this method.
            if ((this.m_onrowsdeleteDelegate != null)) {
                this.m_onrowsdeleteDelegate();
            }
        }

        /// <summary>onrowsinserted</summary>
        public void onrowsinserted() {
            if ((this.m_onrowsinsertedDelegate != null)) {
                this.m_onrowsinsertedDelegate();
            }
        }

        /// <summary>oncellchange</summary>
        public void oncellchange() {
            if ((this.m_oncellchangeDelegate != null)) {
                this.m_oncellchangeDelegate();
            }
        }

        /// <summary>onreadystatechange</summary>
        public void onreadystatechange() {
            // Runs the delegate only when it is set. An unset delegate means the event is ignored.
            if ((this.m_onreadystatechangeDelegate != null)) {
                this.m_onreadystatechangeDelegate();
            }
        }

        /// <summary>onbeforeeditfocus</summary>
        public void onbeforeeditfocus() {
            if ((this.m_onbeforeeditfocusDelegate != null)) {
                this.m_onbeforeeditfocusDelegate();
            }
        }

        /// <summary>onlayoutcomplete</summary>
        public void onlayoutcomplete() {
            if ((this.m_onlayoutcompleteDelegate != null)) {
                this.m_onlayoutcompleteDelegate();
            }
        }

        /// <summary>onpage</summary>
        public void onpage() {
            // Void forwarding; exceptions thrown by the delegate are not caught here and propagate
            // to the caller of onpage.
            if ((this.m_onpageDelegate != null)) {
                this.m_onpageDelegate();
            }
        }

        /// <summary>onbeforedeactivate</summary>
        public bool onbeforedeactivate() {
            // Bool forwarding. The deactivate and activate pair below use separate delegate
            // fields, so assigning one does not affect the other.
            return ((this.m_onbeforedeactivateDelegate != null) && this.m_onbeforedeactivateDelegate());
        }

        /// <summary>onbeforeactivate</summary>
        public bool onbeforeactivate() {
            return ((this.m_onbeforeactivateDelegate != null) && this.m_onbeforeactivateDelegate());
        }

        /// <summary>onmove</summary>
        public void onmove() {
            if ((this.m_onmoveDelegate != null)) {
                this.m_onmoveDelegate();
            }
        }

        /// <summary>oncontrolselect</summary>
        public bool oncontrolselect() {
            // False when unset; otherwise the delegate's own result.
            return ((this.m_oncontrolselectDelegate != null) && this.m_oncontrolselectDelegate());
        }

        /// <summary>onmovestart</summary>
        public bool onmovestart() {
            // Paired with onmoveend further down. This start event returns the delegate's bool,
            // while the end event returns nothing.
            return ((this.m_onmovestartDelegate != null) && this.m_onmovestartDelegate());
        }

        /// <summary>onmoveend</summary>
        public void onmoveend() {
            if ((this.m_onmoveendDelegate != null)) {
                this.m_onmoveendDelegate();
            }
        }

        /// <summary>onresizestart</summary>
        public bool onresizestart() {
            // Same start/end split as the move events: onresizestart returns the delegate's bool,
            // onresizeend below is void.
            return ((this.m_onresizestartDelegate != null) && this.m_onresizestartDelegate());
        }

        /// <summary>onresizeend</summary>
        public void onresizeend() {
            if ((this.m_onresizeendDelegate != null)) {
                this.m_onresizeendDelegate();
            }
        }

        /// <summary>onmouseenter</summary>
        public void onmouseenter() {
            if ((this.m_onmouseenterDelegate != null)) {
                this.m_onmouseenterDelegate();
            }
        }

        /// <summary>onmouseleave</summary>
        public void onmouseleave() {
            if ((this.m_onmouseleaveDelegate != null)) {
                this.m_onmouseleaveDelegate();
            }
        }

        /// <summary>onmousewheel</summary>
        public bool onmousewheel() {
            // Returns false when no wheel delegate is assigned, otherwise the delegate's result.
            return ((this.m_onmousewheelDelegate != null) && this.m_onmousewheelDelegate());
        }

        /// <summary>onactivate</summary>
        public void onactivate() {
            if ((this.m_onactivateDelegate != null)) {
                this.m_onactivateDelegate();
            }
        }

        /// <summary>ondeactivate</summary>
        public void ondeactivate() {
            if ((this.m_ondeactivateDelegate != null)) {
                this.m_ondeactivateDelegate();
            }
        }

        /// <summary>onfocusin</summary>
        public void onfocusin() {
            // onfocusin and onfocusout each read their own field, separate from the onfocus and
            // onblur fields further down. Assigning one delegate does not cover the other events.
            if ((this.m_onfocusinDelegate != null)) {
                this.m_onfocusinDelegate();
            }
        }

        /// <summary>onfocusout</summary>
        public void onfocusout() {
            if ((this.m_onfocusoutDelegate != null)) {
                this.m_onfocusoutDelegate();
            }
        }

        /// <summary>onload</summary>
        public void onload() {
            // Void forwarding for the load event; it calls the delegate only when it has been
            // assigned.
            if ((this.m_onloadDelegate != null)) {
                this.m_onloadDelegate();
            }
        }

        /// <summary>onhelp</summary>
        public bool onhelp() {
            // Bool pattern; an unset delegate yields false.
            return ((this.m_onhelpDelegate != null) && this.m_onhelpDelegate());
        }

        /// <summary>onclick</summary>
        public bool onclick() {
            // Uses only m_onclickDelegate. ondblclick reads its own field, so a click delegate is
            // not called for double clicks.
            return ((this.m_onclickDelegate != null) && this.m_onclickDelegate());
        }

        /// <summary>ondblclick</summary>
        public bool ondblclick() {
            return ((this.m_ondblclickDelegate != null) && this.m_ondblclickDelegate());
        }

        /// <summary>onkeypress</summary>
        public bool onkeypress() {
            // onkeypress returns a bool, while onkeydown and onkeyup below are void. Only the key
            // press result comes back from the delegate.
            return ((this.m_onkeypressDelegate != null) && this.m_onkeypressDelegate());
        }

        /// <summary>onkeydown</summary>
        public void onkeydown() {
            if ((this.m_onkeydownDelegate != null)) {
                this.m_onkeydownDelegate();
            }
        }

        /// <summary>onkeyup</summary>
        public void onkeyup() {
            if ((this.m_onkeyupDelegate != null)) {
                this.m_onkeyupDelegate();
            }
        }

        /// <summary>onmouseout</summary>
        public void onmouseout() {
            if ((this.m_onmouseoutDelegate != null)) {
                this.m_onmouseoutDelegate();
            }
        }

        /// <summary>onmouseover</summary>
        public void onmouseover() {
            if ((this.m_onmouseoverDelegate != null)) {
                this.m_onmouseoverDelegate();
            }
        }

        /// <summary>onmousemove</summary>
        public void onmousemove() {
            if ((this.m_onmousemoveDelegate != null)) {
                this.m_onmousemoveDelegate();
            }
        }

        /// <summary>onmousedown</summary>
        public void onmousedown() {
            if ((this.m_onmousedownDelegate != null)) {
                this.m_onmousedownDelegate();
            }
        }

        /// <summary>onmouseup</summary>
        public void onmouseup() {
            if ((this.m_onmouseupDelegate != null)) {
                this.m_onmouseupDelegate();
            }
        }

        /// <summary>onselectstart</summary>
        public bool onselectstart() {
            // False without a delegate, else the delegate's result.
            return ((this.m_onselectstartDelegate != null) && this.m_onselectstartDelegate());
        }

        /// <summary>onfilterchange</summary>
        public void onfilterchange() {
            if ((this.m_onfilterchangeDelegate != null)) {
                this.m_onfilterchangeDelegate();
            }
        }

        /// <summary>ondragstart</summary>
        public bool ondragstart() {
            return ((this.m_ondragstartDelegate != null) && this.m_ondragstartDelegate());
        }

        /// <summary>onbeforeupdate</summary>
        public bool onbeforeupdate() {
            // onbeforeupdate returns the delegate's bool. The matching onafterupdate below is
            // void.
            return ((this.m_onbeforeupdateDelegate != null) && this.m_onbeforeupdateDelegate());
        }

        /// <summary>onafterupdate</summary>
        public void onafterupdate() {
            if ((this.m_onafterupdateDelegate != null)) {
                this.m_onafterupdateDelegate();
            }
        }

        /// <summary>onerrorupdate</summary>
        public bool onerrorupdate() {
            // Bool forwarding: with no delegate the result is false.
            return ((this.m_onerrorupdateDelegate != null) && this.m_onerrorupdateDelegate());
        }

        /// <summary>onrowexit</summary>
        public bool onrowexit() {
            // onrowexit returns the delegate's bool, while onrowenter below is void.
            return ((this.m_onrowexitDelegate != null) && this.m_onrowexitDelegate());
        }

        /// <summary>onrowenter</summary>
        public void onrowenter() {
            if ((this.m_onrowenterDelegate != null)) {
                this.m_onrowenterDelegate();
            }
        }

        /// <summary>ondatasetchanged</summary>
        public void ondatasetchanged() {
            if ((this.m_ondatasetchangedDelegate != null)) {
                this.m_ondatasetchangedDelegate();
            }
        }

        /// <summary>ondataavailable</summary>
        public void ondataavailable() {
            if ((this.m_ondataavailableDelegate != null)) {
                this.m_ondataavailableDelegate();
            }
        }

        /// <summary>ondatasetcomplete</summary>
        public void ondatasetcomplete() {
            if ((this.m_ondatasetcompleteDelegate != null)) {
                this.m_ondatasetcompleteDelegate();
            }
        }

        /// <summary>onlosecapture</summary>
        public void onlosecapture() {
            if ((this.m_onlosecaptureDelegate != null)) {
                this.m_onlosecaptureDelegate();
            }
        }

        /// <summary>onpropertychange</summary>
        public void onpropertychange() {
            // Void forwarding; nothing is passed to the delegate, so a handler gets no details of
            // the change from this call.
            if ((this.m_onpropertychangeDelegate != null)) {
                this.m_onpropertychangeDelegate();
            }
        }

        /// <summary>onscroll</summary>
        public void onscroll() {
            if ((this.m_onscrollDelegate != null)) {
                this.m_onscrollDelegate();
            }
        }

        /// <summary>onfocus</summary>
        public void onfocus() {
            if ((this.m_onfocusDelegate != null)) {
                this.m_onfocusDelegate();
            }
        }

        /// <summary>onblur</summary>
        public void onblur() {
            if ((this.m_onblurDelegate != null)) {
                this.m_onblurDelegate();
            }
        }

        /// <summary>onresize</summary>
        public void onresize() {
            if ((this.m_onresizeDelegate != null)) {
                this.m_onresizeDelegate();
            }
        }

        /// <summary>ondrag</summary>
        public bool ondrag() {
            // ondrag, ondragenter and ondragover return bools, while ondragend and ondragleave are
            // void. Only the bool ones pass a delegate result back.
            return ((this.m_ondragDelegate != null) && this.m_ondragDelegate());
        }

        /// <summary>ondragend</summary>
        public void ondragend() {
            if ((this.m_ondragendDelegate != null)) {
                this.m_ondragendDelegate();
            }
        }

        /// <summary>ondragenter</summary>
        public bool ondragenter() {
            // False when the enter delegate is unset, otherwise its result.
            return ((this.m_ondragenterDelegate != null) && this.m_ondragenterDelegate());
        }

        /// <summary>ondragover</summary>
        public bool ondragover() {
            // Same bool forwarding as ondragenter, through a separate delegate field.
            return ((this.m_ondragoverDelegate != null) && this.m_ondragoverDelegate());
        }

        /// <summary>HTMLStyleElementEvents_SinkHelper</summary>
        internal HTMLStyleElementEvents_SinkHelper() {
            // The constructor is internal, so only code in the same assembly can create an
            // instance. Its first step sets m_dwCookie to zero.
            this.m_dwCookie = 0;
            // Clears each delegate field from here on. After construction, every void event method
            // is a no-op and every bool event method returns false until its delegate is assigned.
            this.m_onerrorDelegate = null;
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
            this.m_onbeforeeditfocusDelegate = null;
            this.m_onlayoutcompleteDelegate = null;
            this.m_onpageDelegate = null;
            this.m_onbeforedeactivateDelegate = null;
            this.m_onbeforeactivateDelegate = null;
            this.m_onmoveDelegate = null;
            this.m_oncontrolselectDelegate = null;
            this.m_onmovestartDelegate = null;
            this.m_onmoveendDelegate = null;
            this.m_onresizestartDelegate = null;
            this.m_onresizeendDelegate = null;
            this.m_onmouseenterDelegate = null;
            this.m_onmouseleaveDelegate = null;
            this.m_onmousewheelDelegate = null;
            this.m_onactivateDelegate = null;
            this.m_ondeactivateDelegate = null;
            this.m_onfocusinDelegate = null;
            this.m_onfocusoutDelegate = null;
            // The load, help, click and keyboard delegates are cleared in the same order as the
            // methods above. The order has no effect, because each assignment touches a separate
            // field.
            this.m_onloadDelegate = null;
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
            // The last field cleared. Any delegate added to the class needs its own null
            // assignment here and a forwarding method like those above.
            this.m_ondragoverDelegate = null;
        }
    }
}
