/*
 * Receives HTML script events through one public method per event and hands each call's event
 * object to a delegate kept in a matching private field. The methods come in two shapes. Void
 * events call the stored delegate when there is one and otherwise do nothing. Boolean events
 * return the delegate's result, or false when no delegate is stored. The delegate fields are the
 * only per-event state, and the constructor starts each one as null. The class attributes stop the
 * runtime from generating a COM class interface and mark the type as hidden in a type library.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// HTMLScriptEvents2_SinkHelper is the proxy class that handles
    /// connections to connectable objects.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class HTMLScriptEvents2_SinkHelper
    {       
        /// <summary>
        /// The point at which the client (this object) hooks itself up the connectable object.
        /// </summary>
        private int m_dwCookie;

        /// <summary>
        /// Each event method below has one delegate field. The fields have no access modifier, so
        /// they are private and only code inside this class can reach them. A field that holds a
        /// combined (multicast) delegate runs every handler in it, in the order they were combined,
        /// when its method fires.
        /// </summary>
        HTMLScriptEvents2_ondragleaveEventHandler m_ondragleaveDelegate;
        HTMLScriptEvents2_ondropEventHandler m_ondropDelegate;
        HTMLScriptEvents2_onbeforecutEventHandler m_onbeforecutDelegate;
        HTMLScriptEvents2_oncutEventHandler m_oncutDelegate;
        HTMLScriptEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;
        HTMLScriptEvents2_oncopyEventHandler m_oncopyDelegate;
        HTMLScriptEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;
        HTMLScriptEvents2_onpasteEventHandler m_onpasteDelegate;
        HTMLScriptEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;
        HTMLScriptEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        HTMLScriptEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        HTMLScriptEvents2_oncellchangeEventHandler m_oncellchangeDelegate;
        HTMLScriptEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        HTMLScriptEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        HTMLScriptEvents2_onpageEventHandler m_onpageDelegate;
        HTMLScriptEvents2_onmouseenterEventHandler m_onmouseenterDelegate;
        HTMLScriptEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;
        HTMLScriptEvents2_onactivateEventHandler m_onactivateDelegate;
        HTMLScriptEvents2_ondeactivateEventHandler m_ondeactivateDelegate;
        HTMLScriptEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        HTMLScriptEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
        HTMLScriptEvents2_onfocusinEventHandler m_onfocusinDelegate;
        HTMLScriptEvents2_onfocusoutEventHandler m_onfocusoutDelegate;
        HTMLScriptEvents2_onmoveEventHandler m_onmoveDelegate;
        HTMLScriptEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;
        HTMLScriptEvents2_onmovestartEventHandler m_onmovestartDelegate;
        HTMLScriptEvents2_onmoveendEventHandler m_onmoveendDelegate;
        HTMLScriptEvents2_onresizestartEventHandler m_onresizestartDelegate;
        HTMLScriptEvents2_onresizeendEventHandler m_onresizeendDelegate;
        HTMLScriptEvents2_onmousewheelEventHandler m_onmousewheelDelegate;
        HTMLScriptEvents2_onerrorEventHandler m_onerrorDelegate;
        HTMLScriptEvents2_onhelpEventHandler m_onhelpDelegate;
        HTMLScriptEvents2_onclickEventHandler m_onclickDelegate;
        HTMLScriptEvents2_ondblclickEventHandler m_ondblclickDelegate;
        HTMLScriptEvents2_onkeypressEventHandler m_onkeypressDelegate;
        HTMLScriptEvents2_onkeydownEventHandler m_onkeydownDelegate;
        HTMLScriptEvents2_onkeyupEventHandler m_onkeyupDelegate;
        HTMLScriptEvents2_onmouseoutEventHandler m_onmouseoutDelegate;
        HTMLScriptEvents2_onmouseoverEventHandler m_onmouseoverDelegate;
        HTMLScriptEvents2_onmousemoveEventHandler m_onmousemoveDelegate;
        HTMLScriptEvents2_onmousedownEventHandler m_onmousedownDelegate;
        HTMLScriptEvents2_onmouseupEventHandler m_onmouseupDelegate;
        HTMLScriptEvents2_onselectstartEventHandler m_onselectstartDelegate;
        HTMLScriptEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;
        HTMLScriptEvents2_ondragstartEventHandler m_ondragstartDelegate;
        HTMLScriptEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        HTMLScriptEvents2_onafterupdateEventHandler m_onafterupdateDelegate;
        HTMLScriptEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;
        HTMLScriptEvents2_onrowexitEventHandler m_onrowexitDelegate;
        HTMLScriptEvents2_onrowenterEventHandler m_onrowenterDelegate;
        HTMLScriptEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        HTMLScriptEvents2_ondataavailableEventHandler m_ondataavailableDelegate;
        HTMLScriptEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        HTMLScriptEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;
        HTMLScriptEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;
        HTMLScriptEvents2_onscrollEventHandler m_onscrollDelegate;
        HTMLScriptEvents2_onfocusEventHandler m_onfocusDelegate;
        HTMLScriptEvents2_onblurEventHandler m_onblurDelegate;
        HTMLScriptEvents2_onresizeEventHandler m_onresizeDelegate;
        HTMLScriptEvents2_ondragEventHandler m_ondragDelegate;
        HTMLScriptEvents2_ondragendEventHandler m_ondragendDelegate;
        HTMLScriptEvents2_ondragenterEventHandler m_ondragenterDelegate;
        HTMLScriptEvents2_ondragoverEventHandler m_ondragoverDelegate;

        /// <summary>
        /// Default Constructor. 
        /// </summary>
        internal HTMLScriptEvents2_SinkHelper()
        {
            // Initialize the delegates to null.
            m_dwCookie = 0;
            // These nulls match what the runtime already gives a new object's fields, so they only
            // spell out the starting state. With every delegate null, each void event below does
            // nothing and each Boolean event returns false. Because the constructor is internal,
            // only code in the same assembly can create an instance.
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
            m_ondragoverDelegate = null;
        }

        /// <summary>
        /// A void event passes the event object to the stored delegate as it was received, with no
        /// check or copy. A null a therefore reaches the handler unchanged. The caller gets no
        /// value back, and an exception thrown by the handler propagates out of this method.
        /// </summary>
        public void 	ondragleave(
			IHTMLEventObj a)
        {
			if(m_ondragleaveDelegate != null)
			{
				// Returning right after the call leaves the method the same way as reaching its
				// end, so the caller sees no difference whether or not a handler ran.
				m_ondragleaveDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// A Boolean event takes its answer from the stored delegate when one is set. If the
        /// delegate combines several handlers, all of them run but only the last one's value comes
        /// back. For example, handlers that return true and then false make ondrop return false.
        /// </summary>
        public System.Boolean 	ondrop(
			IHTMLEventObj a)
        {
			if(m_ondropDelegate != null)
			{
				return m_ondropDelegate(a);
			}
			// This line is reached only when no delegate is stored. An unhandled drop then answers
			// false instead of failing on a null delegate call.
			return false;

         }
        
        /// <summary>
        /// As with ondrop, the result is the handler's own value. onbeforecut and oncut read
        /// separate fields, so a handler stored for one is never called for the other.
        /// </summary>
        public System.Boolean 	onbeforecut(
			IHTMLEventObj a)
        {
			if(m_onbeforecutDelegate != null)
			{
				return m_onbeforecutDelegate(a);
			}
			return false;

         }
        
        public System.Boolean 	oncut(
			IHTMLEventObj a)
        {
			if(m_oncutDelegate != null)
			{
				return m_oncutDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// The copy pair follows the cut pair. Each method reads only its own field and returns
        /// false when that field is null.
        /// </summary>
        public System.Boolean 	onbeforecopy(
			IHTMLEventObj a)
        {
			if(m_onbeforecopyDelegate != null)
			{
				return m_onbeforecopyDelegate(a);
			}
			return false;

         }
        
        public System.Boolean 	oncopy(
			IHTMLEventObj a)
        {
			if(m_oncopyDelegate != null)
			{
				return m_oncopyDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// The paste pair has the same shape. A null event object is handed to the handler
        /// unchanged, not rejected, and the handler's value is returned directly.
        /// </summary>
        public System.Boolean 	onbeforepaste(
			IHTMLEventObj a)
        {
			if(m_onbeforepasteDelegate != null)
			{
				return m_onbeforepasteDelegate(a);
			}
			return false;

         }
        
        public System.Boolean 	onpaste(
			IHTMLEventObj a)
        {
			if(m_onpasteDelegate != null)
			{
				return m_onpasteDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// With no handler stored, the caller gets false. With one stored, the caller gets exactly
        /// what that handler returns, whether true or false.
        /// </summary>
        public System.Boolean 	oncontextmenu(
			IHTMLEventObj a)
        {
			if(m_oncontextmenuDelegate != null)
			{
				return m_oncontextmenuDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// The row and cell change events below are void. The handler's own work is their only
        /// effect, and when no handler is stored the call passes with no effect at all.
        /// </summary>
        public void 	onrowsdelete(
			IHTMLEventObj a)
        {
			if(m_onrowsdeleteDelegate != null)
			{
				m_onrowsdeleteDelegate(a);
				return;
			}
        }
        
        public void 	onrowsinserted(
			IHTMLEventObj a)
        {
			if(m_onrowsinsertedDelegate != null)
			{
				m_onrowsinsertedDelegate(a);
				return;
			}
        }
        
        public void 	oncellchange(
			IHTMLEventObj a)
        {
			if(m_oncellchangeDelegate != null)
			{
				m_oncellchangeDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// The delegate is read twice, once for the null test and once for the call. The handler
        /// that runs is whatever the field holds at the moment of the call.
        /// </summary>
        public void 	onreadystatechange(
			IHTMLEventObj a)
        {
			if(m_onreadystatechangeDelegate != null)
			{
				m_onreadystatechangeDelegate(a);
				return;
			}
        }
        
        public void 	onlayoutcomplete(
			IHTMLEventObj a)
        {
			if(m_onlayoutcompleteDelegate != null)
			{
				m_onlayoutcompleteDelegate(a);
				return;
			}
        }
        
        public void 	onpage(
			IHTMLEventObj a)
        {
			if(m_onpageDelegate != null)
			{
				m_onpageDelegate(a);
				return;
			}
        }
        
        public void 	onmouseenter(
			IHTMLEventObj a)
        {
			if(m_onmouseenterDelegate != null)
			{
				m_onmouseenterDelegate(a);
				return;
			}
        }
        
        public void 	onmouseleave(
			IHTMLEventObj a)
        {
			if(m_onmouseleaveDelegate != null)
			{
				m_onmouseleaveDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// onactivate and ondeactivate return nothing, while their "before" counterparts further
        /// down return a Boolean. Each method's shape follows the return type of its delegate
        /// field.
        /// </summary>
        public void 	onactivate(
			IHTMLEventObj a)
        {
			if(m_onactivateDelegate != null)
			{
				m_onactivateDelegate(a);
				return;
			}
        }
        
        public void 	ondeactivate(
			IHTMLEventObj a)
        {
			if(m_ondeactivateDelegate != null)
			{
				m_ondeactivateDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// When the delegate is null, this returns false without reading a. The event object is
        /// used only as an argument to the handler.
        /// </summary>
        public System.Boolean 	onbeforedeactivate(
			IHTMLEventObj a)
        {
			if(m_onbeforedeactivateDelegate != null)
			{
				return m_onbeforedeactivateDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// This works like onbeforedeactivate but reads its own field. Storing a handler for one of
        /// the two does not affect the other's false default.
        /// </summary>
        public System.Boolean 	onbeforeactivate(
			IHTMLEventObj a)
        {
			if(m_onbeforeactivateDelegate != null)
			{
				return m_onbeforeactivateDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// onfocusin and onfocusout are void. They do nothing when their field is null and
        /// otherwise run the handler and return.
        /// </summary>
        public void 	onfocusin(
			IHTMLEventObj a)
        {
			if(m_onfocusinDelegate != null)
			{
				m_onfocusinDelegate(a);
				return;
			}
        }
        
        public void 	onfocusout(
			IHTMLEventObj a)
        {
			if(m_onfocusoutDelegate != null)
			{
				m_onfocusoutDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// onmove is void, but onmovestart below returns a Boolean. Only the start of a move
        /// reports a value from its handler to the caller.
        /// </summary>
        public void 	onmove(
			IHTMLEventObj a)
        {
			if(m_onmoveDelegate != null)
			{
				m_onmoveDelegate(a);
				return;
			}
        }
        
        public System.Boolean 	oncontrolselect(
			IHTMLEventObj a)
        {
			if(m_oncontrolselectDelegate != null)
			{
				return m_oncontrolselectDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// This returns false when no delegate is stored. Otherwise it returns the delegate's
        /// value, which comes from the last handler when several are combined.
        /// </summary>
        public System.Boolean 	onmovestart(
			IHTMLEventObj a)
        {
			if(m_onmovestartDelegate != null)
			{
				return m_onmovestartDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// The end of a move reports nothing back. Any result the handler computes stays with the
        /// handler.
        /// </summary>
        public void 	onmoveend(
			IHTMLEventObj a)
        {
			if(m_onmoveendDelegate != null)
			{
				m_onmoveendDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// Resizing splits the same way as moving: onresizestart reports a value and onresizeend
        /// below does not.
        /// </summary>
        public System.Boolean 	onresizestart(
			IHTMLEventObj a)
        {
			if(m_onresizestartDelegate != null)
			{
				return m_onresizestartDelegate(a);
			}
			return false;

         }
        
        public void 	onresizeend(
			IHTMLEventObj a)
        {
			if(m_onresizeendDelegate != null)
			{
				m_onresizeendDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// For example, a stored handler that returns true makes onmousewheel return true. With no
        /// handler stored, it returns false.
        /// </summary>
        public System.Boolean 	onmousewheel(
			IHTMLEventObj a)
        {
			if(m_onmousewheelDelegate != null)
			{
				return m_onmousewheelDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// onerror is void despite its name. The handler's outcome is not reported to the caller,
        /// and an exception inside the handler leaves this method unhandled.
        /// </summary>
        public void 	onerror(
			IHTMLEventObj a)
        {
			if(m_onerrorDelegate != null)
			{
				m_onerrorDelegate(a);
				return;
			}
        }
        
        public System.Boolean 	onhelp(
			IHTMLEventObj a)
        {
			if(m_onhelpDelegate != null)
			{
				return m_onhelpDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// onclick, ondblclick and onkeypress share the Boolean shape. For example, a stored
        /// handler that returns true makes onclick return true, and with no handler onclick returns
        /// false.
        /// </summary>
        public System.Boolean 	onclick(
			IHTMLEventObj a)
        {
			if(m_onclickDelegate != null)
			{
				return m_onclickDelegate(a);
			}
			return false;

         }
        
        public System.Boolean 	ondblclick(
			IHTMLEventObj a)
        {
			if(m_ondblclickDelegate != null)
			{
				return m_ondblclickDelegate(a);
			}
			return false;

         }
        
        public System.Boolean 	onkeypress(
			IHTMLEventObj a)
        {
			if(m_onkeypressDelegate != null)
			{
				return m_onkeypressDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// The key events split: onkeypress above returns a value, while onkeydown and onkeyup here
        /// are void.
        /// </summary>
        public void 	onkeydown(
			IHTMLEventObj a)
        {
			if(m_onkeydownDelegate != null)
			{
				m_onkeydownDelegate(a);
				return;
			}
        }
        
        public void 	onkeyup(
			IHTMLEventObj a)
        {
			if(m_onkeyupDelegate != null)
			{
				m_onkeyupDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// The mouse movement and button events below are all void. Each one checks only its own
        /// field and ignores the call when that field is null.
        /// </summary>
        public void 	onmouseout(
			IHTMLEventObj a)
        {
			if(m_onmouseoutDelegate != null)
			{
				m_onmouseoutDelegate(a);
				return;
			}
        }
        
        public void 	onmouseover(
			IHTMLEventObj a)
        {
			if(m_onmouseoverDelegate != null)
			{
				m_onmouseoverDelegate(a);
				return;
			}
        }
        
        public void 	onmousemove(
			IHTMLEventObj a)
        {
			if(m_onmousemoveDelegate != null)
			{
				m_onmousemoveDelegate(a);
				return;
			}
        }
        
        public void 	onmousedown(
			IHTMLEventObj a)
        {
			if(m_onmousedownDelegate != null)
			{
				m_onmousedownDelegate(a);
				return;
			}
        }
        
        public void 	onmouseup(
			IHTMLEventObj a)
        {
			if(m_onmouseupDelegate != null)
			{
				m_onmouseupDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// onselectstart is a Boolean event, unlike the void mouse events before it. Its default
        /// with no handler is false.
        /// </summary>
        public System.Boolean 	onselectstart(
			IHTMLEventObj a)
        {
			if(m_onselectstartDelegate != null)
			{
				return m_onselectstartDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// onfilterchange is void, so the caller cannot learn whether a handler ran.
        /// </summary>
        public void 	onfilterchange(
			IHTMLEventObj a)
        {
			if(m_onfilterchangeDelegate != null)
			{
				m_onfilterchangeDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// Among the drag events, ondragstart, ondrag, ondragenter and ondragover return a Boolean,
        /// while ondragleave and ondragend are void.
        /// </summary>
        public System.Boolean 	ondragstart(
			IHTMLEventObj a)
        {
			if(m_ondragstartDelegate != null)
			{
				return m_ondragstartDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// The update events are split: onbeforeupdate and onerrorupdate return a value, and
        /// onafterupdate does not.
        /// </summary>
        public System.Boolean 	onbeforeupdate(
			IHTMLEventObj a)
        {
			if(m_onbeforeupdateDelegate != null)
			{
				return m_onbeforeupdateDelegate(a);
			}
			return false;

         }
        
        public void 	onafterupdate(
			IHTMLEventObj a)
        {
			if(m_onafterupdateDelegate != null)
			{
				m_onafterupdateDelegate(a);
				return;
			}
        }
        
        public System.Boolean 	onerrorupdate(
			IHTMLEventObj a)
        {
			if(m_onerrorupdateDelegate != null)
			{
				return m_onerrorupdateDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// onrowexit returns the handler's value or false, while onrowenter just below is void.
        /// </summary>
        public System.Boolean 	onrowexit(
			IHTMLEventObj a)
        {
			if(m_onrowexitDelegate != null)
			{
				return m_onrowexitDelegate(a);
			}
			return false;

         }
        
        public void 	onrowenter(
			IHTMLEventObj a)
        {
			if(m_onrowenterDelegate != null)
			{
				m_onrowenterDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// The dataset notifications that follow are void, so a handler for one does not affect the
        /// others or the caller.
        /// </summary>
        public void 	ondatasetchanged(
			IHTMLEventObj a)
        {
			if(m_ondatasetchangedDelegate != null)
			{
				m_ondatasetchangedDelegate(a);
				return;
			}
        }
        
        public void 	ondataavailable(
			IHTMLEventObj a)
        {
			if(m_ondataavailableDelegate != null)
			{
				m_ondataavailableDelegate(a);
				return;
			}
        }
        
        public void 	ondatasetcomplete(
			IHTMLEventObj a)
        {
			if(m_ondatasetcompleteDelegate != null)
			{
				m_ondatasetcompleteDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// onlosecapture and onpropertychange are void. Each passes the event object on only when
        /// its own delegate is set.
        /// </summary>
        public void 	onlosecapture(
			IHTMLEventObj a)
        {
			if(m_onlosecaptureDelegate != null)
			{
				m_onlosecaptureDelegate(a);
				return;
			}
        }
        
        public void 	onpropertychange(
			IHTMLEventObj a)
        {
			if(m_onpropertychangeDelegate != null)
			{
				m_onpropertychangeDelegate(a);
				return;
			}
        }
        
        public void 	onscroll(
			IHTMLEventObj a)
        {
			if(m_onscrollDelegate != null)
			{
				m_onscrollDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// onfocus and onblur are void, like onfocusin and onfocusout earlier. Each reads a
        /// separate field.
        /// </summary>
        public void 	onfocus(
			IHTMLEventObj a)
        {
			if(m_onfocusDelegate != null)
			{
				m_onfocusDelegate(a);
				return;
			}
        }
        
        public void 	onblur(
			IHTMLEventObj a)
        {
			if(m_onblurDelegate != null)
			{
				m_onblurDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// onresize is void, unlike onresizestart, which reports its handler's value.
        /// </summary>
        public void 	onresize(
			IHTMLEventObj a)
        {
			if(m_onresizeDelegate != null)
			{
				m_onresizeDelegate(a);
				return;
			}
        }
        
        /// <summary>
        /// ondrag returns the handler's value, or false when m_ondragDelegate is null.
        /// </summary>
        public System.Boolean 	ondrag(
			IHTMLEventObj a)
        {
			if(m_ondragDelegate != null)
			{
				return m_ondragDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// ondragend is void, like ondragleave at the top of the class.
        /// </summary>
        public void 	ondragend(
			IHTMLEventObj a)
        {
			if(m_ondragendDelegate != null)
			{
				m_ondragendDelegate(a);
				return;
			}
        }
        
        public System.Boolean 	ondragenter(
			IHTMLEventObj a)
        {
			if(m_ondragenterDelegate != null)
			{
				return m_ondragenterDelegate(a);
			}
			return false;

         }
        
        /// <summary>
        /// The last Boolean event follows the same rule as the rest: it returns the delegate's
        /// result when one is set and false when none is.
        /// </summary>
        public System.Boolean 	ondragover(
			IHTMLEventObj a)
        {
			if(m_ondragoverDelegate != null)
			{
				return m_ondragoverDelegate(a);
			}
			return false;

         }
    }

}
