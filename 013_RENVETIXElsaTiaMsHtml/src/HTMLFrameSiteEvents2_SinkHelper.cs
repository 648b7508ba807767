/*
 * Forwards HTML frame-site events to optional managed handlers: each public method named after an
 * event checks its matching delegate field and, when one is set, calls it with the same
 * IHTMLEventObj argument. Methods with a void result do nothing when no handler is set. Methods
 * with a bool result return false in that case and otherwise pass back whatever the handler
 * returns. The class keeps no state beyond these public delegate fields and an integer cookie, all
 * cleared by the internal constructor, so code elsewhere in the assembly must create the helper
 * and assign fields before events can reach a handler.
 */
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml {
    /// <summary>
    /// The attributes shape how COM sees the class. FHidden marks the type as hidden in
    /// type-library browsers, and ClassInterfaceType.None stops the runtime from generating a class
    /// interface for COM from its public members. Because the class is sealed and its constructor
    /// internal, instances can only come from this assembly.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class HTMLFrameSiteEvents2_SinkHelper {
        /// <summary>
        /// Void-result events all follow one shape: with no delegate assigned the call does
        /// nothing, and with one assigned the event object is handed over unchanged. Nothing the
        /// handler does can flow back through the return value.
        /// </summary>
        public void ondragleave(IHTMLEventObj a) {
            if (this.m_ondragleaveDelegate != null) {
                this.m_ondragleaveDelegate(a);
            }
        }

        /// <summary>
        /// Bool-result events use a short-circuit &amp;&amp;. When m_ondropDelegate is null, the
        /// delegate is never invoked and false is returned, so an unhandled drop reports false.
        /// When it is set, the result is exactly what the handler returns; for example, a handler
        /// returning true makes ondrop return true.
        /// </summary>
        public bool ondrop(IHTMLEventObj a) {
            return this.m_ondropDelegate != null && this.m_ondropDelegate(a);
        }

        /// <summary>
        /// Before-events are wired independently of the action they precede, because each event
        /// reads only its own field. Assigning only m_oncutDelegate leaves this method returning
        /// false.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj a) {
            return this.m_onbeforecutDelegate != null && this.m_onbeforecutDelegate(a);
        }

        public bool oncut(IHTMLEventObj a) {
            return this.m_oncutDelegate != null && this.m_oncutDelegate(a);
        }

        public bool onbeforecopy(IHTMLEventObj a) {
            return this.m_onbeforecopyDelegate != null && this.m_onbeforecopyDelegate(a);
        }

        public bool oncopy(IHTMLEventObj a) {
            return this.m_oncopyDelegate != null && this.m_oncopyDelegate(a);
        }

        public bool onbeforepaste(IHTMLEventObj a) {
            return this.m_onbeforepasteDelegate != null && this.m_onbeforepasteDelegate(a);
        }

        public bool onpaste(IHTMLEventObj a) {
            return this.m_onpasteDelegate != null && this.m_onpasteDelegate(a);
        }

        /// <summary>
        /// Returns false when unhandled, so a caller cannot tell a missing context-menu handler
        /// from a handler that answered false; both give the same result.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj a) {
            return this.m_oncontextmenuDelegate != null && this.m_oncontextmenuDelegate(a);
        }

        /// <summary>
        /// Row and cell notifications (this method, onrowsinserted and oncellchange) are void, so
        /// the handler's outcome is not reported back to the caller.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj a) {
            if (this.m_onrowsdeleteDelegate != null) {
                this.m_onrowsdeleteDelegate(a);
            }
        }

        public void onrowsinserted(IHTMLEventObj a) {
            if (this.m_onrowsinsertedDelegate != null) {
                this.m_onrowsinsertedDelegate(a);
            }
        }

        public void oncellchange(IHTMLEventObj a) {
            if (this.m_oncellchangeDelegate != null) {
                this.m_oncellchangeDelegate(a);
            }
        }

        /// <summary>
        /// The helper adds no filtering here. Every call reaches the handler with the same
        /// IHTMLEventObj it was given, including a null one, since the argument is passed on
        /// without being examined.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj a) {
            if (this.m_onreadystatechangeDelegate != null) {
                this.m_onreadystatechangeDelegate(a);
            }
        }

        public void onlayoutcomplete(IHTMLEventObj a) {
            if (this.m_onlayoutcompleteDelegate != null) {
                this.m_onlayoutcompleteDelegate(a);
            }
        }

        public void onpage(IHTMLEventObj a) {
            if (this.m_onpageDelegate != null) {
                this.m_onpageDelegate(a);
            }
        }

        public void onmouseenter(IHTMLEventObj a) {
            if (this.m_onmouseenterDelegate != null) {
                this.m_onmouseenterDelegate(a);
            }
        }

        public void onmouseleave(IHTMLEventObj a) {
            if (this.m_onmouseleaveDelegate != null) {
                this.m_onmouseleaveDelegate(a);
            }
        }

        /// <summary>
        /// Activation comes in two forms. onactivate and ondeactivate return nothing, whereas
        /// onbeforedeactivate and onbeforeactivate below return the handler's bool, or false when
        /// no handler is set.
        /// </summary>
        public void onactivate(IHTMLEventObj a) {
            if (this.m_onactivateDelegate != null) {
                this.m_onactivateDelegate(a);
            }
        }

        public void ondeactivate(IHTMLEventObj a) {
            if (this.m_ondeactivateDelegate != null) {
                this.m_ondeactivateDelegate(a);
            }
        }

        public bool onbeforedeactivate(IHTMLEventObj a) {
            return this.m_onbeforedeactivateDelegate != null && this.m_onbeforedeactivateDelegate(a);
        }

        public bool onbeforeactivate(IHTMLEventObj a) {
            return this.m_onbeforeactivateDelegate != null && this.m_onbeforeactivateDelegate(a);
        }

        public void onfocusin(IHTMLEventObj a) {
            if (this.m_onfocusinDelegate != null) {
                this.m_onfocusinDelegate(a);
            }
        }

        public void onfocusout(IHTMLEventObj a) {
            if (this.m_onfocusoutDelegate != null) {
                this.m_onfocusoutDelegate(a);
            }
        }

        public void onmove(IHTMLEventObj a) {
            if (this.m_onmoveDelegate != null) {
                this.m_onmoveDelegate(a);
            }
        }

        public bool oncontrolselect(IHTMLEventObj a) {
            return this.m_oncontrolselectDelegate != null && this.m_oncontrolselectDelegate(a);
        }

        /// <summary>
        /// Move events mix result types: onmovestart returns a bool, while onmove and onmoveend are
        /// void, so only the start handler's answer is passed back. A helper with just
        /// m_onmoveDelegate set still returns false from onmovestart.
        /// </summary>
        public bool onmovestart(IHTMLEventObj a) {
            return this.m_onmovestartDelegate != null && this.m_onmovestartDelegate(a);
        }

        public void onmoveend(IHTMLEventObj a) {
            if (this.m_onmoveendDelegate != null) {
                this.m_onmoveendDelegate(a);
            }
        }

        /// <summary>
        /// Resize follows the same split as move: onresizestart passes back the handler's bool, and
        /// onresizeend below returns nothing.
        /// </summary>
        public bool onresizestart(IHTMLEventObj a) {
            return this.m_onresizestartDelegate != null && this.m_onresizestartDelegate(a);
        }

        public void onresizeend(IHTMLEventObj a) {
            if (this.m_onresizeendDelegate != null) {
                this.m_onresizeendDelegate(a);
            }
        }

        public bool onmousewheel(IHTMLEventObj a) {
            return this.m_onmousewheelDelegate != null && this.m_onmousewheelDelegate(a);
        }

        public void onload(IHTMLEventObj a) {
            if (this.m_onloadDelegate != null) {
                this.m_onloadDelegate(a);
            }
        }

        public bool onhelp(IHTMLEventObj a) {
            return this.m_onhelpDelegate != null && this.m_onhelpDelegate(a);
        }

        /// <summary>
        /// If m_onclickDelegate holds a combined delegate, C# runs every target in order and this
        /// method returns the bool of the last one. For targets answering true and then false,
        /// onclick returns false.
        /// </summary>
        public bool onclick(IHTMLEventObj a) {
            return this.m_onclickDelegate != null && this.m_onclickDelegate(a);
        }

        public bool ondblclick(IHTMLEventObj a) {
            return this.m_ondblclickDelegate != null && this.m_ondblclickDelegate(a);
        }

        public bool onkeypress(IHTMLEventObj a) {
            return this.m_onkeypressDelegate != null && this.m_onkeypressDelegate(a);
        }

        /// <summary>
        /// Key events are not uniform: onkeypress above returns a bool, but onkeydown and onkeyup
        /// are void. A keydown handler therefore cannot hand a result back through this helper.
        /// </summary>
        public void onkeydown(IHTMLEventObj a) {
            if (this.m_onkeydownDelegate != null) {
                this.m_onkeydownDelegate(a);
            }
        }

        public void onkeyup(IHTMLEventObj a) {
            if (this.m_onkeyupDelegate != null) {
                this.m_onkeyupDelegate(a);
            }
        }

        public void onmouseout(IHTMLEventObj a) {
            if (this.m_onmouseoutDelegate != null) {
                this.m_onmouseoutDelegate(a);
            }
        }

        public void onmouseover(IHTMLEventObj a) {
            if (this.m_onmouseoverDelegate != null) {
                this.m_onmouseoverDelegate(a);
            }
        }

        public void onmousemove(IHTMLEventObj a) {
            if (this.m_onmousemoveDelegate != null) {
                this.m_onmousemoveDelegate(a);
            }
        }

        public void onmousedown(IHTMLEventObj a) {
            if (this.m_onmousedownDelegate != null) {
                this.m_onmousedownDelegate(a);
            }
        }

        public void onmouseup(IHTMLEventObj a) {
            if (this.m_onmouseupDelegate != null) {
                this.m_onmouseupDelegate(a);
            }
        }

        /// <summary>
        /// Returns false when m_onselectstartDelegate is unset. With a handler set, its bool is
        /// returned unchanged, with no negation or substituted default.
        /// </summary>
        public bool onselectstart(IHTMLEventObj a) {
            return this.m_onselectstartDelegate != null && this.m_onselectstartDelegate(a);
        }

        public void onfilterchange(IHTMLEventObj a) {
            if (this.m_onfilterchangeDelegate != null) {
                this.m_onfilterchangeDelegate(a);
            }
        }

        /// <summary>
        /// The drag family mixes results. ondragstart, ondrag, ondragenter and ondragover return
        /// bools that default to false, ondragend and ondragleave are void, and ondrop also returns
        /// a bool.
        /// </summary>
        public bool ondragstart(IHTMLEventObj a) {
            return this.m_ondragstartDelegate != null && this.m_ondragstartDelegate(a);
        }

        /// <summary>
        /// The data-binding events split by result. onbeforeupdate, onerrorupdate and onrowexit
        /// return bools, while onafterupdate, onrowenter and the three dataset events are void.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj a) {
            return this.m_onbeforeupdateDelegate != null && this.m_onbeforeupdateDelegate(a);
        }

        public void onafterupdate(IHTMLEventObj a) {
            if (this.m_onafterupdateDelegate != null) {
                this.m_onafterupdateDelegate(a);
            }
        }

        public bool onerrorupdate(IHTMLEventObj a) {
            return this.m_onerrorupdateDelegate != null && this.m_onerrorupdateDelegate(a);
        }

        public bool onrowexit(IHTMLEventObj a) {
            return this.m_onrowexitDelegate != null && this.m_onrowexitDelegate(a);
        }

        public void onrowenter(IHTMLEventObj a) {
            if (this.m_onrowenterDelegate != null) {
                this.m_onrowenterDelegate(a);
            }
        }

        public void ondatasetchanged(IHTMLEventObj a) {
            if (this.m_ondatasetchangedDelegate != null) {
                this.m_ondatasetchangedDelegate(a);
            }
        }

        public void ondataavailable(IHTMLEventObj a) {
            if (this.m_ondataavailableDelegate != null) {
                this.m_ondataavailableDelegate(a);
            }
        }

        public void ondatasetcomplete(IHTMLEventObj a) {
            if (this.m_ondatasetcompleteDelegate != null) {
                this.m_ondatasetcompleteDelegate(a);
            }
        }

        public void onlosecapture(IHTMLEventObj a) {
            if (this.m_onlosecaptureDelegate != null) {
                this.m_onlosecaptureDelegate(a);
            }
        }

        /// <summary>
        /// The handler runs once for each call, with no check of what changed, so repeated property
        /// changes reach it repeatedly.
        /// </summary>
        public void onpropertychange(IHTMLEventObj a) {
            if (this.m_onpropertychangeDelegate != null) {
                this.m_onpropertychangeDelegate(a);
            }
        }

        public void onscroll(IHTMLEventObj a) {
            if (this.m_onscrollDelegate != null) {
                this.m_onscrollDelegate(a);
            }
        }

        public void onfocus(IHTMLEventObj a) {
            if (this.m_onfocusDelegate != null) {
                this.m_onfocusDelegate(a);
            }
        }

        public void onblur(IHTMLEventObj a) {
            if (this.m_onblurDelegate != null) {
                this.m_onblurDelegate(a);
            }
        }

        public void onresize(IHTMLEventObj a) {
            if (this.m_onresizeDelegate != null) {
                this.m_onresizeDelegate(a);
            }
        }

        public bool ondrag(IHTMLEventObj a) {
            return this.m_ondragDelegate != null && this.m_ondragDelegate(a);
        }

        public void ondragend(IHTMLEventObj a) {
            if (this.m_ondragendDelegate != null) {
                this.m_ondragendDelegate(a);
            }
        }

        public bool ondragenter(IHTMLEventObj a) {
            return this.m_ondragenterDelegate != null && this.m_ondragenterDelegate(a);
        }

        public bool ondragover(IHTMLEventObj a) {
            return this.m_ondragoverDelegate != null && this.m_ondragoverDelegate(a);
        }

        /// <summary>
        /// Only code in this assembly can create a helper. The constructor zeroes the cookie and
        /// nulls every delegate field, which matches the defaults the runtime already gives them. A
        /// fresh helper therefore answers false to every bool event and ignores every void event
        /// until fields are assigned.
        /// </summary>
        internal HTMLFrameSiteEvents2_SinkHelper() {
            this.m_dwCookie = 0;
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

        /// <summary>
        /// Public integer cookie. Within this class it is only set to 0 by the constructor and
        /// never read, so any meaning it carries comes from code outside the class.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Each delegate field is public and read directly by its matching event method. Assigning
        /// null at any time switches that event back to its default of doing nothing or returning
        /// false.
        /// </summary>
        public HTMLFrameSiteEvents2_onbeforecutEventHandler m_onbeforecutDelegate;

        public HTMLFrameSiteEvents2_oncutEventHandler m_oncutDelegate;

        public HTMLFrameSiteEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;

        public HTMLFrameSiteEvents2_oncopyEventHandler m_oncopyDelegate;

        public HTMLFrameSiteEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;

        public HTMLFrameSiteEvents2_onpasteEventHandler m_onpasteDelegate;

        public HTMLFrameSiteEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;

        public HTMLFrameSiteEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;

        public HTMLFrameSiteEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;

        public HTMLFrameSiteEvents2_oncellchangeEventHandler m_oncellchangeDelegate;

        public HTMLFrameSiteEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;

        public HTMLFrameSiteEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;

        public HTMLFrameSiteEvents2_onpageEventHandler m_onpageDelegate;

        public HTMLFrameSiteEvents2_onmouseenterEventHandler m_onmouseenterDelegate;

        public HTMLFrameSiteEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;

        public HTMLFrameSiteEvents2_onactivateEventHandler m_onactivateDelegate;

        public HTMLFrameSiteEvents2_ondeactivateEventHandler m_ondeactivateDelegate;

        public HTMLFrameSiteEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;

        public HTMLFrameSiteEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;

        public HTMLFrameSiteEvents2_onfocusinEventHandler m_onfocusinDelegate;

        public HTMLFrameSiteEvents2_onfocusoutEventHandler m_onfocusoutDelegate;

        public HTMLFrameSiteEvents2_onmoveEventHandler m_onmoveDelegate;

        public HTMLFrameSiteEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;

        public HTMLFrameSiteEvents2_onmovestartEventHandler m_onmovestartDelegate;

        public HTMLFrameSiteEvents2_onmoveendEventHandler m_onmoveendDelegate;

        public HTMLFrameSiteEvents2_onresizestartEventHandler m_onresizestartDelegate;

        public HTMLFrameSiteEvents2_onresizeendEventHandler m_onresizeendDelegate;

        public HTMLFrameSiteEvents2_onmousewheelEventHandler m_onmousewheelDelegate;

        public HTMLFrameSiteEvents2_onloadEventHandler m_onloadDelegate;

        public HTMLFrameSiteEvents2_onhelpEventHandler m_onhelpDelegate;

        /// <summary>
        /// Read by onclick. Assigning a handler that returns true makes onclick return true, and
        /// clearing the field makes onclick return false again.
        /// </summary>
        public HTMLFrameSiteEvents2_onclickEventHandler m_onclickDelegate;

        public HTMLFrameSiteEvents2_ondblclickEventHandler m_ondblclickDelegate;

        public HTMLFrameSiteEvents2_onkeypressEventHandler m_onkeypressDelegate;

        public HTMLFrameSiteEvents2_onkeydownEventHandler m_onkeydownDelegate;

        public HTMLFrameSiteEvents2_onkeyupEventHandler m_onkeyupDelegate;

        public HTMLFrameSiteEvents2_onmouseoutEventHandler m_onmouseoutDelegate;

        public HTMLFrameSiteEvents2_onmouseoverEventHandler m_onmouseoverDelegate;

        public HTMLFrameSiteEvents2_onmousemoveEventHandler m_onmousemoveDelegate;

        public HTMLFrameSiteEvents2_onmousedownEventHandler m_onmousedownDelegate;

        public HTMLFrameSiteEvents2_onmouseupEventHandler m_onmouseupDelegate;

        public HTMLFrameSiteEvents2_onselectstartEventHandler m_onselectstartDelegate;

        public HTMLFrameSiteEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;

        public HTMLFrameSiteEvents2_ondragstartEventHandler m_ondragstartDelegate;

        public HTMLFrameSiteEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;

        public HTMLFrameSiteEvents2_onafterupdateEventHandler m_onafterupdateDelegate;

        public HTMLFrameSiteEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;

        public HTMLFrameSiteEvents2_onrowexitEventHandler m_onrowexitDelegate;

        public HTMLFrameSiteEvents2_onrowenterEventHandler m_onrowenterDelegate;

        public HTMLFrameSiteEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;

        public HTMLFrameSiteEvents2_ondataavailableEventHandler m_ondataavailableDelegate;

        public HTMLFrameSiteEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;

        public HTMLFrameSiteEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;

        public HTMLFrameSiteEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;

        public HTMLFrameSiteEvents2_onscrollEventHandler m_onscrollDelegate;

        public HTMLFrameSiteEvents2_onfocusEventHandler m_onfocusDelegate;

        public HTMLFrameSiteEvents2_onblurEventHandler m_onblurDelegate;

        public HTMLFrameSiteEvents2_onresizeEventHandler m_onresizeDelegate;

        public HTMLFrameSiteEvents2_ondragEventHandler m_ondragDelegate;

        public HTMLFrameSiteEvents2_ondragendEventHandler m_ondragendDelegate;

        public HTMLFrameSiteEvents2_ondragenterEventHandler m_ondragenterDelegate;

        public HTMLFrameSiteEvents2_ondragoverEventHandler m_ondragoverDelegate;

        /// <summary>
        /// Read only by ondragleave. While it is null, a drag-leave event is ignored.
        /// </summary>
        public HTMLFrameSiteEvents2_ondragleaveEventHandler m_ondragleaveDelegate;

        /// <summary>
        /// Read only by ondrop, whose result is this handler's bool. While it is null, ondrop
        /// returns false.
        /// </summary>
        public HTMLFrameSiteEvents2_ondropEventHandler m_ondropDelegate;
    }
}
