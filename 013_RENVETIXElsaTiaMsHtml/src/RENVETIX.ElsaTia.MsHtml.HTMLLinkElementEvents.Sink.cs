/*
 * Bridges each method of the HTMLLinkElementEvents interface to a matching field that holds a
 * delegate. Each event method checks its own m_...Delegate field and calls it with no arguments if
 * one is set. Void events then return. Boolean events pass the delegate's result back to their
 * caller, or false when no delegate is set. The internal constructor starts m_dwCookie at 0 and
 * every delegate at null. ClassInterface(None) means COM sees only the implemented interface and
 * no generated class interface, and FHidden marks the type as hidden in the type library.
 */
using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLLinkElementEvents_SinkHelper : HTMLLinkElementEvents
    {
        /// <summary>
        /// Void event pattern: when m_onerrorDelegate is null the method does nothing and raises no
        /// error, so an event with no handler is silently ignored.
        /// </summary>
        public void onerror()
        {
            // The check guards the call below, because invoking a null delegate would throw a
            // NullReferenceException back to whoever raised the event.
            if (m_onerrorDelegate != null)
            {
                // No try/catch wraps the call, so any exception the handler throws goes straight
                // back to the caller of onerror.
                m_onerrorDelegate();
                return;
            }
        }

        /// <summary>
        /// Same void pattern as onerror, with m_ondragleaveDelegate as the handler.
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
        /// Boolean event pattern: if m_ondropDelegate returns true, ondrop returns true, and if it
        /// returns false, ondrop returns false.
        /// </summary>
        public Boolean ondrop()
        {
            if (m_ondropDelegate != null)
                return m_ondropDelegate();

            // default(Boolean) is false, so with no handler set ondrop reports false, the same
            // answer a handler returning false would give.
            return default(Boolean);
        }

        /// <summary>
        /// onbeforecut and oncut are separate methods with separate delegates, so a handler on one
        /// is never called for the other.
        /// </summary>
        public Boolean onbeforecut()
        {
            if (m_onbeforecutDelegate != null)
                return m_onbeforecutDelegate();

            return default(Boolean);
        }

        public Boolean oncut()
        {
            if (m_oncutDelegate != null)
                return m_oncutDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// Same Boolean pattern as ondrop, using m_onbeforecopyDelegate.
        /// </summary>
        public Boolean onbeforecopy()
        {
            if (m_onbeforecopyDelegate != null)
                return m_onbeforecopyDelegate();

            return default(Boolean);
        }

        public Boolean oncopy()
        {
            if (m_oncopyDelegate != null)
                return m_oncopyDelegate();

            return default(Boolean);
        }

        public Boolean onbeforepaste()
        {
            if (m_onbeforepasteDelegate != null)
                return m_onbeforepasteDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// Only the delegate's own bool comes back from onpaste, and nothing here adds to it or
        /// changes it.
        /// </summary>
        public Boolean onpaste()
        {
            if (m_onpasteDelegate != null)
                return m_onpasteDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// Like every event here, oncontextmenu passes no arguments, so its handler gets no event
        /// data from this call.
        /// </summary>
        public Boolean oncontextmenu()
        {
            if (m_oncontextmenuDelegate != null)
                return m_oncontextmenuDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// Void event. The return type of each method follows the HTMLLinkElementEvents signature,
        /// not any choice made in this class.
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
        /// Void event. Each call runs m_onreadystatechangeDelegate once, with no filtering and no
        /// repeat.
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
        /// onbeforedeactivate returns the handler's bool, but its partner ondeactivate further down
        /// returns nothing.
        /// </summary>
        public Boolean onbeforedeactivate()
        {
            if (m_onbeforedeactivateDelegate != null)
                return m_onbeforedeactivateDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// Boolean event. With m_onbeforeactivateDelegate unset it returns false.
        /// </summary>
        public Boolean onbeforeactivate()
        {
            if (m_onbeforeactivateDelegate != null)
                return m_onbeforeactivateDelegate();

            return default(Boolean);
        }

        public void onmove()
        {
            if (m_onmoveDelegate != null)
            {
                m_onmoveDelegate();
                return;
            }
        }

        /// <summary>
        /// Same Boolean pattern, using m_oncontrolselectDelegate.
        /// </summary>
        public Boolean oncontrolselect()
        {
            if (m_oncontrolselectDelegate != null)
                return m_oncontrolselectDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// onmovestart returns a bool, while onmove and onmoveend are void, so a move start can
        /// report a result but the other move events cannot.
        /// </summary>
        public Boolean onmovestart()
        {
            if (m_onmovestartDelegate != null)
                return m_onmovestartDelegate();

            return default(Boolean);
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
        /// onresizestart returns a bool, while onresizeend and onresize are void.
        /// </summary>
        public Boolean onresizestart()
        {
            if (m_onresizestartDelegate != null)
                return m_onresizestartDelegate();

            return default(Boolean);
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
        /// onmouseenter and onmouseleave each have their own delegate field, separate from
        /// onmouseover and onmouseout below.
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
        /// Boolean event. The false fallback applies only when m_onmousewheelDelegate is null.
        /// </summary>
        public Boolean onmousewheel()
        {
            if (m_onmousewheelDelegate != null)
                return m_onmousewheelDelegate();

            return default(Boolean);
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
        /// onfocusin and onfocusout use fields separate from onfocus and onblur, so setting one
        /// pair does not wire the other.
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
        /// Void event. m_onloadDelegate is read at the moment the event arrives, so a delegate set
        /// later still takes effect on the next call.
        /// </summary>
        public void onload()
        {
            if (m_onloadDelegate != null)
            {
                m_onloadDelegate();
                return;
            }
        }

        public Boolean onhelp()
        {
            if (m_onhelpDelegate != null)
                return m_onhelpDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// onclick and ondblclick are Boolean and each returns only its own delegate's result.
        /// </summary>
        public Boolean onclick()
        {
            if (m_onclickDelegate != null)
                return m_onclickDelegate();

            return default(Boolean);
        }

        public Boolean ondblclick()
        {
            if (m_ondblclickDelegate != null)
                return m_ondblclickDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// onkeypress is Boolean, but onkeydown and onkeyup below are void, so only keypress passes
        /// a handler result back.
        /// </summary>
        public Boolean onkeypress()
        {
            if (m_onkeypressDelegate != null)
                return m_onkeypressDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// Same void pattern, using m_onkeydownDelegate.
        /// </summary>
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
        /// The mouse events from onmouseout to onmouseup are all void, so any value their delegates
        /// might compute is not returned.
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
        /// Boolean event. With no handler set, onselectstart returns false.
        /// </summary>
        public Boolean onselectstart()
        {
            if (m_onselectstartDelegate != null)
                return m_onselectstartDelegate();

            return default(Boolean);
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
        /// ondragstart, ondrag, ondragenter and ondragover return bools, while ondragend and
        /// ondragleave are void.
        /// </summary>
        public Boolean ondragstart()
        {
            if (m_ondragstartDelegate != null)
                return m_ondragstartDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// onbeforeupdate returns its handler's bool, but onafterupdate just below returns nothing.
        /// </summary>
        public Boolean onbeforeupdate()
        {
            if (m_onbeforeupdateDelegate != null)
                return m_onbeforeupdateDelegate();

            return default(Boolean);
        }

        public void onafterupdate()
        {
            if (m_onafterupdateDelegate != null)
            {
                m_onafterupdateDelegate();
                return;
            }
        }

        /// <summary>
        /// onerrorupdate is Boolean and separate from the void onerror at the top, so each needs
        /// its own delegate.
        /// </summary>
        public Boolean onerrorupdate()
        {
            if (m_onerrorupdateDelegate != null)
                return m_onerrorupdateDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// onrowexit returns a bool, while onrowenter and the rowsdelete and rowsinserted events
        /// are void.
        /// </summary>
        public Boolean onrowexit()
        {
            if (m_onrowexitDelegate != null)
                return m_onrowexitDelegate();

            return default(Boolean);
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
        /// The three dataset events, ondatasetchanged, ondataavailable and ondatasetcomplete, each
        /// call only their own field.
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

        public void onlosecapture()
        {
            if (m_onlosecaptureDelegate != null)
            {
                m_onlosecaptureDelegate();
                return;
            }
        }

        /// <summary>
        /// Void event. onpropertychange says nothing about which property changed, because the
        /// delegate is called with no parameters.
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
        /// Boolean event. It may be called often during a drag, and each call runs m_ondragDelegate
        /// once.
        /// </summary>
        public Boolean ondrag()
        {
            if (m_ondragDelegate != null)
                return m_ondragDelegate();

            return default(Boolean);
        }

        public void ondragend()
        {
            if (m_ondragendDelegate != null)
            {
                m_ondragendDelegate();
                return;
            }
        }

        public Boolean ondragenter()
        {
            if (m_ondragenterDelegate != null)
                return m_ondragenterDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// Last Boolean event, following the same rule: the handler's result, or false when
        /// m_ondragoverDelegate is null.
        /// </summary>
        public Boolean ondragover()
        {
            if (m_ondragoverDelegate != null)
                return m_ondragoverDelegate();

            return default(Boolean);
        }

        /// <summary>
        /// Internal, so only code in the same assembly can create a helper. After construction
        /// every event method is a no-op or returns false until a delegate field is assigned.
        /// </summary>
        internal HTMLLinkElementEvents_SinkHelper()
        {
            // m_dwCookie starts at 0, and nothing in this class reads or changes it afterwards.
            m_dwCookie = 0;
            // Each delegate starts at null, which is what the null checks in the event methods
            // test for. The assignments set the same values the fields would get by default
            // anyway.
            m_onerrorDelegate = null;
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
            // This is the last delegate reset, after which none of the event methods above has a
            // handler.
            m_ondragoverDelegate = null;
        }
    }
}
