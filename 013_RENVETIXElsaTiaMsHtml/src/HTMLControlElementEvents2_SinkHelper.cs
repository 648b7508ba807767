/*
 * Relays HTML control element events, each delivered as a call that carries an IHTMLEventObj, on
 * to a delegate field named after that event. Each void handler invokes its delegate only when one
 * is assigned and otherwise does nothing. Each bool handler returns its delegate's result, or
 * false when none is assigned. The internal constructor starts every handler's delegate field at
 * null and the cookie field at zero, so nothing is forwarded until a delegate is assigned. The
 * attributes hide the class in type libraries and give it no generated class interface, so COM
 * sees it only through the interfaces it implements.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
	using System.Runtime.InteropServices;

	//Needs "using System.Runtime.InteropServices;" 
	[TypeLibType(TypeLibTypeFlags.FHidden)] 
	[ClassInterface(ClassInterfaceType.None)]
	public sealed partial class HTMLControlElementEvents2_SinkHelper 
	{

		/// <summary>
		/// This is a notification-only event. With no delegate assigned, the call does nothing.
		/// Otherwise the event object is passed through unchanged, and any exception the delegate
		/// throws propagates to the caller.
		/// </summary>
		public void ondragleave(IHTMLEventObj evtObj) 
		{
			if (this.m_ondragleaveDelegate!= null) 
			{
				this.m_ondragleaveDelegate(evtObj);
			}
			return;
		}

		/// <summary>
		/// Returns false when no delegate is assigned, and the &amp;&amp; short-circuits, so the
		/// delegate is not invoked in that case. When a delegate is assigned, its bool result is
		/// returned as is. For a multicast delegate, only the last invocation's result comes back.
		/// </summary>
		public bool ondrop(IHTMLEventObj evtObj) 
		{
			// For example, with m_ondropDelegate null the left operand is false, so the result is
			// false and nothing is called. With a delegate that returns true, both operands are
			// true and the result is true.
			return ((this.m_ondropDelegate != null) && this.m_ondropDelegate(evtObj));
		}

		/// <summary>
		/// onbeforecut and oncut use separate fields. Assigning only oncut's delegate leaves
		/// onbeforecut returning false.
		/// </summary>
		public bool onbeforecut(IHTMLEventObj evtObj) 
		{
			return ((this.m_onbeforecutDelegate != null) && this.m_onbeforecutDelegate(evtObj));
		}

		public bool oncut(IHTMLEventObj evtObj) 
		{
			return ((this.m_oncutDelegate != null) && this.m_oncutDelegate(evtObj));
		}

		public bool onbeforecopy(IHTMLEventObj evtObj) 
		{
			return ((this.m_onbeforecopyDelegate != null) && this.m_onbeforecopyDelegate(evtObj));
		}

		public bool oncopy(IHTMLEventObj evtObj) 
		{
			return ((this.m_oncopyDelegate != null) && this.m_oncopyDelegate(evtObj));
		}

		public bool onbeforepaste(IHTMLEventObj evtObj) 
		{
			return ((this.m_onbeforepasteDelegate != null) && this.m_onbeforepasteDelegate(evtObj));
		}

		public bool onpaste(IHTMLEventObj evtObj) 
		{
			return ((this.m_onpasteDelegate != null) && this.m_onpasteDelegate(evtObj));
		}

		/// <summary>
		/// With no delegate assigned this returns false, the same value an assigned delegate
		/// returning false would produce. A caller cannot tell those two cases apart from the
		/// result alone.
		/// </summary>
		public bool oncontextmenu(IHTMLEventObj evtObj) 
		{
			return ((this.m_oncontextmenuDelegate != null) && this.m_oncontextmenuDelegate(evtObj));
		}

		public void onrowsdelete(IHTMLEventObj evtObj) 
		{
			if (this.m_onrowsdeleteDelegate!= null) 
			{
				this.m_onrowsdeleteDelegate(evtObj);
			}
			return;
		}

		public void onrowsinserted(IHTMLEventObj evtObj) 
		{
			if (this.m_onrowsinsertedDelegate!= null) 
			{
				this.m_onrowsinsertedDelegate(evtObj);
			}
			return;
		}

		public void oncellchange(IHTMLEventObj evtObj) 
		{
			if (this.m_oncellchangeDelegate!= null) 
			{
				this.m_oncellchangeDelegate(evtObj);
			}
			return;
		}

		/// <summary>
		/// Void handlers give no result back. A delegate here can react to the event but cannot
		/// influence the caller through a return value.
		/// </summary>
		public void onreadystatechange(IHTMLEventObj evtObj) 
		{
			if (this.m_onreadystatechangeDelegate!= null) 
			{
				this.m_onreadystatechangeDelegate(evtObj);
			}
			return;
		}

		public void onlayoutcomplete(IHTMLEventObj evtObj) 
		{
			if (this.m_onlayoutcompleteDelegate!= null) 
			{
				this.m_onlayoutcompleteDelegate(evtObj);
			}
			return;
		}

		public void onpage(IHTMLEventObj evtObj) 
		{
			if (this.m_onpageDelegate!= null) 
			{
				this.m_onpageDelegate(evtObj);
			}
			return;
		}

		public void onmouseenter(IHTMLEventObj evtObj) 
		{
			if (this.m_onmouseenterDelegate!= null) 
			{
				this.m_onmouseenterDelegate(evtObj);
			}
			return;
		}
		public void onmouseleave(IHTMLEventObj evtObj) 
		{
			if (this.m_onmouseleaveDelegate!= null) 
			{
				this.m_onmouseleaveDelegate(evtObj);
			}
			return;
		}

		public void onactivate(IHTMLEventObj evtObj) 
		{
			if (this.m_onactivateDelegate!= null) 
			{
				this.m_onactivateDelegate(evtObj);
			}
			return;
		}

		public void ondeactivate(IHTMLEventObj evtObj) 
		{		
			if (this.m_ondeactivateDelegate!= null) 
			{
				this.m_ondeactivateDelegate(evtObj);
			}
			return;
		}

		/// <summary>
		/// The before-events here return bool, while onactivate and ondeactivate above are void.
		/// Each has its own delegate field, so one can be assigned without the other.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj evtObj) 
		{
			return ((this.m_onbeforedeactivateDelegate != null) && this.m_onbeforedeactivateDelegate(evtObj));
		}

		public bool onbeforeactivate(IHTMLEventObj evtObj) 
		{
			return ((this.m_onbeforeactivateDelegate != null) && this.m_onbeforeactivateDelegate(evtObj));
		}

		public void onfocusin(IHTMLEventObj evtObj) 
		{
			if (this.m_onfocusinDelegate!= null) 
			{
				this.m_onfocusinDelegate(evtObj);
			}
			return;
		}

		public void onfocusout(IHTMLEventObj evtObj) 
		{
			if (this.m_onfocusoutDelegate!= null) 
			{
				this.m_onfocusoutDelegate(evtObj);
			}
			return;
		}
		public void onmove(IHTMLEventObj evtObj) 
		{
			if (this.m_onmoveDelegate!= null) 
			{
				this.m_onmoveDelegate(evtObj);
			}
			return;
		}

		public bool oncontrolselect(IHTMLEventObj evtObj) 
		{
			return ((this.m_oncontrolselectDelegate != null) && this.m_oncontrolselectDelegate(evtObj));
		}

		public bool onmovestart(IHTMLEventObj evtObj) 
		{
			return ((this.m_onmovestartDelegate != null) && this.m_onmovestartDelegate(evtObj));
		}

		public void onmoveend(IHTMLEventObj evtObj) 
		{
			if (this.m_onmoveendDelegate!= null) 
			{
				this.m_onmoveendDelegate(evtObj);
			}
			return;
		}

		public bool onresizestart(IHTMLEventObj evtObj) 
		{
			return ((this.m_onresizestartDelegate != null) && this.m_onresizestartDelegate(evtObj));
		}

		public void onresizeend(IHTMLEventObj evtObj) 
		{
			if (this.m_onresizeendDelegate!= null) 
			{
				this.m_onresizeendDelegate(evtObj);
			}
			return;
		}

		public bool onmousewheel(IHTMLEventObj evtObj) 
		{
			return ((this.m_onmousewheelDelegate != null) && this.m_onmousewheelDelegate(evtObj));
		}

		public bool onhelp(IHTMLEventObj evtObj) 
		{
			return ((this.m_onhelpDelegate != null) && this.m_onhelpDelegate(evtObj));
		}
		/// <summary>
		/// Click, double-click and key-press return bool, while key-down and key-up below are void.
		/// Only the first three can pass a result back to their caller.
		/// </summary>
		public bool onclick(IHTMLEventObj evtObj) 
		{
			return ((this.m_onclickDelegate != null) && this.m_onclickDelegate(evtObj));
		}

		public bool ondblclick(IHTMLEventObj evtObj) 
		{
			return ((this.m_ondblclickDelegate != null) && this.m_ondblclickDelegate(evtObj));
		}
		public bool onkeypress(IHTMLEventObj evtObj) 
		{
			return ((this.m_onkeypressDelegate != null) && this.m_onkeypressDelegate(evtObj));
		}

		public void onkeydown(IHTMLEventObj evtObj) 
		{
			if (this.m_onkeydownDelegate!= null) 
			{
				this.m_onkeydownDelegate(evtObj);
			}
			return;
		}
		public void onkeyup(IHTMLEventObj evtObj) 
		{
			if (this.m_onkeyupDelegate!= null) 
			{
				this.m_onkeyupDelegate(evtObj);
			}
			return;
		}

		public void onmouseout(IHTMLEventObj evtObj) 
		{
			if (this.m_onmouseoutDelegate!= null) 
			{
				this.m_onmouseoutDelegate(evtObj);
			}
			return;
		}

		public void onmouseover(IHTMLEventObj evtObj) 
		{
			if (this.m_onmouseoverDelegate!= null) 
			{
				this.m_onmouseoverDelegate(evtObj);
			}
			return;
		}

		/// <summary>
		/// When no delegate is assigned, each call costs only a single null test. When one is
		/// assigned, it runs on every call to this handler.
		/// </summary>
		public void onmousemove(IHTMLEventObj evtObj) 
		{
			if (this.m_onmousemoveDelegate!= null) 
			{
				this.m_onmousemoveDelegate(evtObj);
			}
			return;
		}

		public void onmousedown(IHTMLEventObj evtObj) 
		{	
			if (this.m_onmousedownDelegate!= null) 
			{
				this.m_onmousedownDelegate(evtObj);
			}
			return;
		}

		public void onmouseup(IHTMLEventObj evtObj) 
		{
			if (this.m_onmouseupDelegate!= null) 
			{
				this.m_onmouseupDelegate(evtObj);
			}
			return;
		}

		public bool onselectstart(IHTMLEventObj evtObj) 
		{
			return ((this.m_onselectstartDelegate != null) && this.m_onselectstartDelegate(evtObj));
		}

		public void onfilterchange(IHTMLEventObj evtObj) 
		{
			if (this.m_onfilterchangeDelegate!= null) 
			{
				this.m_onfilterchangeDelegate(evtObj);
			}
			return;
		}

		public bool ondragstart(IHTMLEventObj evtObj) 
		{
			return ((this.m_ondragstartDelegate != null) && this.m_ondragstartDelegate(evtObj));
		}
           
		public bool onbeforeupdate(IHTMLEventObj evtObj) 
		{
			return ((this.m_onbeforeupdateDelegate != null) && this.m_onbeforeupdateDelegate(evtObj));
		}

		public void onafterupdate(IHTMLEventObj evtObj) 
		{
			if (this.m_onafterupdateDelegate!= null) 
			{
				this.m_onafterupdateDelegate(evtObj);
			}
			return;
		}

		/// <summary>
		/// Among the data-binding update events, onbeforeupdate, onerrorupdate and onrowexit return
		/// the delegate's bool, while onafterupdate and onrowenter are void.
		/// </summary>
		public bool onerrorupdate(IHTMLEventObj evtObj) 
		{
			return ((this.m_onerrorupdateDelegate != null) && this.m_onerrorupdateDelegate(evtObj));
		}

		public bool onrowexit(IHTMLEventObj evtObj) 
		{
			return ((this.m_onrowexitDelegate != null) && this.m_onrowexitDelegate(evtObj));
		}
        
		public void onrowenter(IHTMLEventObj evtObj) 
		{
			if (this.m_onrowenterDelegate!= null)
			{
				this.m_onrowenterDelegate(evtObj);
			}
			return;
		}
        
		public void ondatasetchanged(IHTMLEventObj evtObj) 
		{	
			if (this.m_ondatasetchangedDelegate!= null) 
			{
				this.m_ondatasetchangedDelegate(evtObj);
			}
			return;
		}

		public void ondataavailable(IHTMLEventObj evtObj) 
		{		
			if (this.m_ondataavailableDelegate!= null) 
			{
				this.m_ondataavailableDelegate(evtObj);
			}
			return;
		}

		public void ondatasetcomplete(IHTMLEventObj evtObj) 
		{	
			if (this.m_ondatasetcompleteDelegate!= null) 
			{
				this.m_ondatasetcompleteDelegate(evtObj);
			}
			return;
		}	

		public void onlosecapture(IHTMLEventObj evtObj) 
		{	
			if (this.m_onlosecaptureDelegate!= null) 
			{
				this.m_onlosecaptureDelegate(evtObj);
			}
			return;
		}

		/// <summary>
		/// The event object is handed over exactly as received. Nothing here reads or modifies it,
		/// so any data the delegate needs must come from the IHTMLEventObj itself.
		/// </summary>
		public void onpropertychange(IHTMLEventObj evtObj) 
		{
			if (this.m_onpropertychangeDelegate!= null) 
			{
				this.m_onpropertychangeDelegate(evtObj);
			}
			return;
		}

		public void onscroll(IHTMLEventObj evtObj) 
		{
			if (this.m_onscrollDelegate!= null) 
			{
				this.m_onscrollDelegate(evtObj);
			}
			return;
		}

		public void onfocus(IHTMLEventObj evtObj) 
		{
			if (this.m_onfocusDelegate!= null) 
			{
				this.m_onfocusDelegate(evtObj);
			}
			return;
		}

		public void onblur(IHTMLEventObj evtObj) 
		{	
			if (this.m_onblurDelegate!= null) 
			{
				this.m_onblurDelegate(evtObj);
			}
			return;
		}

		public void onresize(IHTMLEventObj evtObj) 
		{
			if (this.m_onresizeDelegate!= null) 
			{
				this.m_onresizeDelegate(evtObj);
			}
			return;
		}

		/// <summary>
		/// The drag sequence mixes both shapes. ondragstart, ondrag, ondragenter, ondragover and
		/// ondrop return bool, while ondragend and ondragleave are void.
		/// </summary>
		public bool ondrag(IHTMLEventObj evtObj) 
		{
			return ((this.m_ondragDelegate != null) && this.m_ondragDelegate(evtObj));
		}

		public void ondragend(IHTMLEventObj evtObj) 
		{	
			if (this.m_ondragendDelegate!= null) 
			{
				this.m_ondragendDelegate(evtObj);
			}
			return;
		}

		public bool ondragenter(IHTMLEventObj evtObj) 
		{
			return ((this.m_ondragenterDelegate != null) && this.m_ondragenterDelegate(evtObj));
		}

		public bool ondragover(IHTMLEventObj evtObj) 
		{
			return ((this.m_ondragoverDelegate != null) && this.m_ondragoverDelegate(evtObj));
		}

      /// <summary>
      /// The constructor is internal, so instances are created only within this assembly. Every
      /// handler works from the moment of construction: each delegate field starts null, so void
      /// handlers do nothing and bool handlers return false until a delegate is assigned.
      /// </summary>
      internal HTMLControlElementEvents2_SinkHelper()
      {
         this.m_dwCookie = 0;
         // Clearing each delegate field here gives the handlers' null tests a defined starting
         // point. For example, onmousewheel returns false right after construction.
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
         this.m_onlayoutcompleteDelegate = null;
         this.m_onpageDelegate = null;
         this.m_onmouseenterDelegate = null;
         this.m_onmouseleaveDelegate = null;
         this.m_onactivateDelegate = null;
         this.m_ondeactivateDelegate = null;
         this.m_onbeforedeactivateDelegate = null;
         this.m_onbeforeactivateDelegate = null;
         this.m_onfocusinDelegate = null;
         this.m_onfocusoutDelegate = null;
         this.m_onmoveDelegate = null;
         this.m_oncontrolselectDelegate = null;
         this.m_onmovestartDelegate = null;
         this.m_onmoveendDelegate = null;
         this.m_onresizestartDelegate = null;
         this.m_onresizeendDelegate = null;
         this.m_onmousewheelDelegate = null;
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
         // This is the last of the handler fields. A new event handler method should also have its
         // delegate field cleared in this list, so it keeps the same starting state as the others.
         this.m_ondragoverDelegate = null;
      }
   }
}
