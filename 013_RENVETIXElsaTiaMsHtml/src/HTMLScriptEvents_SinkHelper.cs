/*
 * Routes HTML script element events, which reach this helper as parameterless method calls, to
 * managed delegates held in private fields, one field per event. Each dispatch method checks only
 * its own field. If a delegate is stored there, the method invokes it with no arguments; otherwise
 * the call ends without doing anything. Methods whose event has a result pass the delegate's value
 * back as a bool and report false when no delegate is set. The internal constructor sets the
 * cookie to zero and clears every delegate field, so a newly built helper starts with no handlers
 * attached.
 */
#pragma warning disable  

namespace RENVETIX.ElsaTia.MsHtml
{
    using System.Runtime.InteropServices;

    /// <summary>
    ///The managed sink helper class for all HTMLScriptEvents event functions.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class HTMLScriptEvents_SinkHelper
    {
        /// <summary>
        /// Called from the unmanaged world that routes calls to the delegates.
        /// </summary>
        public void ondragleave()
        {
            // Each dispatch method reads only its own field and never falls through to another
            // event's delegate. Leaving a field unset therefore affects that one event and nothing
            // else.
            if (m_ondragleaveDelegate != null)
            {
                // The delegate is called with an empty argument list. No event data passes through
                // this helper into the handler, and nothing comes back out of void methods like
                // this one.
                m_ondragleaveDelegate();
            }
        }
        /// <summary>
        /// ondrop is one of the methods that hands a bool back to its caller. With no delegate
        /// stored it answers false, so the caller always gets a defined value.
        /// </summary>
        public bool ondrop()
        {
            // This null test is what lets an unset handler be harmless. Without it, the invocation
            // below would throw NullReferenceException for every event that has no delegate.
            if (m_ondropDelegate != null)
            {
                // The handler's value is cast to bool and returned unchanged, so the caller sees
                // exactly what the handler decided for this drop.
                return (bool)m_ondropDelegate();
            }
            // Worked case: on a freshly constructed helper m_ondropDelegate is null, so ondrop()
            // skips the branch and returns false here. If a delegate returning true is stored in
            // that field, the same call returns true instead.
            return false;
        }
        /// <summary>
        /// onbeforecut and oncut use separate fields. A delegate stored only in m_oncutDelegate is
        /// never consulted here, so onbeforecut keeps returning false.
        /// </summary>
        public bool onbeforecut()
        {
            if (m_onbeforecutDelegate != null)
            {
                return (bool)m_onbeforecutDelegate();
            }
            return false;
        }
        public bool oncut()
        {
            if (m_oncutDelegate != null)
            {
                return (bool)m_oncutDelegate();
            }
            return false;
        }
        /// <summary>
        /// The copy pair follows the same shape as the cut pair. Each method has its own field and
        /// its own false default, and neither method reads the other's delegate.
        /// </summary>
        public bool onbeforecopy()
        {
            if (m_onbeforecopyDelegate != null)
            {
                return (bool)m_onbeforecopyDelegate();
            }
            return false;
        }
        public bool oncopy()
        {
            if (m_oncopyDelegate != null)
            {
                return (bool)m_oncopyDelegate();
            }
            return false;
        }
        /// <summary>
        /// The paste pair follows the same rule. For example, with only m_onpasteDelegate set,
        /// onbeforepaste returns false while onpaste returns whatever that delegate yields.
        /// </summary>
        public bool onbeforepaste()
        {
            if (m_onbeforepasteDelegate != null)
            {
                return (bool)m_onbeforepasteDelegate();
            }
            return false;
        }
        public bool onpaste()
        {
            if (m_onpasteDelegate != null)
            {
                return (bool)m_onpasteDelegate();
            }
            return false;
        }
        /// <summary>
        /// oncontextmenu returns the handler's bool. With no handler it returns false, just like
        /// the clipboard methods above.
        /// </summary>
        public bool oncontextmenu()
        {
            if (m_oncontextmenuDelegate != null)
            {
                return (bool)m_oncontextmenuDelegate();
            }
            return false;
        }
        /// <summary>
        /// onrowsdelete and the row, cell and state methods after it return void. An absent
        /// delegate makes each of these calls a no-op, and no result goes back to the caller either
        /// way.
        /// </summary>
        public void onrowsdelete()
        {
            if (m_onrowsdeleteDelegate != null)
            {
                m_onrowsdeleteDelegate();
            }
        }
        public void onrowsinserted()
        {
            if (m_onrowsinsertedDelegate != null)
            {
                m_onrowsinsertedDelegate();
            }
        }
        public void oncellchange()
        {
            if (m_oncellchangeDelegate != null)
            {
                m_oncellchangeDelegate();
            }
        }
        /// <summary>
        /// onreadystatechange passes nothing to its delegate. Any state the handler wants to
        /// inspect is not supplied by this method.
        /// </summary>
        public void onreadystatechange()
        {
            if (m_onreadystatechangeDelegate != null)
            {
                m_onreadystatechangeDelegate();
            }
        }
        public void onbeforeeditfocus()
        {
            if (m_onbeforeeditfocusDelegate != null)
            {
                m_onbeforeeditfocusDelegate();
            }
        }
        public void onlayoutcomplete()
        {
            if (m_onlayoutcompleteDelegate != null)
            {
                m_onlayoutcompleteDelegate();
            }
        }
        /// <summary>
        /// onpage, like the other void methods, gives the caller no signal about whether a handler
        /// ran.
        /// </summary>
        public void onpage()
        {
            if (m_onpageDelegate != null)
            {
                m_onpageDelegate();
            }
        }
        /// <summary>
        /// onbeforedeactivate and onbeforeactivate return bool, while ondeactivate and onactivate
        /// further down return void. Only the before-methods let a handler's answer reach the
        /// caller.
        /// </summary>
        public bool onbeforedeactivate()
        {
            if (m_onbeforedeactivateDelegate != null)
            {
                return (bool)m_onbeforedeactivateDelegate();
            }
            return false;
        }
        public bool onbeforeactivate()
        {
            if (m_onbeforeactivateDelegate != null)
            {
                return (bool)m_onbeforeactivateDelegate();
            }
            return false;
        }
        /// <summary>
        /// onmove is void, while onmovestart below returns bool. A handler on the move itself
        /// cannot report a result through this helper.
        /// </summary>
        public void onmove()
        {
            if (m_onmoveDelegate != null)
            {
                m_onmoveDelegate();
            }
        }
        public bool oncontrolselect()
        {
            if (m_oncontrolselectDelegate != null)
            {
                return (bool)m_oncontrolselectDelegate();
            }
            return false;
        }
        /// <summary>
        /// onmovestart returns the handler's bool, but onmoveend below returns nothing. Only the
        /// start of a move carries a result; with no handler the start reports false.
        /// </summary>
        public bool onmovestart()
        {
            if (m_onmovestartDelegate != null)
            {
                return (bool)m_onmovestartDelegate();
            }
            return false;
        }
        public void onmoveend()
        {
            if (m_onmoveendDelegate != null)
            {
                m_onmoveendDelegate();
            }
        }
        /// <summary>
        /// The resize methods mirror the move methods. onresizestart returns the handler's bool or
        /// false, while onresizeend below is void.
        /// </summary>
        public bool onresizestart()
        {
            if (m_onresizestartDelegate != null)
            {
                return (bool)m_onresizestartDelegate();
            }
            return false;
        }
        public void onresizeend()
        {
            if (m_onresizeendDelegate != null)
            {
                m_onresizeendDelegate();
            }
        }
        /// <summary>
        /// onmouseenter and onmouseleave are void, while onmousewheel below returns a bool. Wheel
        /// events are the only ones in this mouse group with a result.
        /// </summary>
        public void onmouseenter()
        {
            if (m_onmouseenterDelegate != null)
            {
                m_onmouseenterDelegate();
            }
        }
        public void onmouseleave()
        {
            if (m_onmouseleaveDelegate != null)
            {
                m_onmouseleaveDelegate();
            }
        }
        /// <summary>
        /// If no wheel handler is stored, the caller receives false rather than an unset value.
        /// </summary>
        public bool onmousewheel()
        {
            if (m_onmousewheelDelegate != null)
            {
                return (bool)m_onmousewheelDelegate();
            }
            return false;
        }
        public void onactivate()
        {
            if (m_onactivateDelegate != null)
            {
                m_onactivateDelegate();
            }
        }
        public void ondeactivate()
        {
            if (m_ondeactivateDelegate != null)
            {
                m_ondeactivateDelegate();
            }
        }
        /// <summary>
        /// onfocusin and onfocusout have their own fields, separate from the fields behind onfocus
        /// and onblur further down. Setting one pair leaves the other pair inert.
        /// </summary>
        public void onfocusin()
        {
            if (m_onfocusinDelegate != null)
            {
                m_onfocusinDelegate();
            }
        }
        public void onfocusout()
        {
            if (m_onfocusoutDelegate != null)
            {
                m_onfocusoutDelegate();
            }
        }
        /// <summary>
        /// onerror is void, unlike onerrorupdate further down, which returns bool. A handler stored
        /// here has no way to send a value back.
        /// </summary>
        public void onerror()
        {
            if (m_onerrorDelegate != null)
            {
                m_onerrorDelegate();
            }
        }
        /// <summary>
        /// onhelp returns the handler's bool, or false when no delegate is stored.
        /// </summary>
        public bool onhelp()
        {
            if (m_onhelpDelegate != null)
            {
                return (bool)m_onhelpDelegate();
            }
            return false;
        }
        /// <summary>
        /// onclick and ondblclick return bool, while onmousedown and onmouseup below are void. A
        /// click handler's answer reaches the caller, but a button-press handler's does not.
        /// </summary>
        public bool onclick()
        {
            if (m_onclickDelegate != null)
            {
                return (bool)m_onclickDelegate();
            }
            return false;
        }
        public bool ondblclick()
        {
            if (m_ondblclickDelegate != null)
            {
                return (bool)m_ondblclickDelegate();
            }
            return false;
        }
        /// <summary>
        /// onkeypress returns the handler's bool, but onkeydown and onkeyup just below are void.
        /// Only the keypress handler's answer reaches the caller.
        /// </summary>
        public bool onkeypress()
        {
            if (m_onkeypressDelegate != null)
            {
                return (bool)m_onkeypressDelegate();
            }
            return false;
        }
        public void onkeydown()
        {
            if (m_onkeydownDelegate != null)
            {
                m_onkeydownDelegate();
            }
        }
        public void onkeyup()
        {
            if (m_onkeyupDelegate != null)
            {
                m_onkeyupDelegate();
            }
        }
        /// <summary>
        /// onmouseout, onmouseover, onmousemove, onmousedown and onmouseup all return void. Each
        /// one simply invokes its own delegate when one is present.
        /// </summary>
        public void onmouseout()
        {
            if (m_onmouseoutDelegate != null)
            {
                m_onmouseoutDelegate();
            }
        }
        public void onmouseover()
        {
            if (m_onmouseoverDelegate != null)
            {
                m_onmouseoverDelegate();
            }
        }
        public void onmousemove()
        {
            if (m_onmousemoveDelegate != null)
            {
                m_onmousemoveDelegate();
            }
        }
        public void onmousedown()
        {
            if (m_onmousedownDelegate != null)
            {
                m_onmousedownDelegate();
            }
        }
        public void onmouseup()
        {
            if (m_onmouseupDelegate != null)
            {
                m_onmouseupDelegate();
            }
        }
        /// <summary>
        /// onselectstart returns the handler's bool, or false when no delegate is stored. The same
        /// rule holds for every other bool method in the class.
        /// </summary>
        public bool onselectstart()
        {
            if (m_onselectstartDelegate != null)
            {
                return (bool)m_onselectstartDelegate();
            }
            return false;
        }
        /// <summary>
        /// onfilterchange is void, and so is a no-op when its field is null.
        /// </summary>
        public void onfilterchange()
        {
            if (m_onfilterchangeDelegate != null)
            {
                m_onfilterchangeDelegate();
            }
        }
        /// <summary>
        /// ondragstart returns bool while ondragend further down is void. Of the drag methods, only
        /// ondragleave at the top of the class and ondragend here return nothing.
        /// </summary>
        public bool ondragstart()
        {
            if (m_ondragstartDelegate != null)
            {
                return (bool)m_ondragstartDelegate();
            }
            return false;
        }
        /// <summary>
        /// onbeforeupdate returns the handler's bool, while onafterupdate below is void. Only the
        /// before-step gives a result back.
        /// </summary>
        public bool onbeforeupdate()
        {
            if (m_onbeforeupdateDelegate != null)
            {
                return (bool)m_onbeforeupdateDelegate();
            }
            return false;
        }
        public void onafterupdate()
        {
            if (m_onafterupdateDelegate != null)
            {
                m_onafterupdateDelegate();
            }
        }
        /// <summary>
        /// onerrorupdate returns the handler's bool, or false when no delegate is stored. The plain
        /// onerror method above is void.
        /// </summary>
        public bool onerrorupdate()
        {
            if (m_onerrorupdateDelegate != null)
            {
                return (bool)m_onerrorupdateDelegate();
            }
            return false;
        }
        /// <summary>
        /// onrowexit returns bool, while onrowenter below is void. Worked case: with no handlers
        /// stored, onrowexit() returns false and onrowenter() returns without doing anything.
        /// </summary>
        public bool onrowexit()
        {
            if (m_onrowexitDelegate != null)
            {
                return (bool)m_onrowexitDelegate();
            }
            return false;
        }
        public void onrowenter()
        {
            if (m_onrowenterDelegate != null)
            {
                m_onrowenterDelegate();
            }
        }
        /// <summary>
        /// The data set methods that follow are all void. Each one invokes its own delegate only if
        /// that field has been filled.
        /// </summary>
        public void ondatasetchanged()
        {
            if (m_ondatasetchangedDelegate != null)
            {
                m_ondatasetchangedDelegate();
            }
        }
        public void ondataavailable()
        {
            if (m_ondataavailableDelegate != null)
            {
                m_ondataavailableDelegate();
            }
        }
        public void ondatasetcomplete()
        {
            if (m_ondatasetcompleteDelegate != null)
            {
                m_ondatasetcompleteDelegate();
            }
        }
        public void onlosecapture()
        {
            if (m_onlosecaptureDelegate != null)
            {
                m_onlosecaptureDelegate();
            }
        }
        /// <summary>
        /// onpropertychange passes no argument identifying which property changed. Its delegate is
        /// invoked exactly as every other handler is.
        /// </summary>
        public void onpropertychange()
        {
            if (m_onpropertychangeDelegate != null)
            {
                m_onpropertychangeDelegate();
            }
        }
        public void onscroll()
        {
            if (m_onscrollDelegate != null)
            {
                m_onscrollDelegate();
            }
        }
        /// <summary>
        /// onfocus and onblur are void and read fields of their own, independent of onfocusin and
        /// onfocusout above.
        /// </summary>
        public void onfocus()
        {
            if (m_onfocusDelegate != null)
            {
                m_onfocusDelegate();
            }
        }
        public void onblur()
        {
            if (m_onblurDelegate != null)
            {
                m_onblurDelegate();
            }
        }
        public void onresize()
        {
            if (m_onresizeDelegate != null)
            {
                m_onresizeDelegate();
            }
        }
        /// <summary>
        /// ondrag returns the handler's bool, or false if none is stored.
        /// </summary>
        public bool ondrag()
        {
            if (m_ondragDelegate != null)
            {
                return (bool)m_ondragDelegate();
            }
            return false;
        }
        public void ondragend()
        {
            if (m_ondragendDelegate != null)
            {
                m_ondragendDelegate();
            }
        }
        /// <summary>
        /// ondragenter and ondragover return bool. ondragleave at the top of the class, which
        /// belongs to the same drag sequence, is void.
        /// </summary>
        public bool ondragenter()
        {
            if (m_ondragenterDelegate != null)
            {
                return (bool)m_ondragenterDelegate();
            }
            return false;
        }
        public bool ondragover()
        {
            if (m_ondragoverDelegate != null)
            {
                return (bool)m_ondragoverDelegate();
            }
            // Every bool method in the class ends with this same fallback. Any caller that gets
            // false cannot tell "no handler stored" apart from "handler returned false".
            return false;
        }

        /// <summary>
        /// Storage for the connection point cookie.
        /// </summary>
        private int m_dwCookie;
        /// <summary>
        /// Default constructor.
        /// </summary>
        internal HTMLScriptEvents_SinkHelper()
        {
            // The cookie field is private, and this is its only assignment in the class. Zero is
            // also the value the runtime gives an int field by default.
            m_dwCookie = 0;
            // Clearing each delegate means every dispatch method starts on its no-handler path.
            // For a new instance, the bool methods return false and the void methods return at
            // once.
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
            m_onerrorDelegate = null;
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
            // This is the last field cleared. Each event method above has exactly one matching
            // field reset in this list.
            m_ondragoverDelegate = null;
        }
        /// <summary>
        /// The unmanaged OnDragLeave delegate.
        /// </summary>
        private ondragleaveEventHandler m_ondragleaveDelegate;
        /// <summary>
        /// The unmanaged OnDrop delegate.
        /// </summary>
        private ondropEventHandler m_ondropDelegate;
        /// <summary>
        /// The unmanaged OnBeforeCut delegate.
        /// </summary>
        private onbeforecutEventHandler m_onbeforecutDelegate;
        /// <summary>
        /// The unmanaged OnCut delegate.
        /// </summary>
        private oncutEventHandler m_oncutDelegate;
        /// <summary>
        /// The unmanaged OnBeforeCopy delegate.
        /// </summary>
        private onbeforecopyEventHandler m_onbeforecopyDelegate;
        /// <summary>
        /// The unmanaged OnCopy delegate.
        /// </summary>
        private oncopyEventHandler m_oncopyDelegate;
        /// <summary>
        /// The unmanaged OnBeforePaste delegate.
        /// </summary>
        private onbeforepasteEventHandler m_onbeforepasteDelegate;
        /// <summary>
        /// The unmanaged OnPaste delegate.
        /// </summary>
        private onpasteEventHandler m_onpasteDelegate;
        /// <summary>
        /// The unmanaged OnContextMenu delegate.
        /// </summary>
        private oncontextmenuEventHandler m_oncontextmenuDelegate;
        /// <summary>
        /// The unmanaged OnRowsDelete delegate.
        /// </summary>
        private onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        /// <summary>
        /// The unmanaged OnRowsInserted delegate.
        /// </summary>
        private onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        /// <summary>
        /// The unmanaged OnCellChange delegate.
        /// </summary>
        private oncellchangeEventHandler m_oncellchangeDelegate;
        /// <summary>
        /// The unmanaged OnReadyStateChange delegate.
        /// </summary>
        private onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        /// <summary>
        /// The unmanaged OnBeforeEditFocus delegate.
        /// </summary>
        private onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;
        /// <summary>
        /// The unmanaged OnLayoutComplete delegate.
        /// </summary>
        private onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        /// <summary>
        /// The unmanaged OnPage delegate.
        /// </summary>
        private onpageEventHandler m_onpageDelegate;
        /// <summary>
        /// The unmanaged OnBeforeDeactivate delegate.
        /// </summary>
        private onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        /// <summary>
        /// The unmanaged OnBeforeActivate delegate.
        /// </summary>
        private onbeforeactivateEventHandler m_onbeforeactivateDelegate;
        /// <summary>
        /// The unmanaged OnMove delegate.
        /// </summary>
        private onmoveEventHandler m_onmoveDelegate;
        /// <summary>
        /// The unmanaged OnControlSelect delegate.
        /// </summary>
        private oncontrolselectEventHandler m_oncontrolselectDelegate;
        /// <summary>
        /// The unmanaged OnMoveStart delegate.
        /// </summary>
        private onmovestartEventHandler m_onmovestartDelegate;
        /// <summary>
        /// The unmanaged OnMoveEnd delegate.
        /// </summary>
        private onmoveendEventHandler m_onmoveendDelegate;
        /// <summary>
        /// The unmanaged OnResizeStart delegate.
        /// </summary>
        private onresizestartEventHandler m_onresizestartDelegate;
        /// <summary>
        /// The unmanaged OnResizeEnd delegate.
        /// </summary>
        private onresizeendEventHandler m_onresizeendDelegate;
        /// <summary>
        /// The unmanaged OnMouseEnter delegate.
        /// </summary>
        private onmouseenterEventHandler m_onmouseenterDelegate;
        /// <summary>
        /// The unmanaged OnMouseLeave delegate.
        /// </summary>
        private onmouseleaveEventHandler m_onmouseleaveDelegate;
        /// <summary>
        /// The unmanaged OnMouseWheel delegate.
        /// </summary>
        private onmousewheelEventHandler m_onmousewheelDelegate;
        /// <summary>
        /// The unmanaged OnActivate delegate.
        /// </summary>
        private onactivateEventHandler m_onactivateDelegate;
        /// <summary>
        /// The unmanaged OnDeactivate delegate.
        /// </summary>
        private ondeactivateEventHandler m_ondeactivateDelegate;
        /// <summary>
        /// The unmanaged OnFocusIn delegate.
        /// </summary>
        private onfocusinEventHandler m_onfocusinDelegate;
        /// <summary>
        /// The unmanaged OnFocusOut delegate.
        /// </summary>
        private onfocusoutEventHandler m_onfocusoutDelegate;
        /// <summary>
        /// The unmanaged OnError delegate.
        /// </summary>
        private onerrorEventHandler m_onerrorDelegate;
        /// <summary>
        /// The unmanaged OnHelp delegate.
        /// </summary>
        private onhelpEventHandler m_onhelpDelegate;
        /// <summary>
        /// The unmanaged OnClick delegate.
        /// </summary>
        private onclickEventHandler m_onclickDelegate;
        /// <summary>
        /// The unmanaged OnDblClick delegate.
        /// </summary>
        private ondblclickEventHandler m_ondblclickDelegate;
        /// <summary>
        /// The unmanaged OnKeyPress delegate.
        /// </summary>
        private onkeypressEventHandler m_onkeypressDelegate;
        /// <summary>
        /// The unmanaged OnKeyDown delegate.
        /// </summary>
        private onkeydownEventHandler m_onkeydownDelegate;
        /// <summary>
        /// The unmanaged OnKeyUp delegate.
        /// </summary>
        private onkeyupEventHandler m_onkeyupDelegate;
        /// <summary>
        /// The unmanaged OnMouseOut delegate.
        /// </summary>
        private onmouseoutEventHandler m_onmouseoutDelegate;
        /// <summary>
        /// The unmanaged OnMouseOver delegate.
        /// </summary>
        private onmouseoverEventHandler m_onmouseoverDelegate;
        /// <summary>
        /// The unmanaged OnMouseMove delegate.
        /// </summary>
        private onmousemoveEventHandler m_onmousemoveDelegate;
        /// <summary>
        /// The unmanaged OnMouseDown delegate.
        /// </summary>
        private onmousedownEventHandler m_onmousedownDelegate;
        /// <summary>
        /// The unmanaged OnMouseUp delegate.
        /// </summary>
        private onmouseupEventHandler m_onmouseupDelegate;
        /// <summary>
        /// The unmanaged OnSelectStart delegate.
        /// </summary>
        private onselectstartEventHandler m_onselectstartDelegate;
        /// <summary>
        /// The unmanaged OnFilterChange delegate.
        /// </summary>
        private onfilterchangeEventHandler m_onfilterchangeDelegate;
        /// <summary>
        /// The unmanaged OnDragStart delegate.
        /// </summary>
        private ondragstartEventHandler m_ondragstartDelegate;
        /// <summary>
        /// The unmanaged OnBeforeUpdate delegate.
        /// </summary>
        private onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        /// <summary>
        /// The unmanaged OnAfterUpdate delegate.
        /// </summary>
        private onafterupdateEventHandler m_onafterupdateDelegate;
        /// <summary>
        /// The unmanaged OnErrorUpdate delegate.
        /// </summary>
        private onerrorupdateEventHandler m_onerrorupdateDelegate;
        /// <summary>
        /// The unmanaged OnRowExit delegate.
        /// </summary>
        private onrowexitEventHandler m_onrowexitDelegate;
        /// <summary>
        /// The unmanaged OnRowEnter delegate.
        /// </summary>
        private onrowenterEventHandler m_onrowenterDelegate;
        /// <summary>
        /// The unmanaged OnDataSetChanged delegate.
        /// </summary>
        private ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        /// <summary>
        /// The unmanaged OnDataAvailable delegate.
        /// </summary>
        private ondataavailableEventHandler m_ondataavailableDelegate;
        /// <summary>
        /// The unmanaged OnDataSetComplete delegate.
        /// </summary>
        private ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        /// <summary>
        /// The unmanaged OnLoseCapture delegate.
        /// </summary>
        private onlosecaptureEventHandler m_onlosecaptureDelegate;
        /// <summary>
        /// The unmanaged OnPropertyChange delegate.
        /// </summary>
        private onpropertychangeEventHandler m_onpropertychangeDelegate;
        /// <summary>
        /// The unmanaged OnScroll delegate.
        /// </summary>
        private onscrollEventHandler m_onscrollDelegate;
        /// <summary>
        /// The unmanaged OnFocus delegate.
        /// </summary>
        private onfocusEventHandler m_onfocusDelegate;
        /// <summary>
        /// The unmanaged OnBlur delegate.
        /// </summary>
        private onblurEventHandler m_onblurDelegate;
        /// <summary>
        /// The unmanaged OnResize delegate.
        /// </summary>
        private onresizeEventHandler m_onresizeDelegate;
        /// <summary>
        /// The unmanaged OnDrag delegate.
        /// </summary>
        private ondragEventHandler m_ondragDelegate;
        /// <summary>
        /// The unmanaged OnDragEnd delegate.
        /// </summary>
        private ondragendEventHandler m_ondragendDelegate;
        /// <summary>
        /// The unmanaged OnDragEnter delegate.
        /// </summary>
        private ondragenterEventHandler m_ondragenterDelegate;
        /// <summary>
        /// The unmanaged OnDragOver delegate.
        /// </summary>
        private ondragoverEventHandler m_ondragoverDelegate;
    }
}
