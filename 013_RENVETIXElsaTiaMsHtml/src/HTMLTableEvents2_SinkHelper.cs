/*
 * Relays events of an HTML table element to optional handler delegates, one delegate field per
 * event. Each public method reads its own field and, when it is set, calls it with the event
 * object it received. Methods with a bool result return the handler's answer, or false when no
 * handler is attached. Void methods do nothing when no handler is attached. The internal
 * constructor clears every handler field and sets the cookie to zero, so a new instance ignores
 * all events until a field is assigned. ClassInterfaceType.None stops COM from generating a class
 * interface for the type, and FHidden marks the type as hidden in type libraries.
 */
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace RENVETIX.ElsaTia.MsHtml 
{
	#region HTMLTableEvents2_SinkHelper

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLTableEvents2_SinkHelper
	{
		/// <summary>
		/// Void-returning relay: when m_ondragleaveDelegate is null the event is dropped silently.
		/// Otherwise the same event object is passed through unchanged and nothing is returned to
		/// the caller.
		/// </summary>
		public void ondragleave(IHTMLEventObj a)
		{
			// The null check comes first because invoking a null delegate field throws a
			// NullReferenceException.
			if(m_ondragleaveDelegate!=null)
				m_ondragleaveDelegate(a);
		}
		/// <summary>
		/// Bool-returning relay: the result is whatever the attached handler returns, or false when
		/// there is none. For example, a handler that returns true makes ondrop return true, while
		/// an instance fresh from the constructor returns false.
		/// </summary>
		public bool ondrop(IHTMLEventObj a)
		{
			return ((m_ondropDelegate!=null)?m_ondropDelegate(a):false);
		}
		/// <summary>
		/// The cut, copy and paste relays below share this shape, so each reports false until its
		/// own delegate field is set. Setting one field affects only its own event.
		/// </summary>
		public bool onbeforecut(IHTMLEventObj a)
		{
			return ((m_onbeforecutDelegate!=null)?m_onbeforecutDelegate(a):false);
		}
		public bool oncut(IHTMLEventObj a)
		{
			return ((m_oncutDelegate!=null)?m_oncutDelegate(a):false);
		}
		public bool onbeforecopy(IHTMLEventObj a)
		{
			return ((m_onbeforecopyDelegate!=null)?m_onbeforecopyDelegate(a):false);
		}
		public bool oncopy(IHTMLEventObj a)
		{
			return ((m_oncopyDelegate!=null)?m_oncopyDelegate(a):false);
		}
		public bool onbeforepaste(IHTMLEventObj a)
		{
			return ((m_onbeforepasteDelegate!=null)?m_onbeforepasteDelegate(a):false);
		}
		public bool onpaste(IHTMLEventObj a)
		{
			return ((m_onpasteDelegate!=null)?m_onpasteDelegate(a):false);
		}
		public bool oncontextmenu(IHTMLEventObj a)
		{
			return ((m_oncontextmenuDelegate!=null)?m_oncontextmenuDelegate(a):false);
		}
		/// <summary>
		/// The row and cell change relays return void, so a handler attached here cannot pass a
		/// result back through this method.
		/// </summary>
		public void onrowsdelete(IHTMLEventObj a)
		{
			if(m_onrowsdeleteDelegate!=null)
				m_onrowsdeleteDelegate(a);
		}
		public void onrowsinserted(IHTMLEventObj a)
		{
			if(m_onrowsinsertedDelegate!=null)
				m_onrowsinsertedDelegate(a);
		}
		public void oncellchange(IHTMLEventObj a)
		{
			if(m_oncellchangeDelegate!=null)
				m_oncellchangeDelegate(a);
		}
		public void onreadystatechange(IHTMLEventObj a)
		{
			if(m_onreadystatechangeDelegate!=null)
				m_onreadystatechangeDelegate(a);
		}
		public void onlayoutcomplete(IHTMLEventObj a)
		{
			if(m_onlayoutcompleteDelegate!=null)
				m_onlayoutcompleteDelegate(a);
		}
		public void onpage(IHTMLEventObj a)
		{
			if(m_onpageDelegate!=null)
				m_onpageDelegate(a);
		}
		public void onmouseenter(IHTMLEventObj a)
		{
			if(m_onmouseenterDelegate!=null)
				m_onmouseenterDelegate(a);
		}
		public void onmouseleave(IHTMLEventObj a)
		{
			if(m_onmouseleaveDelegate!=null)
				m_onmouseleaveDelegate(a);
		}
		public void onactivate(IHTMLEventObj a)
		{
			if(m_onactivateDelegate!=null)
				m_onactivateDelegate(a);
		}
		public void ondeactivate(IHTMLEventObj a)
		{
			if(m_ondeactivateDelegate!=null)
				m_ondeactivateDelegate(a);
		}
		/// <summary>
		/// onbeforedeactivate and onbeforeactivate return a bool, while ondeactivate and onactivate
		/// above return void. Only the "before" forms carry a handler's answer back to the caller.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj a)
		{
			return ((m_onbeforedeactivateDelegate!=null)?m_onbeforedeactivateDelegate(a):false);
		}
		public bool onbeforeactivate(IHTMLEventObj a)
		{
			return ((m_onbeforeactivateDelegate!=null)?m_onbeforeactivateDelegate(a):false);
		}
		public void onfocusin(IHTMLEventObj a)
		{
			if(m_onfocusinDelegate!=null)
				m_onfocusinDelegate(a);
		}
		public void onfocusout(IHTMLEventObj a)
		{
			if(m_onfocusoutDelegate!=null)
				m_onfocusoutDelegate(a);
		}
		public void onmove(IHTMLEventObj a)
		{
			if(m_onmoveDelegate!=null)
				m_onmoveDelegate(a);
		}
		/// <summary>
		/// The control-select and move-start relays return the handler's bool and default to false
		/// when no handler is set, unlike onmove and onmoveend, which return nothing.
		/// </summary>
		public bool oncontrolselect(IHTMLEventObj a)
		{
			return ((m_oncontrolselectDelegate!=null)?m_oncontrolselectDelegate(a):false);
		}
		public bool onmovestart(IHTMLEventObj a)
		{
			return ((m_onmovestartDelegate!=null)?m_onmovestartDelegate(a):false);
		}
		public void onmoveend(IHTMLEventObj a)
		{
			if(m_onmoveendDelegate!=null)
				m_onmoveendDelegate(a);
		}
		public bool onresizestart(IHTMLEventObj a)
		{
			return ((m_onresizestartDelegate!=null)?m_onresizestartDelegate(a):false);
		}
		public void onresizeend(IHTMLEventObj a)
		{
			if(m_onresizeendDelegate!=null)
				m_onresizeendDelegate(a);
		}
		/// <summary>
		/// Only the handler's result is returned. This method passes the event object through
		/// without reading or changing it.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj a)
		{
			return ((m_onmousewheelDelegate!=null)?m_onmousewheelDelegate(a):false);
		}
		public bool onhelp(IHTMLEventObj a)
		{
			return ((m_onhelpDelegate!=null)?m_onhelpDelegate(a):false);
		}
		/// <summary>
		/// onclick, ondblclick and onkeypress return a bool, but onkeydown and onkeyup below are
		/// void, so the key relays do not all share one signature.
		/// </summary>
		public bool onclick(IHTMLEventObj a)
		{
			return ((m_onclickDelegate!=null)?m_onclickDelegate(a):false);
		}
		public bool ondblclick(IHTMLEventObj a)
		{
			return ((m_ondblclickDelegate!=null)?m_ondblclickDelegate(a):false);
		}
		public bool onkeypress(IHTMLEventObj a)
		{
			return ((m_onkeypressDelegate!=null)?m_onkeypressDelegate(a):false);
		}
		public void onkeydown(IHTMLEventObj a)
		{
			if(m_onkeydownDelegate!=null)
				m_onkeydownDelegate(a);
		}
		public void onkeyup(IHTMLEventObj a)
		{
			if(m_onkeyupDelegate!=null)
				m_onkeyupDelegate(a);
		}
		public void onmouseout(IHTMLEventObj a)
		{
			if(m_onmouseoutDelegate!=null)
				m_onmouseoutDelegate(a);
		}
		public void onmouseover(IHTMLEventObj a)
		{
			if(m_onmouseoverDelegate!=null)
				m_onmouseoverDelegate(a);
		}
		public void onmousemove(IHTMLEventObj a)
		{
			if(m_onmousemoveDelegate!=null)
				m_onmousemoveDelegate(a);
		}
		public void onmousedown(IHTMLEventObj a)
		{
			if(m_onmousedownDelegate!=null)
				m_onmousedownDelegate(a);
		}
		public void onmouseup(IHTMLEventObj a)
		{
			if(m_onmouseupDelegate!=null)
				m_onmouseupDelegate(a);
		}
		public bool onselectstart(IHTMLEventObj a)
		{
			return ((m_onselectstartDelegate!=null)?m_onselectstartDelegate(a):false);
		}
		public void onfilterchange(IHTMLEventObj a)
		{
			if(m_onfilterchangeDelegate!=null)
				m_onfilterchangeDelegate(a);
		}
		public bool ondragstart(IHTMLEventObj a)
		{
			return ((m_ondragstartDelegate!=null)?m_ondragstartDelegate(a):false);
		}
		/// <summary>
		/// onbeforeupdate and onerrorupdate return the handler's bool, while onafterupdate between
		/// them is void.
		/// </summary>
		public bool onbeforeupdate(IHTMLEventObj a)
		{
			return ((m_onbeforeupdateDelegate!=null)?m_onbeforeupdateDelegate(a):false);
		}
		public void onafterupdate(IHTMLEventObj a)
		{
			if(m_onafterupdateDelegate!=null)
				m_onafterupdateDelegate(a);
		}
		public bool onerrorupdate(IHTMLEventObj a)
		{
			return ((m_onerrorupdateDelegate!=null)?m_onerrorupdateDelegate(a):false);
		}
		/// <summary>
		/// onrowexit returns a bool and onrowenter is void. Each reads only its own delegate field,
		/// so attaching one does not enable the other.
		/// </summary>
		public bool onrowexit(IHTMLEventObj a)
		{
			return ((m_onrowexitDelegate!=null)?m_onrowexitDelegate(a):false);
		}
		public void onrowenter(IHTMLEventObj a)
		{
			if(m_onrowenterDelegate!=null)
				m_onrowenterDelegate(a);
		}
		public void ondatasetchanged(IHTMLEventObj a)
		{
			if(m_ondatasetchangedDelegate!=null)
				m_ondatasetchangedDelegate(a);
		}
		public void ondataavailable(IHTMLEventObj a)
		{
			if(m_ondataavailableDelegate!=null)
				m_ondataavailableDelegate(a);
		}
		public void ondatasetcomplete(IHTMLEventObj a)
		{
			if(m_ondatasetcompleteDelegate!=null)
				m_ondatasetcompleteDelegate(a);
		}
		public void onlosecapture(IHTMLEventObj a)
		{
			if(m_onlosecaptureDelegate!=null)
				m_onlosecaptureDelegate(a);
		}
		public void onpropertychange(IHTMLEventObj a)
		{
			if(m_onpropertychangeDelegate!=null)
				m_onpropertychangeDelegate(a);
		}
		public void onscroll(IHTMLEventObj a)
		{
			if(m_onscrollDelegate!=null)
				m_onscrollDelegate(a);
		}
		public void onfocus(IHTMLEventObj a)
		{
			if(m_onfocusDelegate!=null)
				m_onfocusDelegate(a);
		}
		public void onblur(IHTMLEventObj a)
		{
			if(m_onblurDelegate!=null)
				m_onblurDelegate(a);
		}
		public void onresize(IHTMLEventObj a)
		{
			if(m_onresizeDelegate!=null)
				m_onresizeDelegate(a);
		}
		/// <summary>
		/// ondrag, ondragenter and ondragover return false when no handler is set, as ondrop does.
		/// ondragend and ondragleave return nothing.
		/// </summary>
		public bool ondrag(IHTMLEventObj a)
		{
			return ((m_ondragDelegate!=null)?m_ondragDelegate(a):false);
		}
		public void ondragend(IHTMLEventObj a)
		{
			if(m_ondragendDelegate!=null)
				m_ondragendDelegate(a);
		}
		public bool ondragenter(IHTMLEventObj a)
		{
			return ((m_ondragenterDelegate!=null)?m_ondragenterDelegate(a):false);
		}
		public bool ondragover(IHTMLEventObj a)
		{
			return ((m_ondragoverDelegate!=null)?m_ondragoverDelegate(a):false);
		}
		/// <summary>
		/// Being internal, this constructor can only be called from code in the same assembly. It
		/// gives every field it touches an explicit starting value, so no handler is attached after
		/// construction.
		/// </summary>
		internal HTMLTableEvents2_SinkHelper()
		{
			// m_dwCookie starts at zero. This constructor does not set it to any other value.
			m_dwCookie=0;
			// Reference-type fields already default to null in C#, so these lines restate that
			// default rather than change it. There is one line for each delegate field read by the
			// relay methods above.
			m_ondragleaveDelegate=null;
			m_ondropDelegate=null;
			m_onbeforecutDelegate=null;
			m_oncutDelegate=null;
			m_onbeforecopyDelegate=null;
			m_oncopyDelegate=null;
			m_onbeforepasteDelegate=null;
			m_onpasteDelegate=null;
			m_oncontextmenuDelegate=null;
			m_onrowsdeleteDelegate=null;
			m_onrowsinsertedDelegate=null;
			m_oncellchangeDelegate=null;
			m_onreadystatechangeDelegate=null;
			m_onlayoutcompleteDelegate=null;
			m_onpageDelegate=null;
			m_onmouseenterDelegate=null;
			m_onmouseleaveDelegate=null;
			m_onactivateDelegate=null;
			m_ondeactivateDelegate=null;
			m_onbeforedeactivateDelegate=null;
			m_onbeforeactivateDelegate=null;
			m_onfocusinDelegate=null;
			m_onfocusoutDelegate=null;
			m_onmoveDelegate=null;
			m_oncontrolselectDelegate=null;
			m_onmovestartDelegate=null;
			m_onmoveendDelegate=null;
			m_onresizestartDelegate=null;
			m_onresizeendDelegate=null;
			m_onmousewheelDelegate=null;
			m_onhelpDelegate=null;
			m_onclickDelegate=null;
			m_ondblclickDelegate=null;
			m_onkeypressDelegate=null;
			m_onkeydownDelegate=null;
			m_onkeyupDelegate=null;
			m_onmouseoutDelegate=null;
			m_onmouseoverDelegate=null;
			m_onmousemoveDelegate=null;
			m_onmousedownDelegate=null;
			m_onmouseupDelegate=null;
			m_onselectstartDelegate=null;
			m_onfilterchangeDelegate=null;
			m_ondragstartDelegate=null;
			m_onbeforeupdateDelegate=null;
			m_onafterupdateDelegate=null;
			m_onerrorupdateDelegate=null;
			m_onrowexitDelegate=null;
			m_onrowenterDelegate=null;
			m_ondatasetchangedDelegate=null;
			m_ondataavailableDelegate=null;
			m_ondatasetcompleteDelegate=null;
			m_onlosecaptureDelegate=null;
			m_onpropertychangeDelegate=null;
			m_onscrollDelegate=null;
			m_onfocusDelegate=null;
			m_onblurDelegate=null;
			m_onresizeDelegate=null;
			m_ondragDelegate=null;
			m_ondragendDelegate=null;
			m_ondragenterDelegate=null;
			// This is the last handler field cleared. After this line, every relay method takes
			// its no-handler branch until a field is assigned.
			m_ondragoverDelegate=null;
		}
	}
	#endregion HTMLTableEvents2_SinkHelper
}
