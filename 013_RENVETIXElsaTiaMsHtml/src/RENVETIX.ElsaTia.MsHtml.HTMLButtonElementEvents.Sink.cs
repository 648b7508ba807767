/*
 * Passes each element event on to a delegate kept in a matching m_on...Delegate field. Each method
 * reads its field and, if a delegate is set, calls it with no arguments; otherwise it does
 * nothing. Methods that return bool hand back the delegate's result unchanged and return false
 * when no delegate is set. The internal constructor sets m_dwCookie to 0 and every delegate field
 * to null, so a new sink does nothing, or answers false, until handlers are assigned.
 * ClassInterfaceType.None means COM gets no class interface for this type, and FHidden hides the
 * type in type library browsers.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    // Connection point sink to handle events

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLButtonElementEvents_SinkHelper
    {
        /// <summary>
        /// A void event has no result to report, so when m_ondragleaveDelegate is null the call
        /// just returns. The handler is invoked with no arguments, so no event data reaches it
        /// through this method.
        /// </summary>
        public void ondragleave()
        {
            if (this.m_ondragleaveDelegate != null)
            {
                this.m_ondragleaveDelegate();
            }
        }

        /// <summary>
        /// The null check keeps an unassigned handler from throwing NullReferenceException. With no
        /// handler, ondrop returns false; with a handler that returns true, ondrop returns true.
        /// </summary>
        public bool ondrop()
        {
            if (this.m_ondropDelegate != null)
            {
                // The handler's bool goes back exactly as it came, with nothing inverted or
                // combined, so the handler alone decides this method's result.
                return this.m_ondropDelegate();
            }

            return false;
        }

        /// <summary>
        /// onbeforecut and oncut use separate fields. Assigning only m_oncutDelegate leaves
        /// onbeforecut returning false.
        /// </summary>
        public bool onbeforecut()
        {
            if (this.m_onbeforecutDelegate != null)
            {
                return this.m_onbeforecutDelegate();
            }

            return false;
        }

        public bool oncut()
        {
            if (this.m_oncutDelegate != null)
            {
                return this.m_oncutDelegate();
            }

            return false;
        }

        /// <summary>
        /// This follows the same pattern as the cut pair. For example, with m_onbeforecopyDelegate
        /// unset and m_oncopyDelegate returning true, onbeforecopy gives false and oncopy gives
        /// true.
        /// </summary>
        public bool onbeforecopy()
        {
            if (this.m_onbeforecopyDelegate != null)
            {
                return this.m_onbeforecopyDelegate();
            }

            return false;
        }

        public bool oncopy()
        {
            if (this.m_oncopyDelegate != null)
            {
                return this.m_oncopyDelegate();
            }

            return false;
        }

        /// <summary>
        /// onbeforepaste and onpaste are also independent of each other. Clearing one field back to
        /// null changes only that method's answer.
        /// </summary>
        public bool onbeforepaste()
        {
            if (this.m_onbeforepasteDelegate != null)
            {
                return this.m_onbeforepasteDelegate();
            }

            return false;
        }

        public bool onpaste()
        {
            if (this.m_onpasteDelegate != null)
            {
                return this.m_onpasteDelegate();
            }

            return false;
        }

        /// <summary>
        /// With no handler assigned, oncontextmenu reports false, the same default as every other
        /// bool method here.
        /// </summary>
        public bool oncontextmenu()
        {
            if (this.m_oncontextmenuDelegate != null)
            {
                return this.m_oncontextmenuDelegate();
            }

            return false;
        }

        /// <summary>
        /// The row, cell and state methods from here to onpage return nothing. Each one only calls
        /// its delegate when that delegate is set.
        /// </summary>
        public void onrowsdelete()
        {
            if (this.m_onrowsdeleteDelegate != null)
            {
                this.m_onrowsdeleteDelegate();
            }
        }

        public void onrowsinserted()
        {
            if (this.m_onrowsinsertedDelegate != null)
            {
                this.m_onrowsinsertedDelegate();
            }
        }

        public void oncellchange()
        {
            if (this.m_oncellchangeDelegate != null)
            {
                this.m_oncellchangeDelegate();
            }
        }

        /// <summary>
        /// onreadystatechange passes no state value to its handler, so a handler that needs the new
        /// state must get it from somewhere else.
        /// </summary>
        public void onreadystatechange()
        {
            if (this.m_onreadystatechangeDelegate != null)
            {
                this.m_onreadystatechangeDelegate();
            }
        }

        public void onbeforeeditfocus()
        {
            if (this.m_onbeforeeditfocusDelegate != null)
            {
                this.m_onbeforeeditfocusDelegate();
            }
        }

        public void onlayoutcomplete()
        {
            if (this.m_onlayoutcompleteDelegate != null)
            {
                this.m_onlayoutcompleteDelegate();
            }
        }

        public void onpage()
        {
            if (this.m_onpageDelegate != null)
            {
                this.m_onpageDelegate();
            }
        }

        /// <summary>
        /// onbeforedeactivate and onbeforeactivate return the handler's bool. The later onactivate
        /// and ondeactivate methods are void, so only the "before" step can report a result.
        /// </summary>
        public bool onbeforedeactivate()
        {
            if (this.m_onbeforedeactivateDelegate != null)
            {
                return this.m_onbeforedeactivateDelegate();
            }

            return false;
        }

        public bool onbeforeactivate()
        {
            if (this.m_onbeforeactivateDelegate != null)
            {
                return this.m_onbeforeactivateDelegate();
            }

            return false;
        }

        public void onmove()
        {
            if (this.m_onmoveDelegate != null)
            {
                this.m_onmoveDelegate();
            }
        }

        /// <summary>
        /// oncontrolselect follows the bool pattern: the handler's answer if one is set, otherwise
        /// false.
        /// </summary>
        public bool oncontrolselect()
        {
            if (this.m_oncontrolselectDelegate != null)
            {
                return this.m_oncontrolselectDelegate();
            }

            return false;
        }

        /// <summary>
        /// onmovestart returns a bool, but onmoveend below is void, so a handler can report a
        /// result only at the start of a move.
        /// </summary>
        public bool onmovestart()
        {
            if (this.m_onmovestartDelegate != null)
            {
                return this.m_onmovestartDelegate();
            }

            return false;
        }

        /// <summary>
        /// With m_onmoveendDelegate null this call does nothing, whatever onmovestart returned
        /// earlier.
        /// </summary>
        public void onmoveend()
        {
            if (this.m_onmoveendDelegate != null)
            {
                this.m_onmoveendDelegate();
            }
        }

        /// <summary>
        /// The resize pair has the same shape as the move pair: onresizestart returns the handler's
        /// bool or false, and onresizeend returns nothing.
        /// </summary>
        public bool onresizestart()
        {
            if (this.m_onresizestartDelegate != null)
            {
                return this.m_onresizestartDelegate();
            }

            return false;
        }

        public void onresizeend()
        {
            if (this.m_onresizeendDelegate != null)
            {
                this.m_onresizeendDelegate();
            }
        }

        public void onmouseenter()
        {
            if (this.m_onmouseenterDelegate != null)
            {
                this.m_onmouseenterDelegate();
            }
        }

        public void onmouseleave()
        {
            if (this.m_onmouseleaveDelegate != null)
            {
                this.m_onmouseleaveDelegate();
            }
        }

        /// <summary>
        /// onmousewheel is the only mouse-movement method here that returns a bool. onmouseenter,
        /// onmouseleave, onmouseover, onmouseout and onmousemove are all void.
        /// </summary>
        public bool onmousewheel()
        {
            if (this.m_onmousewheelDelegate != null)
            {
                return this.m_onmousewheelDelegate();
            }

            return false;
        }

        public void onactivate()
        {
            if (this.m_onactivateDelegate != null)
            {
                this.m_onactivateDelegate();
            }
        }

        public void ondeactivate()
        {
            if (this.m_ondeactivateDelegate != null)
            {
                this.m_ondeactivateDelegate();
            }
        }

        public void onfocusin()
        {
            if (this.m_onfocusinDelegate != null)
            {
                this.m_onfocusinDelegate();
            }
        }

        public void onfocusout()
        {
            if (this.m_onfocusoutDelegate != null)
            {
                this.m_onfocusoutDelegate();
            }
        }

        /// <summary>
        /// onhelp returns false when no handler is set, just like the click and key methods that
        /// follow.
        /// </summary>
        public bool onhelp()
        {
            if (this.m_onhelpDelegate != null)
            {
                return this.m_onhelpDelegate();
            }

            return false;
        }

        /// <summary>
        /// Trace: if m_onclickDelegate is assigned to a handler that returns true, the null check
        /// passes and onclick returns true. If the field is later set back to null, the same call
        /// falls through and returns false.
        /// </summary>
        public bool onclick()
        {
            if (this.m_onclickDelegate != null)
            {
                return this.m_onclickDelegate();
            }

            return false;
        }

        /// <summary>
        /// ondblclick reads its own field, so assigning a click handler has no effect on
        /// double-click results.
        /// </summary>
        public bool ondblclick()
        {
            if (this.m_ondblclickDelegate != null)
            {
                return this.m_ondblclickDelegate();
            }

            return false;
        }

        /// <summary>
        /// Only onkeypress returns a bool among the key methods. onkeydown and onkeyup call their
        /// delegates and return nothing.
        /// </summary>
        public bool onkeypress()
        {
            if (this.m_onkeypressDelegate != null)
            {
                return this.m_onkeypressDelegate();
            }

            return false;
        }

        public void onkeydown()
        {
            if (this.m_onkeydownDelegate != null)
            {
                this.m_onkeydownDelegate();
            }
        }

        public void onkeyup()
        {
            if (this.m_onkeyupDelegate != null)
            {
                this.m_onkeyupDelegate();
            }
        }

        public void onmouseout()
        {
            if (this.m_onmouseoutDelegate != null)
            {
                this.m_onmouseoutDelegate();
            }
        }

        public void onmouseover()
        {
            if (this.m_onmouseoverDelegate != null)
            {
                this.m_onmouseoverDelegate();
            }
        }

        public void onmousemove()
        {
            if (this.m_onmousemoveDelegate != null)
            {
                this.m_onmousemoveDelegate();
            }
        }

        /// <summary>
        /// onmousedown and onmouseup are separate void methods. A handler for one is never called
        /// for the other.
        /// </summary>
        public void onmousedown()
        {
            if (this.m_onmousedownDelegate != null)
            {
                this.m_onmousedownDelegate();
            }
        }

        public void onmouseup()
        {
            if (this.m_onmouseupDelegate != null)
            {
                this.m_onmouseupDelegate();
            }
        }

        /// <summary>
        /// onselectstart returns the handler's bool, or false when m_onselectstartDelegate is null.
        /// </summary>
        public bool onselectstart()
        {
            if (this.m_onselectstartDelegate != null)
            {
                return this.m_onselectstartDelegate();
            }

            return false;
        }

        public void onfilterchange()
        {
            if (this.m_onfilterchangeDelegate != null)
            {
                this.m_onfilterchangeDelegate();
            }
        }

        /// <summary>
        /// ondragstart, ondrag, ondragenter and ondragover return bool, while ondragend and
        /// ondragleave are void. Which fields need bool-returning delegates follows that split.
        /// </summary>
        public bool ondragstart()
        {
            if (this.m_ondragstartDelegate != null)
            {
                return this.m_ondragstartDelegate();
            }

            return false;
        }

        /// <summary>
        /// onbeforeupdate, onerrorupdate and onrowexit return the handler's bool. onafterupdate,
        /// onrowenter and the dataset methods only call their handlers.
        /// </summary>
        public bool onbeforeupdate()
        {
            if (this.m_onbeforeupdateDelegate != null)
            {
                return this.m_onbeforeupdateDelegate();
            }

            return false;
        }

        public void onafterupdate()
        {
            if (this.m_onafterupdateDelegate != null)
            {
                this.m_onafterupdateDelegate();
            }
        }

        public bool onerrorupdate()
        {
            if (this.m_onerrorupdateDelegate != null)
            {
                return this.m_onerrorupdateDelegate();
            }

            return false;
        }

        /// <summary>
        /// With no handler, onrowexit returns false, and a void onrowenter follows it here.
        /// </summary>
        public bool onrowexit()
        {
            if (this.m_onrowexitDelegate != null)
            {
                return this.m_onrowexitDelegate();
            }

            return false;
        }

        public void onrowenter()
        {
            if (this.m_onrowenterDelegate != null)
            {
                this.m_onrowenterDelegate();
            }
        }

        public void ondatasetchanged()
        {
            if (this.m_ondatasetchangedDelegate != null)
            {
                this.m_ondatasetchangedDelegate();
            }
        }

        public void ondataavailable()
        {
            if (this.m_ondataavailableDelegate != null)
            {
                this.m_ondataavailableDelegate();
            }
        }

        public void ondatasetcomplete()
        {
            if (this.m_ondatasetcompleteDelegate != null)
            {
                this.m_ondatasetcompleteDelegate();
            }
        }

        public void onlosecapture()
        {
            if (this.m_onlosecaptureDelegate != null)
            {
                this.m_onlosecaptureDelegate();
            }
        }

        /// <summary>
        /// onpropertychange calls its handler with no property name, so the handler cannot tell
        /// from this call which property changed.
        /// </summary>
        public void onpropertychange()
        {
            if (this.m_onpropertychangeDelegate != null)
            {
                this.m_onpropertychangeDelegate();
            }
        }

        public void onscroll()
        {
            if (this.m_onscrollDelegate != null)
            {
                this.m_onscrollDelegate();
            }
        }

        public void onfocus()
        {
            if (this.m_onfocusDelegate != null)
            {
                this.m_onfocusDelegate();
            }
        }

        public void onblur()
        {
            if (this.m_onblurDelegate != null)
            {
                this.m_onblurDelegate();
            }
        }

        public void onresize()
        {
            if (this.m_onresizeDelegate != null)
            {
                this.m_onresizeDelegate();
            }
        }

        /// <summary>
        /// ondrag returns the handler's bool; when m_ondragDelegate is unset the result is false.
        /// </summary>
        public bool ondrag()
        {
            if (this.m_ondragDelegate != null)
            {
                return this.m_ondragDelegate();
            }

            return false;
        }

        public void ondragend()
        {
            if (this.m_ondragendDelegate != null)
            {
                this.m_ondragendDelegate();
            }
        }

        public bool ondragenter()
        {
            if (this.m_ondragenterDelegate != null)
            {
                return this.m_ondragenterDelegate();
            }

            return false;
        }

        /// <summary>
        /// ondragover returns its handler's bool and falls back to false, like every other bool
        /// method in this class.
        /// </summary>
        public bool ondragover()
        {
            if (this.m_ondragoverDelegate != null)
            {
                return this.m_ondragoverDelegate();
            }

            return false;
        }

        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create a sink. Every
        /// delegate field is explicitly set to null, so each method above starts as a no-op or a
        /// false answer.
        /// </summary>
        internal HTMLButtonElementEvents_SinkHelper()
        {
            // m_dwCookie starts at 0 here, and none of the methods shown read or change it.
            this.m_dwCookie = 0;

            // Drag, drop and clipboard handlers
            this.m_ondragleaveDelegate = null;
            this.m_ondropDelegate = null;
            this.m_onbeforecutDelegate = null;
            this.m_oncutDelegate = null;
            this.m_onbeforecopyDelegate = null;
            this.m_oncopyDelegate = null;
            this.m_onbeforepasteDelegate = null;
            this.m_onpasteDelegate = null;
            this.m_oncontextmenuDelegate = null;

            // Data and state handlers
            this.m_onrowsdeleteDelegate = null;
            this.m_onrowsinsertedDelegate = null;
            this.m_oncellchangeDelegate = null;
            this.m_onreadystatechangeDelegate = null;
            this.m_onbeforeeditfocusDelegate = null;
            this.m_onlayoutcompleteDelegate = null;
            this.m_onpageDelegate = null;

            // Activation, move and resize handlers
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

            // Input handlers
            this.m_onhelpDelegate = null;
            // Assigning m_onclickDelegate afterwards replaces this null, and from then on onclick
            // returns that handler's result.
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
            // m_ondragstartDelegate is reset in this group, while the other drag fields are reset
            // in the first and last groups. Regardless of grouping, no delegate field is left with
            // a non-null value.
            this.m_ondragstartDelegate = null;

            // Data binding handlers
            this.m_onbeforeupdateDelegate = null;
            this.m_onafterupdateDelegate = null;
            this.m_onerrorupdateDelegate = null;
            this.m_onrowexitDelegate = null;
            this.m_onrowenterDelegate = null;
            this.m_ondatasetchangedDelegate = null;
            this.m_ondataavailableDelegate = null;
            this.m_ondatasetcompleteDelegate = null;

            // Remaining element handlers
            this.m_onlosecaptureDelegate = null;
            this.m_onpropertychangeDelegate = null;
            this.m_onscrollDelegate = null;
            this.m_onfocusDelegate = null;
            this.m_onblurDelegate = null;
            this.m_onresizeDelegate = null;
            this.m_ondragDelegate = null;
            this.m_ondragendDelegate = null;
            this.m_ondragenterDelegate = null;
            // When this line finishes, every event method has its empty default: void methods
            // return at once and bool methods return false.
            this.m_ondragoverDelegate = null;
        }
    }
}
