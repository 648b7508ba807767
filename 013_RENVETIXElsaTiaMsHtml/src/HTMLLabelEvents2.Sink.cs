/*
 * Receives HTML label events through the HTMLLabelEvents2 interface and forwards each one to a
 * matching delegate field, one field per event method. Each method checks its own field: when a
 * delegate is stored it is invoked with the event object, and when none is stored the call ends
 * there. Methods declared void drop the event silently, while bool methods return the delegate's
 * result or false. The internal constructor clears the cookie and every handler, so a new sink
 * reacts to nothing until client code assigns delegates. ClassInterfaceType.None stops COM from
 * generating a class interface, so callers reach the object only through the interfaces it
 * implements.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
	[ClassInterface(ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLLabelEvents2_SinkHelper : RENVETIX.ElsaTia.MsHtml.HTMLLabelEvents2
	{
		/// <summary>
		/// Void events have no result to hand back, so with no delegate stored this method returns
		/// at once and the event object is passed nowhere else.
		/// </summary>
		public void ondragleave( IHTMLEventObj a)
		{
			// The delegate field is the only link between this sink and client code; a null field
			// means no subscriber for drag-leave.
			if ( m_ondragleaveDelegate != null )
				m_ondragleaveDelegate( a );
		}
		
		/// <summary>
		/// Bool events pass the handler's answer straight back to whoever invoked this interface
		/// method, so the delegate decides the value the event source receives.
		/// </summary>
		public bool ondrop( IHTMLEventObj a)
		{
			// With no handler stored, default(bool) makes the method return false; for example an
			// unsubscribed ondrop yields false instead of throwing.
			if ( m_ondropDelegate != null )
				return m_ondropDelegate( a );
			else
				return default(bool);
		}
		
		public bool onbeforecut( IHTMLEventObj a)
		{
			if ( m_onbeforecutDelegate != null )
				return m_onbeforecutDelegate( a );
			else
				return default(bool);
		}
		
		public bool oncut( IHTMLEventObj a)
		{
			if ( m_oncutDelegate != null )
				return m_oncutDelegate( a );
			else
				return default(bool);
		}
		
		public bool onbeforecopy( IHTMLEventObj a)
		{
			if ( m_onbeforecopyDelegate != null )
				return m_onbeforecopyDelegate( a );
			else
				return default(bool);
		}
		
		public bool oncopy( IHTMLEventObj a)
		{
			if ( m_oncopyDelegate != null )
				return m_oncopyDelegate( a );
			else
				return default(bool);
		}
		
		public bool onbeforepaste( IHTMLEventObj a)
		{
			if ( m_onbeforepasteDelegate != null )
				return m_onbeforepasteDelegate( a );
			else
				return default(bool);
		}
		
		public bool onpaste( IHTMLEventObj a)
		{
			if ( m_onpasteDelegate != null )
				return m_onpasteDelegate( a );
			else
				return default(bool);
		}
		
		/// <summary>
		/// Same pattern as the other bool events: the context-menu result comes entirely from the
		/// delegate, or is false when none is set.
		/// </summary>
		public bool oncontextmenu( IHTMLEventObj a)
		{
			if ( m_oncontextmenuDelegate != null )
				return m_oncontextmenuDelegate( a );
			else
				return default(bool);
		}
		
		public void onrowsdelete( IHTMLEventObj a)
		{
			if ( m_onrowsdeleteDelegate != null )
				m_onrowsdeleteDelegate( a );
		}
		
		public void onrowsinserted( IHTMLEventObj a)
		{
			if ( m_onrowsinsertedDelegate != null )
				m_onrowsinsertedDelegate( a );
		}
		
		public void oncellchange( IHTMLEventObj a)
		{
			if ( m_oncellchangeDelegate != null )
				m_oncellchangeDelegate( a );
		}
		
		/// <summary>
		/// Ready-state changes are forwarded without a result, so a handler here can observe the
		/// event but cannot report a value back through this method.
		/// </summary>
		public void onreadystatechange( IHTMLEventObj a)
		{
			if ( m_onreadystatechangeDelegate != null )
				m_onreadystatechangeDelegate( a );
		}
		
		public void onlayoutcomplete( IHTMLEventObj a)
		{
			if ( m_onlayoutcompleteDelegate != null )
				m_onlayoutcompleteDelegate( a );
		}
		
		public void onpage( IHTMLEventObj a)
		{
			if ( m_onpageDelegate != null )
				m_onpageDelegate( a );
		}
		
		public void onmouseenter( IHTMLEventObj a)
		{
			if ( m_onmouseenterDelegate != null )
				m_onmouseenterDelegate( a );
		}
		
		public void onmouseleave( IHTMLEventObj a)
		{
			if ( m_onmouseleaveDelegate != null )
				m_onmouseleaveDelegate( a );
		}
		
		public void onactivate( IHTMLEventObj a)
		{
			if ( m_onactivateDelegate != null )
				m_onactivateDelegate( a );
		}
		
		public void ondeactivate( IHTMLEventObj a)
		{
			if ( m_ondeactivateDelegate != null )
				m_ondeactivateDelegate( a );
		}
		
		/// <summary>
		/// Before-deactivate is one of the bool events, so its delegate's answer is returned to the
		/// caller, while the matching ondeactivate below is void.
		/// </summary>
		public bool onbeforedeactivate( IHTMLEventObj a)
		{
			if ( m_onbeforedeactivateDelegate != null )
				return m_onbeforedeactivateDelegate( a );
			else
				return default(bool);
		}
		
		public bool onbeforeactivate( IHTMLEventObj a)
		{
			if ( m_onbeforeactivateDelegate != null )
				return m_onbeforeactivateDelegate( a );
			else
				return default(bool);
		}
		
		public void onfocusin( IHTMLEventObj a)
		{
			if ( m_onfocusinDelegate != null )
				m_onfocusinDelegate( a );
		}
		
		public void onfocusout( IHTMLEventObj a)
		{
			if ( m_onfocusoutDelegate != null )
				m_onfocusoutDelegate( a );
		}
		
		public void onmove( IHTMLEventObj a)
		{
			if ( m_onmoveDelegate != null )
				m_onmoveDelegate( a );
		}
		
		/// <summary>
		/// Control-select returns the handler's bool; move-start and resize-start below follow the
		/// same form, while their end counterparts are void.
		/// </summary>
		public bool oncontrolselect( IHTMLEventObj a)
		{
			if ( m_oncontrolselectDelegate != null )
				return m_oncontrolselectDelegate( a );
			else
				return default(bool);
		}
		
		public bool onmovestart( IHTMLEventObj a)
		{
			if ( m_onmovestartDelegate != null )
				return m_onmovestartDelegate( a );
			else
				return default(bool);
		}
		
		public void onmoveend( IHTMLEventObj a)
		{
			if ( m_onmoveendDelegate != null )
				m_onmoveendDelegate( a );
		}
		
		public bool onresizestart( IHTMLEventObj a)
		{
			if ( m_onresizestartDelegate != null )
				return m_onresizestartDelegate( a );
			else
				return default(bool);
		}
		
		public void onresizeend( IHTMLEventObj a)
		{
			if ( m_onresizeendDelegate != null )
				m_onresizeendDelegate( a );
		}
		
		public bool onmousewheel( IHTMLEventObj a)
		{
			if ( m_onmousewheelDelegate != null )
				return m_onmousewheelDelegate( a );
			else
				return default(bool);
		}
		
		public bool onhelp( IHTMLEventObj a)
		{
			if ( m_onhelpDelegate != null )
				return m_onhelpDelegate( a );
			else
				return default(bool);
		}
		
		/// <summary>
		/// Click is a bool event; when a delegate is stored, whatever it returns is the method's
		/// result, and false otherwise.
		/// </summary>
		public bool onclick( IHTMLEventObj a)
		{
			if ( m_onclickDelegate != null )
				return m_onclickDelegate( a );
			else
				return default(bool);
		}
		
		public bool ondblclick( IHTMLEventObj a)
		{
			if ( m_ondblclickDelegate != null )
				return m_ondblclickDelegate( a );
			else
				return default(bool);
		}
		
		/// <summary>
		/// Key-press returns a bool, unlike key-down and key-up below, which are void and so give
		/// their handlers no way to return a value through the sink.
		/// </summary>
		public bool onkeypress( IHTMLEventObj a)
		{
			if ( m_onkeypressDelegate != null )
				return m_onkeypressDelegate( a );
			else
				return default(bool);
		}
		
		/// <summary>
		/// Key-down only notifies: the delegate runs if present and its effects are limited to what
		/// it does with the event object.
		/// </summary>
		public void onkeydown( IHTMLEventObj a)
		{
			if ( m_onkeydownDelegate != null )
				m_onkeydownDelegate( a );
		}
		
		public void onkeyup( IHTMLEventObj a)
		{
			if ( m_onkeyupDelegate != null )
				m_onkeyupDelegate( a );
		}
		
		public void onmouseout( IHTMLEventObj a)
		{
			if ( m_onmouseoutDelegate != null )
				m_onmouseoutDelegate( a );
		}
		
		public void onmouseover( IHTMLEventObj a)
		{
			if ( m_onmouseoverDelegate != null )
				m_onmouseoverDelegate( a );
		}
		
		public void onmousemove( IHTMLEventObj a)
		{
			if ( m_onmousemoveDelegate != null )
				m_onmousemoveDelegate( a );
		}
		
		public void onmousedown( IHTMLEventObj a)
		{
			if ( m_onmousedownDelegate != null )
				m_onmousedownDelegate( a );
		}
		
		public void onmouseup( IHTMLEventObj a)
		{
			if ( m_onmouseupDelegate != null )
				m_onmouseupDelegate( a );
		}
		
		/// <summary>
		/// Select-start is a bool event, so the delegate's answer is what the caller of this
		/// interface method receives.
		/// </summary>
		public bool onselectstart( IHTMLEventObj a)
		{
			if ( m_onselectstartDelegate != null )
				return m_onselectstartDelegate( a );
			else
				return default(bool);
		}
		
		public void onfilterchange( IHTMLEventObj a)
		{
			if ( m_onfilterchangeDelegate != null )
				m_onfilterchangeDelegate( a );
		}
		
		public bool ondragstart( IHTMLEventObj a)
		{
			if ( m_ondragstartDelegate != null )
				return m_ondragstartDelegate( a );
			else
				return default(bool);
		}
		
		public bool onbeforeupdate( IHTMLEventObj a)
		{
			if ( m_onbeforeupdateDelegate != null )
				return m_onbeforeupdateDelegate( a );
			else
				return default(bool);
		}
		
		public void onafterupdate( IHTMLEventObj a)
		{
			if ( m_onafterupdateDelegate != null )
				m_onafterupdateDelegate( a );
		}
		
		public bool onerrorupdate( IHTMLEventObj a)
		{
			if ( m_onerrorupdateDelegate != null )
				return m_onerrorupdateDelegate( a );
			else
				return default(bool);
		}
		
		public bool onrowexit( IHTMLEventObj a)
		{
			if ( m_onrowexitDelegate != null )
				return m_onrowexitDelegate( a );
			else
				return default(bool);
		}
		
		/// <summary>
		/// Row-enter is void while row-exit above returns a bool, so only the exit handler can
		/// return a result.
		/// </summary>
		public void onrowenter( IHTMLEventObj a)
		{
			if ( m_onrowenterDelegate != null )
				m_onrowenterDelegate( a );
		}
		
		public void ondatasetchanged( IHTMLEventObj a)
		{
			if ( m_ondatasetchangedDelegate != null )
				m_ondatasetchangedDelegate( a );
		}
		
		public void ondataavailable( IHTMLEventObj a)
		{
			if ( m_ondataavailableDelegate != null )
				m_ondataavailableDelegate( a );
		}
		
		public void ondatasetcomplete( IHTMLEventObj a)
		{
			if ( m_ondatasetcompleteDelegate != null )
				m_ondatasetcompleteDelegate( a );
		}
		
		public void onlosecapture( IHTMLEventObj a)
		{
			if ( m_onlosecaptureDelegate != null )
				m_onlosecaptureDelegate( a );
		}
		
		public void onpropertychange( IHTMLEventObj a)
		{
			if ( m_onpropertychangeDelegate != null )
				m_onpropertychangeDelegate( a );
		}
		
		public void onscroll( IHTMLEventObj a)
		{
			if ( m_onscrollDelegate != null )
				m_onscrollDelegate( a );
		}
		
		public void onfocus( IHTMLEventObj a)
		{
			if ( m_onfocusDelegate != null )
				m_onfocusDelegate( a );
		}
		
		public void onblur( IHTMLEventObj a)
		{
			if ( m_onblurDelegate != null )
				m_onblurDelegate( a );
		}
		
		public void onresize( IHTMLEventObj a)
		{
			if ( m_onresizeDelegate != null )
				m_onresizeDelegate( a );
		}
		
		/// <summary>
		/// Drag is a bool event; with no delegate stored the method returns false rather than
		/// leaving the result unset.
		/// </summary>
		public bool ondrag( IHTMLEventObj a)
		{
			if ( m_ondragDelegate != null )
				return m_ondragDelegate( a );
			else
				return default(bool);
		}
		
		public void ondragend( IHTMLEventObj a)
		{
			if ( m_ondragendDelegate != null )
				m_ondragendDelegate( a );
		}
		
		public bool ondragenter( IHTMLEventObj a)
		{
			if ( m_ondragenterDelegate != null )
				return m_ondragenterDelegate( a );
			else
				return default(bool);
		}
		
		/// <summary>
		/// Drag-over is the last event method; like drag-enter it returns the handler's bool, or
		/// false when no delegate is present.
		/// </summary>
		public bool ondragover( IHTMLEventObj a)
		{
			if ( m_ondragoverDelegate != null )
				return m_ondragoverDelegate( a );
			else
				return default(bool);
		}
		
		/// <summary>
		/// Internal, so only code in this assembly can create the sink; it starts with no handlers,
		/// so every void event is ignored and every bool event returns false until a delegate field
		/// is assigned.
		/// </summary>
		internal HTMLLabelEvents2_SinkHelper()
		{
			// The cookie begins at 0 together with the cleared handlers, giving each new sink the
			// same starting state.
			m_dwCookie = 0;
			// Each handler field is set to null one by one, which is the same value the runtime
			// gives reference fields before a constructor runs; the list holds one line per event
			// method above.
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
			// After this line every handler field is null, so each event method takes its
			// no-handler branch until client code stores a delegate.
			m_ondragoverDelegate = null;
		}
	}
	#pragma warning restore
}
