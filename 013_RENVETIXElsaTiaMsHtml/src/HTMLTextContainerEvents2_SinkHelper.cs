/*
 * Forwards HTML text-container events from a COM event source to .NET delegates: each
 * HTMLTextContainerEvents2 method checks its matching m_...Delegate field and, if one is set,
 * calls it with the same IHTMLEventObj. Methods with a bool result pass back the delegate's return
 * value and give false when no delegate is attached. Void methods do nothing in that case. The
 * internal constructor sets every delegate field to null and m_dwCookie to 0, so a new sink
 * forwards nothing until delegates are assigned. ClassInterfaceType.None means COM sees the object
 * only through the interfaces it implements, and FHidden marks the type as hidden in the type
 * library.
 */
namespace RENVETIX.ElsaTia.MsHtml 
{
    using System.Runtime.InteropServices;
    
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLTextContainerEvents2_SinkHelper : HTMLTextContainerEvents2
    {
        
        /// <summary>
        /// Void event: when m_ondragleaveDelegate is null the call returns at once. Otherwise the
        /// delegate runs synchronously, and any exception it throws leaves this method; when called
        /// through COM interop, that exception reaches the caller as a failure HRESULT.
        /// </summary>
        public void ondragleave(IHTMLEventObj a)
        {
            if ((m_ondragleaveDelegate != null))
            {
                m_ondragleaveDelegate(a);
            }
        }
        
        /// <summary>
        /// The delegate's result is returned unchanged. With no delegate the caller gets false, so
        /// it cannot tell a missing handler from one that returned false. Example: a handler
        /// returning true makes ondrop(evt) return true, and with m_ondropDelegate null the same
        /// call returns false.
        /// </summary>
        public bool ondrop(IHTMLEventObj a)
        {
            if ((m_ondropDelegate != null))
            {
                // If the delegate is a multicast combination, every handler runs in order but only
                // the last one's bool is returned. With h1 returning true and h2 returning false,
                // h1 + h2 yields false.
                return m_ondropDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// The clipboard events come in before/after pairs: onbeforecut and oncut, onbeforecopy and
        /// oncopy, onbeforepaste and onpaste. All six return bool, unlike the activation, move and
        /// resize pairs further down, where only the "before" or "start" half returns a value.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj a)
        {
            if ((m_onbeforecutDelegate != null))
            {
                return m_onbeforecutDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// Each event has its own delegate field, so a handler attached for onbeforecut does not
        /// make oncut forward anything. Each half of a pair must be set separately.
        /// </summary>
        public bool oncut(IHTMLEventObj a)
        {
            if ((m_oncutDelegate != null))
            {
                return m_oncutDelegate(a);
            }
            return false;
        }
        
        public bool onbeforecopy(IHTMLEventObj a)
        {
            if ((m_onbeforecopyDelegate != null))
            {
                return m_onbeforecopyDelegate(a);
            }
            return false;
        }
        
        public bool oncopy(IHTMLEventObj a)
        {
            if ((m_oncopyDelegate != null))
            {
                return m_oncopyDelegate(a);
            }
            return false;
        }
        
        public bool onbeforepaste(IHTMLEventObj a)
        {
            if ((m_onbeforepasteDelegate != null))
            {
                return m_onbeforepasteDelegate(a);
            }
            return false;
        }
        
        public bool onpaste(IHTMLEventObj a)
        {
            if ((m_onpasteDelegate != null))
            {
                return m_onpasteDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// The IHTMLEventObj is handed over unchanged. This class neither reads nor keeps it, so
        /// everything a handler learns about the event comes from that object.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj a)
        {
            if ((m_oncontextmenuDelegate != null))
            {
                return m_oncontextmenuDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// The row and cell events (onrowsdelete, onrowsinserted, oncellchange) are all void, so
        /// nothing their handlers do flows back to the event source except a thrown exception.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj a)
        {
            if ((m_onrowsdeleteDelegate != null))
            {
                m_onrowsdeleteDelegate(a);
            }
        }
        
        public void onrowsinserted(IHTMLEventObj a)
        {
            if ((m_onrowsinsertedDelegate != null))
            {
                m_onrowsinsertedDelegate(a);
            }
        }
        
        public void oncellchange(IHTMLEventObj a)
        {
            if ((m_oncellchangeDelegate != null))
            {
                m_oncellchangeDelegate(a);
            }
        }
        
        /// <summary>
        /// The delegate runs on the caller's thread and this class does no queuing or marshalling,
        /// so a slow handler delays the return to the event source.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj a)
        {
            if ((m_onreadystatechangeDelegate != null))
            {
                m_onreadystatechangeDelegate(a);
            }
        }
        
        public void onlayoutcomplete(IHTMLEventObj a)
        {
            if ((m_onlayoutcompleteDelegate != null))
            {
                m_onlayoutcompleteDelegate(a);
            }
        }
        
        public void onpage(IHTMLEventObj a)
        {
            if ((m_onpageDelegate != null))
            {
                m_onpageDelegate(a);
            }
        }
        
        public void onmouseenter(IHTMLEventObj a)
        {
            if ((m_onmouseenterDelegate != null))
            {
                m_onmouseenterDelegate(a);
            }
        }
        
        public void onmouseleave(IHTMLEventObj a)
        {
            if ((m_onmouseleaveDelegate != null))
            {
                m_onmouseleaveDelegate(a);
            }
        }
        
        /// <summary>
        /// onactivate and ondeactivate are void, while onbeforeactivate and onbeforedeactivate
        /// below return bool. Only the "before" half of each pair can hand a value back.
        /// </summary>
        public void onactivate(IHTMLEventObj a)
        {
            if ((m_onactivateDelegate != null))
            {
                m_onactivateDelegate(a);
            }
        }
        
        public void ondeactivate(IHTMLEventObj a)
        {
            if ((m_ondeactivateDelegate != null))
            {
                m_ondeactivateDelegate(a);
            }
        }
        
        public bool onbeforedeactivate(IHTMLEventObj a)
        {
            if ((m_onbeforedeactivateDelegate != null))
            {
                return m_onbeforedeactivateDelegate(a);
            }
            return false;
        }
        
        public bool onbeforeactivate(IHTMLEventObj a)
        {
            if ((m_onbeforeactivateDelegate != null))
            {
                return m_onbeforeactivateDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// onfocusin and onfocusout, and onfocus and onblur further down, each use separate
        /// delegate fields. A handler for one of them never receives calls meant for the others.
        /// </summary>
        public void onfocusin(IHTMLEventObj a)
        {
            if ((m_onfocusinDelegate != null))
            {
                m_onfocusinDelegate(a);
            }
        }
        
        public void onfocusout(IHTMLEventObj a)
        {
            if ((m_onfocusoutDelegate != null))
            {
                m_onfocusoutDelegate(a);
            }
        }
        
        public void onmove(IHTMLEventObj a)
        {
            if ((m_onmoveDelegate != null))
            {
                m_onmoveDelegate(a);
            }
        }
        
        public bool oncontrolselect(IHTMLEventObj a)
        {
            if ((m_oncontrolselectDelegate != null))
            {
                return m_oncontrolselectDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// Moving and resizing split the same way: onmovestart and onresizestart return bool, while
        /// onmove, onmoveend and onresizeend are void.
        /// </summary>
        public bool onmovestart(IHTMLEventObj a)
        {
            if ((m_onmovestartDelegate != null))
            {
                return m_onmovestartDelegate(a);
            }
            return false;
        }
        
        public void onmoveend(IHTMLEventObj a)
        {
            if ((m_onmoveendDelegate != null))
            {
                m_onmoveendDelegate(a);
            }
        }
        
        public bool onresizestart(IHTMLEventObj a)
        {
            if ((m_onresizestartDelegate != null))
            {
                return m_onresizestartDelegate(a);
            }
            return false;
        }
        
        public void onresizeend(IHTMLEventObj a)
        {
            if ((m_onresizeendDelegate != null))
            {
                m_onresizeendDelegate(a);
            }
        }
        
        /// <summary>
        /// Among the mouse events, only onmousewheel, onclick and ondblclick return bool.
        /// onmouseenter, onmouseleave and the over, out, move, down and up group are void.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj a)
        {
            if ((m_onmousewheelDelegate != null))
            {
                return m_onmousewheelDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// onchange and onselect are void even though onselectstart returns bool, so a handler can
        /// return a value for the start of a selection but not for these later events.
        /// </summary>
        public void onchange(IHTMLEventObj a)
        {
            if ((m_onchangeDelegate != null))
            {
                m_onchangeDelegate(a);
            }
        }
        
        public void onselect(IHTMLEventObj a)
        {
            if ((m_onselectDelegate != null))
            {
                m_onselectDelegate(a);
            }
        }
        
        public bool onhelp(IHTMLEventObj a)
        {
            if ((m_onhelpDelegate != null))
            {
                return m_onhelpDelegate(a);
            }
            return false;
        }
        
        public bool onclick(IHTMLEventObj a)
        {
            if ((m_onclickDelegate != null))
            {
                return m_onclickDelegate(a);
            }
            return false;
        }
        
        public bool ondblclick(IHTMLEventObj a)
        {
            if ((m_ondblclickDelegate != null))
            {
                return m_ondblclickDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// Of the keyboard events, only onkeypress returns bool. onkeydown and onkeyup just invoke
        /// their delegates.
        /// </summary>
        public bool onkeypress(IHTMLEventObj a)
        {
            if ((m_onkeypressDelegate != null))
            {
                return m_onkeypressDelegate(a);
            }
            return false;
        }
        
        public void onkeydown(IHTMLEventObj a)
        {
            if ((m_onkeydownDelegate != null))
            {
                m_onkeydownDelegate(a);
            }
        }
        
        public void onkeyup(IHTMLEventObj a)
        {
            if ((m_onkeyupDelegate != null))
            {
                m_onkeyupDelegate(a);
            }
        }
        
        public void onmouseout(IHTMLEventObj a)
        {
            if ((m_onmouseoutDelegate != null))
            {
                m_onmouseoutDelegate(a);
            }
        }
        
        public void onmouseover(IHTMLEventObj a)
        {
            if ((m_onmouseoverDelegate != null))
            {
                m_onmouseoverDelegate(a);
            }
        }
        
        public void onmousemove(IHTMLEventObj a)
        {
            if ((m_onmousemoveDelegate != null))
            {
                m_onmousemoveDelegate(a);
            }
        }
        
        public void onmousedown(IHTMLEventObj a)
        {
            if ((m_onmousedownDelegate != null))
            {
                m_onmousedownDelegate(a);
            }
        }
        
        public void onmouseup(IHTMLEventObj a)
        {
            if ((m_onmouseupDelegate != null))
            {
                m_onmouseupDelegate(a);
            }
        }
        
        public bool onselectstart(IHTMLEventObj a)
        {
            if ((m_onselectstartDelegate != null))
            {
                return m_onselectstartDelegate(a);
            }
            return false;
        }
        
        public void onfilterchange(IHTMLEventObj a)
        {
            if ((m_onfilterchangeDelegate != null))
            {
                m_onfilterchangeDelegate(a);
            }
        }
        
        /// <summary>
        /// ondragstart, ondrag, ondragenter, ondragover and ondrop return bool, while ondragend and
        /// ondragleave (at the top of the class) are void.
        /// </summary>
        public bool ondragstart(IHTMLEventObj a)
        {
            if ((m_ondragstartDelegate != null))
            {
                return m_ondragstartDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// The data-binding events follow the same pattern: onbeforeupdate, onerrorupdate and
        /// onrowexit return bool, while onafterupdate, onrowenter and the dataset events are void.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj a)
        {
            if ((m_onbeforeupdateDelegate != null))
            {
                return m_onbeforeupdateDelegate(a);
            }
            return false;
        }
        
        public void onafterupdate(IHTMLEventObj a)
        {
            if ((m_onafterupdateDelegate != null))
            {
                m_onafterupdateDelegate(a);
            }
        }
        
        public bool onerrorupdate(IHTMLEventObj a)
        {
            if ((m_onerrorupdateDelegate != null))
            {
                return m_onerrorupdateDelegate(a);
            }
            return false;
        }
        
        public bool onrowexit(IHTMLEventObj a)
        {
            if ((m_onrowexitDelegate != null))
            {
                return m_onrowexitDelegate(a);
            }
            return false;
        }
        
        public void onrowenter(IHTMLEventObj a)
        {
            if ((m_onrowenterDelegate != null))
            {
                m_onrowenterDelegate(a);
            }
        }
        
        /// <summary>
        /// ondatasetchanged, ondataavailable and ondatasetcomplete each pass the event object
        /// straight to their own delegate. No order among them is enforced here, so handlers see
        /// them in whatever order the source calls them.
        /// </summary>
        public void ondatasetchanged(IHTMLEventObj a)
        {
            if ((m_ondatasetchangedDelegate != null))
            {
                m_ondatasetchangedDelegate(a);
            }
        }
        
        public void ondataavailable(IHTMLEventObj a)
        {
            if ((m_ondataavailableDelegate != null))
            {
                m_ondataavailableDelegate(a);
            }
        }
        
        public void ondatasetcomplete(IHTMLEventObj a)
        {
            if ((m_ondatasetcompleteDelegate != null))
            {
                m_ondatasetcompleteDelegate(a);
            }
        }
        
        public void onlosecapture(IHTMLEventObj a)
        {
            if ((m_onlosecaptureDelegate != null))
            {
                m_onlosecaptureDelegate(a);
            }
        }
        
        /// <summary>
        /// Every call is forwarded without filtering, so a handler that cares only about some
        /// changes must do its own checks.
        /// </summary>
        public void onpropertychange(IHTMLEventObj a)
        {
            if ((m_onpropertychangeDelegate != null))
            {
                m_onpropertychangeDelegate(a);
            }
        }
        
        public void onscroll(IHTMLEventObj a)
        {
            if ((m_onscrollDelegate != null))
            {
                m_onscrollDelegate(a);
            }
        }
        
        public void onfocus(IHTMLEventObj a)
        {
            if ((m_onfocusDelegate != null))
            {
                m_onfocusDelegate(a);
            }
        }
        
        public void onblur(IHTMLEventObj a)
        {
            if ((m_onblurDelegate != null))
            {
                m_onblurDelegate(a);
            }
        }
        
        public void onresize(IHTMLEventObj a)
        {
            if ((m_onresizeDelegate != null))
            {
                m_onresizeDelegate(a);
            }
        }
        
        public bool ondrag(IHTMLEventObj a)
        {
            if ((m_ondragDelegate != null))
            {
                return m_ondragDelegate(a);
            }
            return false;
        }
        
        public void ondragend(IHTMLEventObj a)
        {
            if ((m_ondragendDelegate != null))
            {
                m_ondragendDelegate(a);
            }
        }
        
        public bool ondragenter(IHTMLEventObj a)
        {
            if ((m_ondragenterDelegate != null))
            {
                return m_ondragenterDelegate(a);
            }
            return false;
        }
        
        public bool ondragover(IHTMLEventObj a)
        {
            if ((m_ondragoverDelegate != null))
            {
                return m_ondragoverDelegate(a);
            }
            return false;
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink.
        /// </summary>
        internal HTMLTextContainerEvents2_SinkHelper()
        {
            // m_dwCookie starts at 0. None of the event methods reads or changes it.
            m_dwCookie = 0;
            // Each null assignment matches the default a new object already has. Until a delegate
            // is assigned, every event method takes its no-handler path: void events return at
            // once and bool events return false.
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
            m_onlayoutcompleteDelegate = null;
            m_onpageDelegate = null;
            m_onmouseenterDelegate = null;
            m_onmouseleaveDelegate = null;
            m_onactivateDelegate = null;
            m_ondeactivateDelegate = null;
            m_onbeforedeactivateDelegate = null;
            m_onbeforeactivateDelegate = null;
            m_onfocusinDelegate = null;
            m_onfocusoutDelegate = null;
            m_onmoveDelegate = null;
            m_oncontrolselectDelegate = null;
            m_onmovestartDelegate = null;
            m_onmoveendDelegate = null;
            m_onresizestartDelegate = null;
            m_onresizeendDelegate = null;
            m_onmousewheelDelegate = null;
            m_onchangeDelegate = null;
            m_onselectDelegate = null;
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
            // This is the last field reset. Adding an event means adding a matching method above
            // and a null assignment here to keep the same starting state.
            m_ondragoverDelegate = null;
        }
    }
}
