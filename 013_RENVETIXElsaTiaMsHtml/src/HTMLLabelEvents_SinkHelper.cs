/*
 * Receives HTML label events from COM as calls on the HTMLLabelEvents interface and forwards each
 * call to the matching delegate field of this partial class. Each method reads only its own field,
 * so handlers for different events are independent and any subset of them can be attached. Methods
 * that return bool pass the delegate's result back to the caller and return false when no delegate
 * is set; void methods do nothing in that case. ClassInterfaceType.None exposes the object to COM
 * only through the interfaces it implements, and FHidden marks the type as hidden in type-library
 * browsers. The internal constructor starts with a zero cookie and every delegate null, so no
 * event has any effect until a delegate field is assigned.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLLabelEvents_SinkHelper : HTMLLabelEvents
    {
        /// <summary>
        /// A void event: the handler's work is its only effect, and nothing flows back to the COM
        /// caller.
        /// </summary>
        public void ondragleave()
        {
            // The null test turns an event with no subscriber into a no-op instead of a
            // NullReferenceException thrown back across the COM boundary.
            if (m_ondragleaveDelegate != null) {
                this.m_ondragleaveDelegate();
            }
        }

        /// <summary>
        /// A bool event: the handler's answer goes back to the caller unchanged, so a handler that
        /// returns true makes this method return true, and one that returns false makes it return
        /// false.
        /// </summary>
        public bool ondrop()
        {
            if (this.m_ondropDelegate != null) {
                return this.m_ondropDelegate();
            }
            // With no handler attached the result is false, the same fallback that every bool
            // method in this class uses.
            return false;
        }

        /// <summary>
        /// This is the first of the clipboard events (before-cut, cut, before-copy, copy,
        /// before-paste, paste). All of them return a bool and follow the same pattern of returning
        /// the handler's value or false.
        /// </summary>
        public bool onbeforecut()
        {
            if (this.m_onbeforecutDelegate != null) {
                return this.m_onbeforecutDelegate();
            }
            return false;
        }

        public bool oncut()
        {
            if (this.m_oncutDelegate != null) {
                return this.m_oncutDelegate();
            }
            return false;
        }

        public bool onbeforecopy()
        {
            if (this.m_onbeforecopyDelegate != null) {
                return this.m_onbeforecopyDelegate();
            }
            return false;
        }

        public bool oncopy()
        {
            if (this.m_oncopyDelegate != null) {
                return this.m_oncopyDelegate();
            }
            return false;
        }

        public bool onbeforepaste()
        {
            if (this.m_onbeforepasteDelegate != null) {
                return this.m_onbeforepasteDelegate();
            }
            return false;
        }

        public bool onpaste()
        {
            if (this.m_onpasteDelegate != null) {
                return this.m_onpasteDelegate();
            }
            return false;
        }

        /// <summary>
        /// The context-menu result comes from the handler only; with no handler the method reports
        /// false.
        /// </summary>
        public bool oncontextmenu()
        {
            if (this.m_oncontextmenuDelegate != null) {
                return this.m_oncontextmenuDelegate();
            }
            return false;
        }

        /// <summary>
        /// Like the other row and cell notifications below, this method has no return value, so a
        /// handler can react but cannot pass a result back through this method.
        /// </summary>
        public void onrowsdelete()
        {
            if (m_onrowsdeleteDelegate != null) {
                this.m_onrowsdeleteDelegate();
            }
        }

        public void onrowsinserted()
        {
            if (m_onrowsinsertedDelegate != null) {
                this.m_onrowsinsertedDelegate();
            }
        }

        public void oncellchange()
        {
            if (m_oncellchangeDelegate != null) {
                this.m_oncellchangeDelegate();
            }
        }

        /// <summary>
        /// The ready-state change is forwarded with no arguments, so a handler that needs the new
        /// state has to read it from elsewhere.
        /// </summary>
        public void onreadystatechange()
        {
            if (m_onreadystatechangeDelegate != null) {
                this.m_onreadystatechangeDelegate();
            }
        }

        public void onbeforeeditfocus()
        {
            if (m_onbeforeeditfocusDelegate != null) {
                this.m_onbeforeeditfocusDelegate();
            }
        }

        public void onlayoutcomplete()
        {
            if (m_onlayoutcompleteDelegate != null) {
                this.m_onlayoutcompleteDelegate();
            }
        }

        public void onpage()
        {
            if (m_onpageDelegate != null) {
                this.m_onpageDelegate();
            }
        }

        /// <summary>
        /// The before-activate and before-deactivate events return bool, unlike their plain
        /// activate and deactivate counterparts further down, which are void.
        /// </summary>
        public bool onbeforedeactivate()
        {
            if (this.m_onbeforedeactivateDelegate != null) {
                return this.m_onbeforedeactivateDelegate();
            }
            return false;
        }

        public bool onbeforeactivate()
        {
            if (this.m_onbeforeactivateDelegate != null) {
                return this.m_onbeforeactivateDelegate();
            }
            return false;
        }

        public void onmove()
        {
            if (m_onmoveDelegate != null) {
                this.m_onmoveDelegate();
            }
        }

        /// <summary>
        /// Control selection and the start of a move or resize return the handler's bool. The move
        /// itself and the end of a move or resize are void.
        /// </summary>
        public bool oncontrolselect()
        {
            if (this.m_oncontrolselectDelegate != null) {
                return this.m_oncontrolselectDelegate();
            }
            return false;
        }

        public bool onmovestart()
        {
            if (this.m_onmovestartDelegate != null) {
                return this.m_onmovestartDelegate();
            }
            return false;
        }

        public void onmoveend()
        {
            if (m_onmoveendDelegate != null) {
                this.m_onmoveendDelegate();
            }
        }

        /// <summary>
        /// A resize-start handler's bool is returned to the caller; without a handler the result is
        /// false.
        /// </summary>
        public bool onresizestart()
        {
            if (this.m_onresizestartDelegate != null) {
                return this.m_onresizestartDelegate();
            }
            return false;
        }

        public void onresizeend()
        {
            if (m_onresizeendDelegate != null) {
                this.m_onresizeendDelegate();
            }
        }

        public void onmouseenter()
        {
            if (m_onmouseenterDelegate != null) {
                this.m_onmouseenterDelegate();
            }
        }

        public void onmouseleave()
        {
            if (m_onmouseleaveDelegate != null) {
                this.m_onmouseleaveDelegate();
            }
        }

        /// <summary>
        /// This is the only mouse event here that returns a value from the handler. Enter, leave,
        /// over, out, move, down and up are all void.
        /// </summary>
        public bool onmousewheel()
        {
            if (this.m_onmousewheelDelegate != null) {
                return this.m_onmousewheelDelegate();
            }
            return false;
        }

        public void onactivate()
        {
            if (m_onactivateDelegate != null) {
                this.m_onactivateDelegate();
            }
        }

        public void ondeactivate()
        {
            if (m_ondeactivateDelegate != null) {
                this.m_ondeactivateDelegate();
            }
        }

        public void onfocusin()
        {
            if (m_onfocusinDelegate != null) {
                this.m_onfocusinDelegate();
            }
        }

        public void onfocusout()
        {
            if (m_onfocusoutDelegate != null) {
                this.m_onfocusoutDelegate();
            }
        }

        /// <summary>
        /// Help, click, double-click and key-press return bool and fall back to false. Key-down and
        /// key-up below are void.
        /// </summary>
        public bool onhelp()
        {
            if (this.m_onhelpDelegate != null) {
                return this.m_onhelpDelegate();
            }
            return false;
        }

        public bool onclick()
        {
            if (this.m_onclickDelegate != null) {
                return this.m_onclickDelegate();
            }
            return false;
        }

        public bool ondblclick()
        {
            if (this.m_ondblclickDelegate != null) {
                return this.m_ondblclickDelegate();
            }
            return false;
        }

        public bool onkeypress()
        {
            if (this.m_onkeypressDelegate != null) {
                return this.m_onkeypressDelegate();
            }
            return false;
        }

        /// <summary>
        /// With no handler this does nothing; a handler's return value, if any, is not passed on.
        /// </summary>
        public void onkeydown()
        {
            if (m_onkeydownDelegate != null) {
                this.m_onkeydownDelegate();
            }
        }

        public void onkeyup()
        {
            if (m_onkeyupDelegate != null) {
                this.m_onkeyupDelegate();
            }
        }

        public void onmouseout()
        {
            if (m_onmouseoutDelegate != null) {
                this.m_onmouseoutDelegate();
            }
        }

        public void onmouseover()
        {
            if (m_onmouseoverDelegate != null) {
                this.m_onmouseoverDelegate();
            }
        }

        public void onmousemove()
        {
            if (m_onmousemoveDelegate != null) {
                this.m_onmousemoveDelegate();
            }
        }

        public void onmousedown()
        {
            if (m_onmousedownDelegate != null) {
                this.m_onmousedownDelegate();
            }
        }

        public void onmouseup()
        {
            if (m_onmouseupDelegate != null) {
                this.m_onmouseupDelegate();
            }
        }

        /// <summary>
        /// Selection start returns the handler's bool, or false when none is attached.
        /// </summary>
        public bool onselectstart()
        {
            if (this.m_onselectstartDelegate != null) {
                return this.m_onselectstartDelegate();
            }
            return false;
        }

        public void onfilterchange()
        {
            if (m_onfilterchangeDelegate != null) {
                this.m_onfilterchangeDelegate();
            }
        }

        /// <summary>
        /// Drag start follows the bool pattern. Among the drag events, only drag-end and drag-leave
        /// are void.
        /// </summary>
        public bool ondragstart()
        {
            if (this.m_ondragstartDelegate != null) {
                return this.m_ondragstartDelegate();
            }
            return false;
        }

        /// <summary>
        /// Before-update and error-update return bool, while after-update, which falls between
        /// them, is void.
        /// </summary>
        public bool onbeforeupdate()
        {
            if (this.m_onbeforeupdateDelegate != null) {
                return this.m_onbeforeupdateDelegate();
            }
            return false;
        }

        public void onafterupdate()
        {
            if (m_onafterupdateDelegate != null) {
                this.m_onafterupdateDelegate();
            }
        }

        public bool onerrorupdate()
        {
            if (this.m_onerrorupdateDelegate != null) {
                return this.m_onerrorupdateDelegate();
            }
            return false;
        }

        /// <summary>
        /// Row exit returns a bool, but row enter, which follows it, is void.
        /// </summary>
        public bool onrowexit()
        {
            if (this.m_onrowexitDelegate != null) {
                return this.m_onrowexitDelegate();
            }
            return false;
        }

        public void onrowenter()
        {
            if (m_onrowenterDelegate != null) {
                this.m_onrowenterDelegate();
            }
        }

        /// <summary>
        /// The data-set notifications (changed, available, complete) are all void and carry no
        /// arguments to the handler.
        /// </summary>
        public void ondatasetchanged()
        {
            if (m_ondatasetchangedDelegate != null) {
                this.m_ondatasetchangedDelegate();
            }
        }

        public void ondataavailable()
        {
            if (m_ondataavailableDelegate != null) {
                this.m_ondataavailableDelegate();
            }
        }

        public void ondatasetcomplete()
        {
            if (m_ondatasetcompleteDelegate != null) {
                this.m_ondatasetcompleteDelegate();
            }
        }

        public void onlosecapture()
        {
            if (m_onlosecaptureDelegate != null) {
                this.m_onlosecaptureDelegate();
            }
        }

        /// <summary>
        /// No property name reaches the handler, because the delegate is invoked with no arguments.
        /// </summary>
        public void onpropertychange()
        {
            if (m_onpropertychangeDelegate != null) {
                this.m_onpropertychangeDelegate();
            }
        }

        public void onscroll()
        {
            if (m_onscrollDelegate != null) {
                this.m_onscrollDelegate();
            }
        }

        public void onfocus()
        {
            if (m_onfocusDelegate != null) {
                this.m_onfocusDelegate();
            }
        }

        public void onblur()
        {
            if (m_onblurDelegate != null) {
                this.m_onblurDelegate();
            }
        }

        public void onresize()
        {
            if (m_onresizeDelegate != null) {
                this.m_onresizeDelegate();
            }
        }

        /// <summary>
        /// Drag returns the handler's bool, and false when no handler is set.
        /// </summary>
        public bool ondrag()
        {
            if (this.m_ondragDelegate != null) {
                return this.m_ondragDelegate();
            }
            return false;
        }

        public void ondragend()
        {
            if (m_ondragendDelegate != null) {
                this.m_ondragendDelegate();
            }
        }

        /// <summary>
        /// Drag-enter and drag-over return bool the same way; a handler that returns false makes
        /// the caller receive false, which is the same value it gets when no handler is attached.
        /// </summary>
        public bool ondragenter()
        {
            if (this.m_ondragenterDelegate != null) {
                return this.m_ondragenterDelegate();
            }
            return false;
        }

        public bool ondragover()
        {
            if (this.m_ondragoverDelegate != null) {
                return this.m_ondragoverDelegate();
            }
            return false;
        }

        /// <summary>
        /// Being internal, the sink can only be created from inside this assembly. It starts in a
        /// state where every event method is a no-op or returns false.
        /// </summary>
        internal HTMLLabelEvents_SinkHelper()
        {
            // The cookie starts at zero, and no method shown here reads or changes it.
            this.m_dwCookie = 0;
            // Every delegate starts null, which is the condition the null tests in the methods
            // above check for.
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
            // This is the last field reset. Once the constructor finishes, no handler is attached
            // to any event.
            this.m_ondragoverDelegate = null;
        }
    }
}
