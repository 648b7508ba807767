/*
 * Routes each event of an input-image event set to an optional handler delegate, one field per
 * event. The internal constructor sets every handler field to null and m_dwCookie to zero, so each
 * event method does nothing until a handler is assigned. Void event methods call their handler if
 * one is set. Boolean event methods return their handler's result, or false when the handler is
 * null. Each method reads only its own handler field, so the methods can be called in any order
 * and any number of times.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed partial class HTMLInputImageEvents_SinkHelper
    {
        #region HTMLInputImageEvents_SinkHelper Members
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. Reference
        /// fields already default to null, so these assignments make the starting state explicit
        /// rather than change it.
        /// </summary>
        internal HTMLInputImageEvents_SinkHelper()
        {
            // Nothing in the methods shown reads or changes m_dwCookie after it starts at zero.
            m_dwCookie = 0;
            // A null handler means no subscriber. Void events then do nothing and boolean events
            // return false, so an event raised before any handler is set neither throws nor has
            // any effect.
            m_onerrorDelegate = null;
            m_onabortDelegate = null;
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
            m_ondragoverDelegate = null;
        }
        /// <summary>
        /// The null check is what keeps an unset handler from throwing a NullReferenceException.
        /// With no handler, the event is simply ignored.
        /// </summary>
        public void onerror()
        {
            if (m_onerrorDelegate != null)
            {
                m_onerrorDelegate();
                return;
            }
        }
        /// <summary>
        /// onabort follows the same void pattern: it runs the handler if set and otherwise does
        /// nothing.
        /// </summary>
        public void onabort()
        {
            if (m_onabortDelegate != null)
            {
                m_onabortDelegate();
                return;
            }
        }
        /// <summary>
        /// ondragleave is one of the drag events that return nothing to the caller, unlike ondrop,
        /// ondrag, ondragenter and ondragover.
        /// </summary>
        public void ondragleave()
        {
            if (m_ondragleaveDelegate != null)
            {
                m_ondragleaveDelegate();
                return;
            }
        }
        /// <summary>
        /// Boolean events pass the handler's result through unchanged. For example, a handler that
        /// returns true makes ondrop return true, and with no handler ondrop returns the fallback
        /// false.
        /// </summary>
        public bool ondrop()
        {
            if (m_ondropDelegate != null)
            {
                return m_ondropDelegate();
            }
            // Because false is the fallback, a caller cannot tell an unset handler from a handler
            // that returned false.
            return false;
        }
        /// <summary>
        /// onbeforecut and oncut use separate handler fields, so setting one leaves the other
        /// unset. The copy and paste pairs below work the same way.
        /// </summary>
        public bool onbeforecut()
        {
            if (m_onbeforecutDelegate != null)
            {
                return m_onbeforecutDelegate();
            }
            return false;
        }
        public bool oncut()
        {
            if (m_oncutDelegate != null)
            {
                return m_oncutDelegate();
            }
            return false;
        }
        /// <summary>
        /// Like the cut pair, onbeforecopy and oncopy each return their own handler's result, or
        /// false.
        /// </summary>
        public bool onbeforecopy()
        {
            if (m_onbeforecopyDelegate != null)
            {
                return m_onbeforecopyDelegate();
            }
            return false;
        }
        public bool oncopy()
        {
            if (m_oncopyDelegate != null)
            {
                return m_oncopyDelegate();
            }
            return false;
        }
        /// <summary>
        /// onbeforepaste and onpaste complete the clipboard events, and all six of them return
        /// bool.
        /// </summary>
        public bool onbeforepaste()
        {
            if (m_onbeforepasteDelegate != null)
            {
                return m_onbeforepasteDelegate();
            }
            return false;
        }
        public bool onpaste()
        {
            if (m_onpasteDelegate != null)
            {
                return m_onpasteDelegate();
            }
            return false;
        }
        /// <summary>
        /// oncontextmenu returns its handler's result, or false when no handler is set.
        /// </summary>
        public bool oncontextmenu()
        {
            if (m_oncontextmenuDelegate != null)
            {
                return m_oncontextmenuDelegate();
            }
            return false;
        }
        /// <summary>
        /// The row and cell change events (onrowsdelete, onrowsinserted, oncellchange) return
        /// nothing to the caller.
        /// </summary>
        public void onrowsdelete()
        {
            if (m_onrowsdeleteDelegate != null)
            {
                m_onrowsdeleteDelegate();
                return;
            }
        }
        public void onrowsinserted()
        {
            if (m_onrowsinsertedDelegate != null)
            {
                m_onrowsinsertedDelegate();
                return;
            }
        }
        public void oncellchange()
        {
            if (m_oncellchangeDelegate != null)
            {
                m_oncellchangeDelegate();
                return;
            }
        }
        /// <summary>
        /// onreadystatechange runs its handler if one is set and otherwise does nothing.
        /// </summary>
        public void onreadystatechange()
        {
            if (m_onreadystatechangeDelegate != null)
            {
                m_onreadystatechangeDelegate();
                return;
            }
        }
        public void onbeforeeditfocus()
        {
            if (m_onbeforeeditfocusDelegate != null)
            {
                m_onbeforeeditfocusDelegate();
                return;
            }
        }
        public void onlayoutcomplete()
        {
            if (m_onlayoutcompleteDelegate != null)
            {
                m_onlayoutcompleteDelegate();
                return;
            }
        }
        public void onpage()
        {
            if (m_onpageDelegate != null)
            {
                m_onpageDelegate();
                return;
            }
        }
        /// <summary>
        /// onbeforedeactivate and onbeforeactivate return bool, while onactivate and ondeactivate
        /// further down return nothing.
        /// </summary>
        public bool onbeforedeactivate()
        {
            if (m_onbeforedeactivateDelegate != null)
            {
                return m_onbeforedeactivateDelegate();
            }
            return false;
        }
        public bool onbeforeactivate()
        {
            if (m_onbeforeactivateDelegate != null)
            {
                return m_onbeforeactivateDelegate();
            }
            return false;
        }
        /// <summary>
        /// Of the move events, only onmovestart returns a value. onmove and onmoveend return
        /// nothing to the caller.
        /// </summary>
        public void onmove()
        {
            if (m_onmoveDelegate != null)
            {
                m_onmoveDelegate();
                return;
            }
        }
        public bool oncontrolselect()
        {
            if (m_oncontrolselectDelegate != null)
            {
                return m_oncontrolselectDelegate();
            }
            return false;
        }
        /// <summary>
        /// onmovestart returns its handler's result, or false when no handler is set.
        /// </summary>
        public bool onmovestart()
        {
            if (m_onmovestartDelegate != null)
            {
                return m_onmovestartDelegate();
            }
            return false;
        }
        public void onmoveend()
        {
            if (m_onmoveendDelegate != null)
            {
                m_onmoveendDelegate();
                return;
            }
        }
        /// <summary>
        /// The resize events follow the move pattern: onresizestart returns bool, and onresizeend
        /// and onresize return nothing.
        /// </summary>
        public bool onresizestart()
        {
            if (m_onresizestartDelegate != null)
            {
                return m_onresizestartDelegate();
            }
            return false;
        }
        public void onresizeend()
        {
            if (m_onresizeendDelegate != null)
            {
                m_onresizeendDelegate();
                return;
            }
        }
        /// <summary>
        /// onmouseenter and onmouseleave return nothing, unlike onmousewheel just below.
        /// </summary>
        public void onmouseenter()
        {
            if (m_onmouseenterDelegate != null)
            {
                m_onmouseenterDelegate();
                return;
            }
        }
        public void onmouseleave()
        {
            if (m_onmouseleaveDelegate != null)
            {
                m_onmouseleaveDelegate();
                return;
            }
        }
        /// <summary>
        /// onmousewheel is the only mouse-movement event here that returns a value, and it falls
        /// back to false.
        /// </summary>
        public bool onmousewheel()
        {
            if (m_onmousewheelDelegate != null)
            {
                return m_onmousewheelDelegate();
            }
            return false;
        }
        public void onactivate()
        {
            if (m_onactivateDelegate != null)
            {
                m_onactivateDelegate();
                return;
            }
        }
        public void ondeactivate()
        {
            if (m_ondeactivateDelegate != null)
            {
                m_ondeactivateDelegate();
                return;
            }
        }
        /// <summary>
        /// onfocusin and onfocusout are separate from onfocus and onblur further down, and each
        /// uses its own handler field.
        /// </summary>
        public void onfocusin()
        {
            if (m_onfocusinDelegate != null)
            {
                m_onfocusinDelegate();
                return;
            }
        }
        public void onfocusout()
        {
            if (m_onfocusoutDelegate != null)
            {
                m_onfocusoutDelegate();
                return;
            }
        }
        /// <summary>
        /// onload runs its handler if one is set and otherwise does nothing.
        /// </summary>
        public void onload()
        {
            if (m_onloadDelegate != null)
            {
                m_onloadDelegate();
                return;
            }
        }
        /// <summary>
        /// onhelp returns its handler's result, or false.
        /// </summary>
        public bool onhelp()
        {
            if (m_onhelpDelegate != null)
            {
                return m_onhelpDelegate();
            }
            return false;
        }
        /// <summary>
        /// An exception thrown by a handler is not caught here, so it propagates to the code that
        /// raised the event. This holds for every event method.
        /// </summary>
        public bool onclick()
        {
            if (m_onclickDelegate != null)
            {
                return m_onclickDelegate();
            }
            return false;
        }
        /// <summary>
        /// ondblclick uses its own field, so a click handler does not also run for a double click.
        /// </summary>
        public bool ondblclick()
        {
            if (m_ondblclickDelegate != null)
            {
                return m_ondblclickDelegate();
            }
            return false;
        }
        /// <summary>
        /// Of the keyboard events, only onkeypress returns a value. onkeydown and onkeyup return
        /// nothing to the caller.
        /// </summary>
        public bool onkeypress()
        {
            if (m_onkeypressDelegate != null)
            {
                return m_onkeypressDelegate();
            }
            return false;
        }
        public void onkeydown()
        {
            if (m_onkeydownDelegate != null)
            {
                m_onkeydownDelegate();
                return;
            }
        }
        public void onkeyup()
        {
            if (m_onkeyupDelegate != null)
            {
                m_onkeyupDelegate();
                return;
            }
        }
        /// <summary>
        /// The pointer events onmouseout, onmouseover, onmousemove, onmousedown and onmouseup all
        /// return nothing to the caller.
        /// </summary>
        public void onmouseout()
        {
            if (m_onmouseoutDelegate != null)
            {
                m_onmouseoutDelegate();
                return;
            }
        }
        public void onmouseover()
        {
            if (m_onmouseoverDelegate != null)
            {
                m_onmouseoverDelegate();
                return;
            }
        }
        public void onmousemove()
        {
            if (m_onmousemoveDelegate != null)
            {
                m_onmousemoveDelegate();
                return;
            }
        }
        public void onmousedown()
        {
            if (m_onmousedownDelegate != null)
            {
                m_onmousedownDelegate();
                return;
            }
        }
        public void onmouseup()
        {
            if (m_onmouseupDelegate != null)
            {
                m_onmouseupDelegate();
                return;
            }
        }
        /// <summary>
        /// onselectstart returns its handler's result, or false when no handler is set.
        /// </summary>
        public bool onselectstart()
        {
            if (m_onselectstartDelegate != null)
            {
                return m_onselectstartDelegate();
            }
            return false;
        }
        public void onfilterchange()
        {
            if (m_onfilterchangeDelegate != null)
            {
                m_onfilterchangeDelegate();
                return;
            }
        }
        /// <summary>
        /// ondragstart returns bool with the same false fallback as the other boolean events.
        /// </summary>
        public bool ondragstart()
        {
            if (m_ondragstartDelegate != null)
            {
                return m_ondragstartDelegate();
            }
            return false;
        }
        /// <summary>
        /// Of the update events, onbeforeupdate and onerrorupdate return bool, and onafterupdate
        /// returns nothing.
        /// </summary>
        public bool onbeforeupdate()
        {
            if (m_onbeforeupdateDelegate != null)
            {
                return m_onbeforeupdateDelegate();
            }
            return false;
        }
        public void onafterupdate()
        {
            if (m_onafterupdateDelegate != null)
            {
                m_onafterupdateDelegate();
                return;
            }
        }
        public bool onerrorupdate()
        {
            if (m_onerrorupdateDelegate != null)
            {
                return m_onerrorupdateDelegate();
            }
            return false;
        }
        /// <summary>
        /// onrowexit returns bool, while its partner onrowenter returns nothing.
        /// </summary>
        public bool onrowexit()
        {
            if (m_onrowexitDelegate != null)
            {
                return m_onrowexitDelegate();
            }
            return false;
        }
        public void onrowenter()
        {
            if (m_onrowenterDelegate != null)
            {
                m_onrowenterDelegate();
                return;
            }
        }
        /// <summary>
        /// The data events ondatasetchanged, ondataavailable and ondatasetcomplete each call their
        /// own handler and return nothing.
        /// </summary>
        public void ondatasetchanged()
        {
            if (m_ondatasetchangedDelegate != null)
            {
                m_ondatasetchangedDelegate();
                return;
            }
        }
        public void ondataavailable()
        {
            if (m_ondataavailableDelegate != null)
            {
                m_ondataavailableDelegate();
                return;
            }
        }
        public void ondatasetcomplete()
        {
            if (m_ondatasetcompleteDelegate != null)
            {
                m_ondatasetcompleteDelegate();
                return;
            }
        }
        /// <summary>
        /// onlosecapture runs its handler if one is set and otherwise does nothing.
        /// </summary>
        public void onlosecapture()
        {
            if (m_onlosecaptureDelegate != null)
            {
                m_onlosecaptureDelegate();
                return;
            }
        }
        /// <summary>
        /// onpropertychange passes no arguments to its handler, so the handler receives no detail
        /// about what changed.
        /// </summary>
        public void onpropertychange()
        {
            if (m_onpropertychangeDelegate != null)
            {
                m_onpropertychangeDelegate();
                return;
            }
        }
        public void onscroll()
        {
            if (m_onscrollDelegate != null)
            {
                m_onscrollDelegate();
                return;
            }
        }
        /// <summary>
        /// onfocus and onblur each call their own handler field and return nothing.
        /// </summary>
        public void onfocus()
        {
            if (m_onfocusDelegate != null)
            {
                m_onfocusDelegate();
                return;
            }
        }
        public void onblur()
        {
            if (m_onblurDelegate != null)
            {
                m_onblurDelegate();
                return;
            }
        }
        public void onresize()
        {
            if (m_onresizeDelegate != null)
            {
                m_onresizeDelegate();
                return;
            }
        }
        /// <summary>
        /// ondrag returns its handler's result, or false when no handler is set.
        /// </summary>
        public bool ondrag()
        {
            if (m_ondragDelegate != null)
            {
                return m_ondragDelegate();
            }
            return false;
        }
        public void ondragend()
        {
            if (m_ondragendDelegate != null)
            {
                m_ondragendDelegate();
                return;
            }
        }
        /// <summary>
        /// ondragenter and ondragover both return bool with a false fallback, matching ondrop.
        /// </summary>
        public bool ondragenter()
        {
            if (m_ondragenterDelegate != null)
            {
                return m_ondragenterDelegate();
            }
            return false;
        }
        /// <summary>
        /// ondragover is the last boolean event, and like the others it returns false when no
        /// handler is assigned.
        /// </summary>
        public bool ondragover()
        {
            if (m_ondragoverDelegate != null)
            {
                return m_ondragoverDelegate();
            }
            return false;
        }
        #endregion
    }
}
