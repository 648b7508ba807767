/*
 * Forwards document event callbacks, each carrying an IHTMLEventObj, to per-event delegate fields
 * that start out null. The internal constructor clears the cookie and every delegate, so a new
 * instance does nothing until code in the same assembly assigns the delegates it needs. Each
 * handler reads only its own field, so handlers share no state with each other. Handlers returning
 * void skip a missing delegate silently. Handlers returning bool answer false when their delegate
 * is absent and otherwise pass back what the delegate returns.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLDocumentEvents2_SinkHelper
    {
        /// <summary>
        /// Only code in this assembly can construct the helper. ClassInterface None means COM gets
        /// no generated class interface for it, and FHidden marks the type as hidden in its type
        /// library.
        /// </summary>
        internal HTMLDocumentEvents2_SinkHelper()
        {
            // The cookie starts at zero, and no handler here reads or changes it.
            m_dwCookie = 0;
            // Each delegate begins null, and every handler tests its delegate before invoking it,
            // so an event with nothing assigned is ignored rather than throwing
            // NullReferenceException.
            m_onfocusinDelegate = null;
            m_onfocusoutDelegate = null;
            m_onactivateDelegate = null;
            m_ondeactivateDelegate = null;
            m_onbeforeactivateDelegate = null;
            m_onbeforedeactivateDelegate = null;
            m_onhelpDelegate = null;
            m_onclickDelegate = null;
            m_ondblclickDelegate = null;
            m_onkeydownDelegate = null;
            m_onkeyupDelegate = null;
            m_onkeypressDelegate = null;
            m_onmousedownDelegate = null;
            m_onmousemoveDelegate = null;
            m_onmouseupDelegate = null;
            m_onmouseoutDelegate = null;
            m_onmouseoverDelegate = null;
            m_onreadystatechangeDelegate = null;
            m_onbeforeupdateDelegate = null;
            m_onafterupdateDelegate = null;
            m_onrowexitDelegate = null;
            m_onrowenterDelegate = null;
            m_ondragstartDelegate = null;
            m_onselectstartDelegate = null;
            m_onerrorupdateDelegate = null;
            m_oncontextmenuDelegate = null;
            m_onstopDelegate = null;
            m_onrowsdeleteDelegate = null;
            m_onrowsinsertedDelegate = null;
            m_oncellchangeDelegate = null;
            m_onpropertychangeDelegate = null;
            m_ondatasetchangedDelegate = null;
            m_ondataavailableDelegate = null;
            m_ondatasetcompleteDelegate = null;
            m_onbeforeeditfocusDelegate = null;
            m_onselectionchangeDelegate = null;
            m_oncontrolselectDelegate = null;
            m_onmousewheelDelegate = null;
        }

        /// <summary>
        /// Void handlers follow one pattern: call the delegate if one is set, otherwise return with
        /// no effect.
        /// </summary>
        public void onactivate(IHTMLEventObj a)
        {
            // An exception thrown by the delegate is not caught here, so it propagates out of the
            // handler to whoever raised the event.
            if (m_onactivateDelegate != null)
            {
                m_onactivateDelegate(a);
            }
        }

        /// <summary>
        /// Boolean handlers use short-circuit &amp;&amp;. With a null delegate the call is skipped
        /// and false comes back. With a delegate that returns true, the handler returns true.
        /// </summary>
        public bool onbeforeactivate(IHTMLEventObj a)
        {
            // If several methods are combined into this delegate, all of them run in order, but
            // only the last one's bool is returned.
            return ((m_onbeforeactivateDelegate != null) && m_onbeforeactivateDelegate(a));
        }

        public bool onbeforedeactivate(IHTMLEventObj a)
        {
            return ((m_onbeforedeactivateDelegate != null) && m_onbeforedeactivateDelegate(a));
        }

        public void onbeforeeditfocus(IHTMLEventObj a)
        {
            if (m_onbeforeeditfocusDelegate != null)
            {
                m_onbeforeeditfocusDelegate(a);
            }
        }

        public bool onbeforeupdate(IHTMLEventObj a)
        {
            return ((m_onbeforeupdateDelegate != null) && m_onbeforeupdateDelegate(a));
        }

        /// <summary>
        /// With no click delegate the answer is false. With one set, the delegate alone decides the
        /// result, for example false when it returns false.
        /// </summary>
        public bool onclick(IHTMLEventObj a)
        {
            return ((m_onclickDelegate != null) && m_onclickDelegate(a));
        }

        /// <summary>
        /// oncellchange returns nothing, so its delegate can react to the event but cannot send a
        /// value back.
        /// </summary>
        public void oncellchange(IHTMLEventObj a)
        {
            if (m_oncellchangeDelegate != null)
            {
                m_oncellchangeDelegate(a);
            }
        }

        public bool oncontextmenu(IHTMLEventObj a)
        {
            return ((m_oncontextmenuDelegate != null) && m_oncontextmenuDelegate(a));
        }

        public bool oncontrolselect(IHTMLEventObj a)
        {
            return ((m_oncontrolselectDelegate != null) && m_oncontrolselectDelegate(a));
        }

        public bool ondblclick(IHTMLEventObj a)
        {
            return ((m_ondblclickDelegate != null) && m_ondblclickDelegate(a));
        }

        public void ondeactivate(IHTMLEventObj a)
        {
            if (m_ondeactivateDelegate != null)
            {
                m_ondeactivateDelegate(a);
            }
        }

        public void ondataavailable(IHTMLEventObj a)
        {
            if (m_ondataavailableDelegate != null)
            {
                m_ondataavailableDelegate(a);
            }
        }

        public void ondatasetchanged(IHTMLEventObj a)
        {
            if (m_ondatasetchangedDelegate != null)
            {
                m_ondatasetchangedDelegate(a);
            }
        }

        public void ondatasetcomplete(IHTMLEventObj a)
        {
            if (m_ondatasetcompleteDelegate != null)
            {
                m_ondatasetcompleteDelegate(a);
            }
        }

        /// <summary>
        /// ondragstart, like the other bool handlers, returns false both when no delegate is
        /// assigned and when the delegate itself returns false. A caller cannot tell those two
        /// cases apart from the result.
        /// </summary>
        public bool ondragstart(IHTMLEventObj a)
        {
            return ((m_ondragstartDelegate != null) && m_ondragstartDelegate(a));
        }

        public bool onerrorupdate(IHTMLEventObj a)
        {
            return ((m_onerrorupdateDelegate != null) && m_onerrorupdateDelegate(a));
        }

        public void onfocusin(IHTMLEventObj a)
        {
            if (m_onfocusinDelegate != null)
            {
                m_onfocusinDelegate(a);
            }
        }

        public void onfocusout(IHTMLEventObj a)
        {
            if (m_onfocusoutDelegate != null)
            {
                m_onfocusoutDelegate(a);
            }
        }

        /// <summary>
        /// onhelp returns the delegate's answer when one is set, and false otherwise.
        /// </summary>
        public bool onhelp(IHTMLEventObj a)
        {
            return ((m_onhelpDelegate != null) && m_onhelpDelegate(a));
        }

        public void onkeydown(IHTMLEventObj a)
        {
            if (m_onkeydownDelegate != null)
            {
                m_onkeydownDelegate(a);
            }
        }

        public void onkeyup(IHTMLEventObj a)
        {
            if (m_onkeyupDelegate != null)
            {
                m_onkeyupDelegate(a);
            }
        }

        /// <summary>
        /// onkeypress returns bool, whereas onkeydown and onkeyup are void and cannot pass any
        /// result back.
        /// </summary>
        public bool onkeypress(IHTMLEventObj a)
        {
            return ((m_onkeypressDelegate != null) && m_onkeypressDelegate(a));
        }

        public void onmousedown(IHTMLEventObj a)
        {
            if (m_onmousedownDelegate != null)
            {
                m_onmousedownDelegate(a);
            }
        }

        public void onmousemove(IHTMLEventObj a)
        {
            if (m_onmousemoveDelegate != null)
            {
                m_onmousemoveDelegate(a);
            }
        }

        public void onmouseout(IHTMLEventObj a)
        {
            if (m_onmouseoutDelegate != null)
            {
                m_onmouseoutDelegate(a);
            }
        }

        public void onmouseover(IHTMLEventObj a)
        {
            if (m_onmouseoverDelegate != null)
            {
                m_onmouseoverDelegate(a);
            }
        }

        /// <summary>
        /// onmousewheel is the only mouse handler here that returns bool. The other mouse handlers
        /// are void.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj a)
        {
            return ((m_onmousewheelDelegate != null) && m_onmousewheelDelegate(a));
        }

        public void onmouseup(IHTMLEventObj a)
        {
            if (m_onmouseupDelegate != null)
            {
                m_onmouseupDelegate(a);
            }
        }

        public void onpropertychange(IHTMLEventObj a)
        {
            if (m_onpropertychangeDelegate != null)
            {
                m_onpropertychangeDelegate(a);
            }
        }

        public void onreadystatechange(IHTMLEventObj a)
        {
            if (m_onreadystatechangeDelegate != null)
            {
                m_onreadystatechangeDelegate(a);
            }
        }

        public void onrowenter(IHTMLEventObj a)
        {
            if (m_onrowenterDelegate != null)
            {
                m_onrowenterDelegate(a);
            }
        }

        /// <summary>
        /// onrowexit returns the delegate's answer, while its counterpart onrowenter is void and
        /// reports nothing.
        /// </summary>
        public bool onrowexit(IHTMLEventObj a)
        {
            return ((m_onrowexitDelegate != null) && m_onrowexitDelegate(a));
        }

        public void onrowsdelete(IHTMLEventObj a)
        {
            if (m_onrowsdeleteDelegate != null)
            {
                m_onrowsdeleteDelegate(a);
            }
        }

        public void onrowsinserted(IHTMLEventObj a)
        {
            if (m_onrowsinsertedDelegate != null)
            {
                m_onrowsinsertedDelegate(a);
            }
        }

        /// <summary>
        /// Without a delegate, onselectstart returns false.
        /// </summary>
        public bool onselectstart(IHTMLEventObj a)
        {
            return ((m_onselectstartDelegate != null) && m_onselectstartDelegate(a));
        }

        public void onselectionchange(IHTMLEventObj a)
        {
            if (m_onselectionchangeDelegate != null)
            {
                m_onselectionchangeDelegate(a);
            }
        }

        /// <summary>
        /// onstop yields false unless a delegate is set and returns true.
        /// </summary>
        public bool onstop(IHTMLEventObj a)
        {
            return ((m_onstopDelegate != null) && m_onstopDelegate(a));
        }

        /// <summary>
        /// Unlike onbeforeupdate, which returns its delegate's bool, onafterupdate is void, so
        /// nothing its delegate decides is reported back.
        /// </summary>
        public void onafterupdate(IHTMLEventObj a)
        {
            if (m_onafterupdateDelegate != null)
            {
                m_onafterupdateDelegate(a);
            }
        }
    }
}
