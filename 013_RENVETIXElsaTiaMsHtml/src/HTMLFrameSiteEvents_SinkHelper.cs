#pragma warning disable 1591

namespace RENVETIX.ElsaTia.MsHtml
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Sink helper for HTMLFrameSiteEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class HTMLFrameSiteEvents_SinkHelper
    {
        /// <summary>
        /// ondragleave ();.
        /// </summary>
        public void ondragleave()
        {
            // The handler runs only when one is stored; with the field null the method returns at
            // once and the event is silently dropped.
            if ((null != m_ondragleaveDelegate))
            {
                // The handler receives no arguments, so it must get any event details some other
                // way; an exception it throws passes straight out of this method to the caller.
                m_ondragleaveDelegate();
                return;
            }
        }

        /// <summary>
        /// ondrop ();.
        /// </summary>
        public bool ondrop()
        {
            // Unlike the void handlers, this method reports a result to its caller, so the null
            // case needs its own fallback value below.
            if ((null != m_ondropDelegate))
            {
                // The handler's answer comes back unchanged; if several handlers are combined into
                // this delegate, only the last one's return value is seen.
                return m_ondropDelegate();
            }

            // With no handler stored the answer is false; for example, a fresh instance, whose
            // constructor nulled this field, returns false from ondrop.
            return false;
        }

        /// <summary>
        /// onbeforecut ();.
        /// </summary>
        public bool onbeforecut()
        {
            if ((null != m_onbeforecutDelegate))
            {
                return m_onbeforecutDelegate();
            }

            // This is the same false fallback as ondrop, so a caller cannot tell an absent handler
            // from a handler that answered false.
            return false;
        }

        /// <summary>
        /// oncut ();.
        /// </summary>
        public bool oncut()
        {
            if ((null != m_oncutDelegate))
            {
                // For example, a stored handler that returns true makes oncut return true, while a
                // null field makes it return false.
                return m_oncutDelegate();
            }

            return false;
        }

        /// <summary>
        /// onbeforecopy ();.
        /// </summary>
        public bool onbeforecopy()
        {
            if ((null != m_onbeforecopyDelegate))
            {
                // Copy follows the same before-and-after shape as cut; each method checks only its
                // own field, so storing a handler for one leaves the other returning false.
                return m_onbeforecopyDelegate();
            }

            return false;
        }

        /// <summary>
        /// oncopy ();.
        /// </summary>
        public bool oncopy()
        {
            if ((null != m_oncopyDelegate))
            {
                return m_oncopyDelegate();
            }

            return false;
        }

        /// <summary>
        /// onbeforepaste ();.
        /// </summary>
        public bool onbeforepaste()
        {
            if ((null != m_onbeforepasteDelegate))
            {
                // Paste has the same before-and-after pair; onbeforepaste and onpaste read
                // separate fields and never call each other.
                return m_onbeforepasteDelegate();
            }

            return false;
        }

        /// <summary>
        /// onpaste ();.
        /// </summary>
        public bool onpaste()
        {
            if ((null != m_onpasteDelegate))
            {
                return m_onpasteDelegate();
            }

            return false;
        }

        /// <summary>
        /// oncontextmenu ();.
        /// </summary>
        public bool oncontextmenu()
        {
            if ((null != m_oncontextmenuDelegate))
            {
                // Any value the context-menu handler returns is passed through without being
                // changed or inspected here.
                return m_oncontextmenuDelegate();
            }

            return false;
        }

        /// <summary>
        /// onrowsdelete ();.
        /// </summary>
        public void onrowsdelete()
        {
            // This method has no return value, so the handler's only effects are whatever it does
            // itself; with the field null nothing happens.
            if ((null != m_onrowsdeleteDelegate))
            {
                m_onrowsdeleteDelegate();
                return;
            }
        }

        /// <summary>
        /// onrowsinserted ();.
        /// </summary>
        public void onrowsinserted()
        {
            if ((null != m_onrowsinsertedDelegate))
            {
                // This method reads only the rows-inserted field; a handler stored for rows
                // deleted is not called here.
                m_onrowsinsertedDelegate();
                return;
            }
        }

        /// <summary>
        /// oncellchange ();.
        /// </summary>
        public void oncellchange()
        {
            if ((null != m_oncellchangeDelegate))
            {
                m_oncellchangeDelegate();
                return;
            }
        }

        /// <summary>
        /// onreadystatechange ();.
        /// </summary>
        public void onreadystatechange()
        {
            if ((null != m_onreadystatechangeDelegate))
            {
                // As in every void method here, reaching the end of the method without a handler
                // is not an error and raises nothing.
                m_onreadystatechangeDelegate();
                return;
            }
        }

        /// <summary>
        /// onbeforeeditfocus ();.
        /// </summary>
        public void onbeforeeditfocus()
        {
            if ((null != m_onbeforeeditfocusDelegate))
            {
                m_onbeforeeditfocusDelegate();
                return;
            }
        }

        /// <summary>
        /// onlayoutcomplete ();.
        /// </summary>
        public void onlayoutcomplete()
        {
            if ((null != m_onlayoutcompleteDelegate))
            {
                // The method gets no layout details; the handler is invoked with an empty argument
                // list like every other handler in this class.
                m_onlayoutcompleteDelegate();
                return;
            }
        }

        /// <summary>
        /// onpage ();.
        /// </summary>
        public void onpage()
        {
            if ((null != m_onpageDelegate))
            {
                m_onpageDelegate();
                return;
            }
        }

        /// <summary>
        /// onbeforedeactivate ();.
        /// </summary>
        public bool onbeforedeactivate()
        {
            if ((null != m_onbeforedeactivateDelegate))
            {
                // The deactivate pair mirrors the activate pair below: the before-step returns
                // bool and falls back to false, while ondeactivate further down returns nothing.
                return m_onbeforedeactivateDelegate();
            }

            return false;
        }

        /// <summary>
        /// onbeforeactivate ();.
        /// </summary>
        public bool onbeforeactivate()
        {
            if ((null != m_onbeforeactivateDelegate))
            {
                return m_onbeforeactivateDelegate();
            }

            return false;
        }

        /// <summary>
        /// onmove ();.
        /// </summary>
        public void onmove()
        {
            if ((null != m_onmoveDelegate))
            {
                // onmove returns nothing, whereas onmovestart below returns bool; only the start
                // of a move passes an answer back.
                m_onmoveDelegate();
                return;
            }
        }

        /// <summary>
        /// oncontrolselect ();.
        /// </summary>
        public bool oncontrolselect()
        {
            if ((null != m_oncontrolselectDelegate))
            {
                // The selection handler's bool passes straight through; with no handler the method
                // answers false.
                return m_oncontrolselectDelegate();
            }

            return false;
        }

        /// <summary>
        /// onmovestart ();.
        /// </summary>
        public bool onmovestart()
        {
            if ((null != m_onmovestartDelegate))
            {
                // Of the three move methods, only onmovestart passes a result out.
                return m_onmovestartDelegate();
            }

            return false;
        }

        /// <summary>
        /// onmoveend ();.
        /// </summary>
        public void onmoveend()
        {
            if ((null != m_onmoveendDelegate))
            {
                // onmoveend is void even though onmovestart returns bool, so a handler stored here
                // cannot send a value back.
                m_onmoveendDelegate();
                return;
            }
        }

        /// <summary>
        /// onresizestart ();.
        /// </summary>
        public bool onresizestart()
        {
            if ((null != m_onresizestartDelegate))
            {
                // onresizestart returns the handler's bool or false, while onresize and
                // onresizeend return nothing.
                return m_onresizestartDelegate();
            }

            return false;
        }

        /// <summary>
        /// onresizeend ();.
        /// </summary>
        public void onresizeend()
        {
            if ((null != m_onresizeendDelegate))
            {
                m_onresizeendDelegate();
                return;
            }
        }

        /// <summary>
        /// onmouseenter ();.
        /// </summary>
        public void onmouseenter()
        {
            if ((null != m_onmouseenterDelegate))
            {
                // The enter and leave methods are independent; each fires only its own field, so
                // storing one leaves the other doing nothing.
                m_onmouseenterDelegate();
                return;
            }
        }

        /// <summary>
        /// onmouseleave ();.
        /// </summary>
        public void onmouseleave()
        {
            if ((null != m_onmouseleaveDelegate))
            {
                m_onmouseleaveDelegate();
                return;
            }
        }

        /// <summary>
        /// onmousewheel ();.
        /// </summary>
        public bool onmousewheel()
        {
            if ((null != m_onmousewheelDelegate))
            {
                // The wheel method is the one mouse method returning bool, aside from the click
                // methods; the other mouse motion and button methods here are void.
                return m_onmousewheelDelegate();
            }

            return false;
        }

        /// <summary>
        /// onactivate ();.
        /// </summary>
        public void onactivate()
        {
            if ((null != m_onactivateDelegate))
            {
                // onactivate is void, unlike onbeforeactivate, which passes its handler's bool
                // back.
                m_onactivateDelegate();
                return;
            }
        }

        /// <summary>
        /// ondeactivate ();.
        /// </summary>
        public void ondeactivate()
        {
            if ((null != m_ondeactivateDelegate))
            {
                m_ondeactivateDelegate();
                return;
            }
        }

        /// <summary>
        /// onfocusin ();.
        /// </summary>
        public void onfocusin()
        {
            if ((null != m_onfocusinDelegate))
            {
                // The focus-in and focus-out methods read separate fields from onfocus and onblur
                // further down, so each of the four needs its own handler.
                m_onfocusinDelegate();
                return;
            }
        }

        /// <summary>
        /// onfocusout ();.
        /// </summary>
        public void onfocusout()
        {
            if ((null != m_onfocusoutDelegate))
            {
                m_onfocusoutDelegate();
                return;
            }
        }

        /// <summary>
        /// onload ();.
        /// </summary>
        public void onload()
        {
            if ((null != m_onloadDelegate))
            {
                // The load handler is called on each invocation of this method; nothing here
                // records that it already ran.
                m_onloadDelegate();
                return;
            }
        }

        /// <summary>
        /// onhelp ();.
        /// </summary>
        public bool onhelp()
        {
            if ((null != m_onhelpDelegate))
            {
                // The help handler's result is passed back, and when no handler is stored the
                // answer is false.
                return m_onhelpDelegate();
            }

            return false;
        }

        /// <summary>
        /// onclick ();.
        /// </summary>
        public bool onclick()
        {
            if ((null != m_onclickDelegate))
            {
                // For example, a stored click handler returning true makes onclick return true;
                // clearing the field back to null makes later calls return false.
                return m_onclickDelegate();
            }

            return false;
        }

        /// <summary>
        /// ondblclick ();.
        /// </summary>
        public bool ondblclick()
        {
            if ((null != m_ondblclickDelegate))
            {
                // The double-click method reads its own field, so a handler stored only for single
                // clicks does not run here.
                return m_ondblclickDelegate();
            }

            return false;
        }

        /// <summary>
        /// onkeypress ();.
        /// </summary>
        public bool onkeypress()
        {
            if ((null != m_onkeypressDelegate))
            {
                // Of the three key methods only onkeypress returns a value; onkeydown and onkeyup
                // below are void.
                return m_onkeypressDelegate();
            }

            return false;
        }

        /// <summary>
        /// onkeydown ();.
        /// </summary>
        public void onkeydown()
        {
            if ((null != m_onkeydownDelegate))
            {
                // This key method only notifies; it cannot report a result, so the handler cannot
                // pass a value back through it.
                m_onkeydownDelegate();
                return;
            }
        }

        /// <summary>
        /// onkeyup ();.
        /// </summary>
        public void onkeyup()
        {
            if ((null != m_onkeyupDelegate))
            {
                m_onkeyupDelegate();
                return;
            }
        }

        /// <summary>
        /// onmouseout ();.
        /// </summary>
        public void onmouseout()
        {
            if ((null != m_onmouseoutDelegate))
            {
                // onmouseout and onmouseover read different fields from onmouseleave and
                // onmouseenter above.
                m_onmouseoutDelegate();
                return;
            }
        }

        /// <summary>
        /// onmouseover ();.
        /// </summary>
        public void onmouseover()
        {
            if ((null != m_onmouseoverDelegate))
            {
                m_onmouseoverDelegate();
                return;
            }
        }

        /// <summary>
        /// onmousemove ();.
        /// </summary>
        public void onmousemove()
        {
            if ((null != m_onmousemoveDelegate))
            {
                // The mouse-move handler is invoked on every call with no arguments; this method
                // does no filtering or coalescing of repeated calls.
                m_onmousemoveDelegate();
                return;
            }
        }

        /// <summary>
        /// onmousedown ();.
        /// </summary>
        public void onmousedown()
        {
            if ((null != m_onmousedownDelegate))
            {
                m_onmousedownDelegate();
                return;
            }
        }

        /// <summary>
        /// onmouseup ();.
        /// </summary>
        public void onmouseup()
        {
            if ((null != m_onmouseupDelegate))
            {
                m_onmouseupDelegate();
                return;
            }
        }

        /// <summary>
        /// onselectstart ();.
        /// </summary>
        public bool onselectstart()
        {
            if ((null != m_onselectstartDelegate))
            {
                // The selection-start handler's bool passes through unchanged, and with no handler
                // the method returns false.
                return m_onselectstartDelegate();
            }

            return false;
        }

        /// <summary>
        /// onfilterchange ();.
        /// </summary>
        public void onfilterchange()
        {
            if ((null != m_onfilterchangeDelegate))
            {
                m_onfilterchangeDelegate();
                return;
            }
        }

        /// <summary>
        /// ondragstart ();.
        /// </summary>
        public bool ondragstart()
        {
            if ((null != m_ondragstartDelegate))
            {
                // ondragstart returns bool while ondragend is void; ondrag, ondragenter and
                // ondragover also return bool.
                return m_ondragstartDelegate();
            }

            return false;
        }

        /// <summary>
        /// onbeforeupdate ();.
        /// </summary>
        public bool onbeforeupdate()
        {
            if ((null != m_onbeforeupdateDelegate))
            {
                // The update methods split by type: before and error return the handler's bool or
                // false, while after returns nothing.
                return m_onbeforeupdateDelegate();
            }

            return false;
        }

        /// <summary>
        /// onafterupdate ();.
        /// </summary>
        public void onafterupdate()
        {
            if ((null != m_onafterupdateDelegate))
            {
                m_onafterupdateDelegate();
                return;
            }
        }

        /// <summary>
        /// onerrorupdate ();.
        /// </summary>
        public bool onerrorupdate()
        {
            if ((null != m_onerrorupdateDelegate))
            {
                // The error method's fallback is false, the same fallback used by every bool
                // method in this class.
                return m_onerrorupdateDelegate();
            }

            return false;
        }

        /// <summary>
        /// onrowexit ();.
        /// </summary>
        public bool onrowexit()
        {
            if ((null != m_onrowexitDelegate))
            {
                // onrowexit returns bool, while onrowenter below is void.
                return m_onrowexitDelegate();
            }

            return false;
        }

        /// <summary>
        /// onrowenter ();.
        /// </summary>
        public void onrowenter()
        {
            if ((null != m_onrowenterDelegate))
            {
                m_onrowenterDelegate();
                return;
            }
        }

        /// <summary>
        /// ondatasetchanged ();.
        /// </summary>
        public void ondatasetchanged()
        {
            if ((null != m_ondatasetchangedDelegate))
            {
                // The three data-set methods each read only their own field and never call one
                // another.
                m_ondatasetchangedDelegate();
                return;
            }
        }

        /// <summary>
        /// ondataavailable ();.
        /// </summary>
        public void ondataavailable()
        {
            if ((null != m_ondataavailableDelegate))
            {
                m_ondataavailableDelegate();
                return;
            }
        }

        /// <summary>
        /// ondatasetcomplete ();.
        /// </summary>
        public void ondatasetcomplete()
        {
            if ((null != m_ondatasetcompleteDelegate))
            {
                m_ondatasetcompleteDelegate();
                return;
            }
        }

        /// <summary>
        /// onlosecapture ();.
        /// </summary>
        public void onlosecapture()
        {
            if ((null != m_onlosecaptureDelegate))
            {
                // The lose-capture handler takes no arguments and returns nothing; a null field
                // makes the call a no-op.
                m_onlosecaptureDelegate();
                return;
            }
        }

        /// <summary>
        /// onpropertychange ();.
        /// </summary>
        public void onpropertychange()
        {
            if ((null != m_onpropertychangeDelegate))
            {
                // No property name or value reaches the handler; the call carries no arguments.
                m_onpropertychangeDelegate();
                return;
            }
        }

        /// <summary>
        /// onscroll ();.
        /// </summary>
        public void onscroll()
        {
            if ((null != m_onscrollDelegate))
            {
                m_onscrollDelegate();
                return;
            }
        }

        /// <summary>
        /// onfocus ();.
        /// </summary>
        public void onfocus()
        {
            if ((null != m_onfocusDelegate))
            {
                m_onfocusDelegate();
                return;
            }
        }

        /// <summary>
        /// onblur ();.
        /// </summary>
        public void onblur()
        {
            if ((null != m_onblurDelegate))
            {
                // onblur is the counterpart of onfocus above; each reads only its own field.
                m_onblurDelegate();
                return;
            }
        }

        /// <summary>
        /// onresize ();.
        /// </summary>
        public void onresize()
        {
            if ((null != m_onresizeDelegate))
            {
                m_onresizeDelegate();
                return;
            }
        }

        /// <summary>
        /// ondrag ();.
        /// </summary>
        public bool ondrag()
        {
            if ((null != m_ondragDelegate))
            {
                // ondrag is typed bool, so its handler's answer reaches the caller; with no
                // handler the result is false.
                return m_ondragDelegate();
            }

            return false;
        }

        /// <summary>
        /// ondragend ();.
        /// </summary>
        public void ondragend()
        {
            if ((null != m_ondragendDelegate))
            {
                m_ondragendDelegate();
                return;
            }
        }

        /// <summary>
        /// ondragenter ();.
        /// </summary>
        public bool ondragenter()
        {
            if ((null != m_ondragenterDelegate))
            {
                // The drag-enter handler's answer passes back unchanged, with false as the
                // fallback.
                return m_ondragenterDelegate();
            }

            return false;
        }

        /// <summary>
        /// ondragover ();.
        /// </summary>
        public bool ondragover()
        {
            if ((null != m_ondragoverDelegate))
            {
                // ondragover is the last event method and has the same shape as the other bool
                // methods: call the stored handler or return false.
                return m_ondragoverDelegate();
            }

            return false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HTMLFrameSiteEvents_SinkHelper"/> class.
        /// </summary>
        internal HTMLFrameSiteEvents_SinkHelper()
        {
            // The cookie starts at zero; none of the event methods read or change it.
            m_dwCookie = 0;
            // In C# delegate fields already default to null, so these assignments keep the values
            // they would have anyway and make the empty starting state explicit.
            m_ondragleaveDelegate = null;
            m_ondropDelegate = null;
            m_onbeforecutDelegate = null;
            m_oncutDelegate = null;
            m_onbeforecopyDelegate = null;
            m_oncopyDelegate = null;
            m_onbeforepasteDelegate = null;
            m_onpasteDelegate = null;
            m_oncontextmenuDelegate = null;
            m_onrowsdeleteDelegate = null;
            m_onrowsinsertedDelegate = null;
            m_oncellchangeDelegate = null;
            m_onreadystatechangeDelegate = null;
            m_onbeforeeditfocusDelegate = null;
            m_onlayoutcompleteDelegate = null;
            m_onpageDelegate = null;
            m_onbeforedeactivateDelegate = null;
            m_onbeforeactivateDelegate = null;
            m_onmoveDelegate = null;
            m_oncontrolselectDelegate = null;
            m_onmovestartDelegate = null;
            m_onmoveendDelegate = null;
            m_onresizestartDelegate = null;
            m_onresizeendDelegate = null;
            m_onmouseenterDelegate = null;
            m_onmouseleaveDelegate = null;
            m_onmousewheelDelegate = null;
            m_onactivateDelegate = null;
            m_ondeactivateDelegate = null;
            m_onfocusinDelegate = null;
            m_onfocusoutDelegate = null;
            m_onloadDelegate = null;
            m_onhelpDelegate = null;
            m_onclickDelegate = null;
            m_ondblclickDelegate = null;
            m_onkeypressDelegate = null;
            m_onkeydownDelegate = null;
            m_onkeyupDelegate = null;
            m_onmouseoutDelegate = null;
            m_onmouseoverDelegate = null;
            m_onmousemoveDelegate = null;
            m_onmousedownDelegate = null;
            m_onmouseupDelegate = null;
            m_onselectstartDelegate = null;
            m_onfilterchangeDelegate = null;
            m_ondragstartDelegate = null;
            m_onbeforeupdateDelegate = null;
            m_onafterupdateDelegate = null;
            m_onerrorupdateDelegate = null;
            m_onrowexitDelegate = null;
            m_onrowenterDelegate = null;
            m_ondatasetchangedDelegate = null;
            m_ondataavailableDelegate = null;
            m_ondatasetcompleteDelegate = null;
            m_onlosecaptureDelegate = null;
            m_onpropertychangeDelegate = null;
            m_onscrollDelegate = null;
            m_onfocusDelegate = null;
            m_onblurDelegate = null;
            m_onresizeDelegate = null;
            m_ondragDelegate = null;
            m_ondragendDelegate = null;
            m_ondragenterDelegate = null;
            // This is the last reset; each delegate field read by the event methods above is set
            // to null exactly once in this constructor, so all of them start empty.
            m_ondragoverDelegate = null;
        }
    }
}
