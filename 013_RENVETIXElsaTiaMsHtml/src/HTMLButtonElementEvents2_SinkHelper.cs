/*
 * Forwards incoming event calls, each carrying an IHTMLEventObj, to the delegate field stored for
 * that event, so one object can receive a whole set of events and hand each one to whatever
 * handler was attached. Methods that return void call their delegate when one is set and otherwise
 * do nothing. Methods that return bool pass back the delegate's result and otherwise answer false.
 * The delegate fields are the only state these methods read. The internal constructor starts all
 * of them at null and m_dwCookie at 0, so until a handler is assigned, every call is a no-op or a
 * false. The attributes stop a class interface from being generated for COM and mark the type
 * hidden in the type library.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLButtonElementEvents2_SinkHelper
	{
		/// <summary>
		/// Void-style event: the result of the handler, if any, is discarded, and with no handler
		/// attached the call simply returns without touching the event object.
		/// </summary>
		public void ondragleave(IHTMLEventObj a) 
		{
			// Testing for null before the call is what keeps an unattached event from throwing a
			// NullReferenceException when it is raised.
			if (this.m_ondragleaveDelegate != null)
			{
				this.m_ondragleaveDelegate(a);
				return;
			}
		}

		/// <summary>
		/// Bool-style event: the value comes straight from the attached delegate. For example, a
		/// handler returning true makes ondrop return true; no handler makes it return false.
		/// </summary>
		public bool ondrop(IHTMLEventObj a) 
		{
			if (this.m_ondropDelegate != null)
				return this.m_ondropDelegate(a);
			// False is the fixed answer whenever no handler is attached, so callers cannot tell
			// "handler said false" apart from "no handler".
			return false;
		}

		/// <summary>
		/// Same bool pattern as ondrop; the argument a is passed through unchanged, so the handler
		/// sees exactly the event object the caller supplied.
		/// </summary>
		public bool onbeforecut(IHTMLEventObj a) 
		{
			if (this.m_onbeforecutDelegate != null)
				return this.m_onbeforecutDelegate(a);
			return false;
		}

		public bool oncut(IHTMLEventObj a) 
		{
			if (this.m_oncutDelegate != null)
				return this.m_oncutDelegate(a);
			return false;
		}

		public bool onbeforecopy(IHTMLEventObj a) 
		{
			if (this.m_onbeforecopyDelegate != null)
				return this.m_onbeforecopyDelegate(a);
			return false;
		}

		public bool oncopy(IHTMLEventObj a) 
		{
			if (this.m_oncopyDelegate != null)
				return this.m_oncopyDelegate(a);
			return false;
		}

		public bool onbeforepaste(IHTMLEventObj a) 
		{
			if (this.m_onbeforepasteDelegate != null)
				return this.m_onbeforepasteDelegate(a);
			return false;
		}

		public bool onpaste(IHTMLEventObj a) 
		{
			if (this.m_onpasteDelegate != null)
				return this.m_onpasteDelegate(a);
			return false;
		}

		/// <summary>
		/// oncontextmenu follows the bool pattern, so its return value depends wholly on the
		/// delegate; with none set it yields false.
		/// </summary>
		public bool oncontextmenu(IHTMLEventObj a) 
		{
			if (this.m_oncontextmenuDelegate != null)
				return this.m_oncontextmenuDelegate(a);
			return false;
		}

		/// <summary>
		/// The row and cell events below use the void pattern, like ondragleave; nothing is
		/// returned to the caller either way.
		/// </summary>
		public void onrowsdelete(IHTMLEventObj a) 
		{
			if (this.m_onrowsdeleteDelegate != null)
			{
				this.m_onrowsdeleteDelegate(a);
				return;
			}
		}

		public void onrowsinserted(IHTMLEventObj a) 
		{
			if (this.m_onrowsinsertedDelegate != null)
			{
				this.m_onrowsinsertedDelegate(a);
				return;
			}
		}

		public void oncellchange(IHTMLEventObj a) 
		{
			if (this.m_oncellchangeDelegate != null)
			{
				this.m_oncellchangeDelegate(a);
				return;
			}
		}

		/// <summary>
		/// Forwards a to m_onreadystatechangeDelegate when set; the method keeps no record of the
		/// event and holds no state between calls.
		/// </summary>
		public void onreadystatechange(IHTMLEventObj a) 
		{
			if (this.m_onreadystatechangeDelegate != null)
			{
				this.m_onreadystatechangeDelegate(a);
				return;
			}
		}

		public void onlayoutcomplete(IHTMLEventObj a) 
		{
			if (this.m_onlayoutcompleteDelegate != null)
			{
				this.m_onlayoutcompleteDelegate(a);
				return;
			}
		}

		public void onpage(IHTMLEventObj a) 
		{
			if (this.m_onpageDelegate != null)
			{
				this.m_onpageDelegate(a);
				return;
			}
		}

		public void onmouseenter(IHTMLEventObj a) 
		{
			if (this.m_onmouseenterDelegate != null)
			{
				this.m_onmouseenterDelegate(a);
				return;
			}
		}

		public void onmouseleave(IHTMLEventObj a) 
		{
			if (this.m_onmouseleaveDelegate != null)
			{
				this.m_onmouseleaveDelegate(a);
				return;
			}
		}

		public void onactivate(IHTMLEventObj a) 
		{
			if (this.m_onactivateDelegate != null)
			{
				this.m_onactivateDelegate(a);
				return;
			}
		}

		public void ondeactivate(IHTMLEventObj a) 
		{
			if (this.m_ondeactivateDelegate != null)
			{
				this.m_ondeactivateDelegate(a);
				return;
			}
		}

		/// <summary>
		/// The "before" events here, like onbeforedeactivate and onbeforeactivate, return bool,
		/// while their plain counterparts onactivate and ondeactivate return void.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj a) 
		{
			if (this.m_onbeforedeactivateDelegate != null)
				return this.m_onbeforedeactivateDelegate(a);
			return false;
		}

		public bool onbeforeactivate(IHTMLEventObj a) 
		{
			if (this.m_onbeforeactivateDelegate != null)
				return this.m_onbeforeactivateDelegate(a);
			return false;
		}

		public void onfocusin(IHTMLEventObj a) 
		{
			if (this.m_onfocusinDelegate != null)
			{
				this.m_onfocusinDelegate(a);
				return;
			}
		}

		public void onfocusout(IHTMLEventObj a) 
		{
			if (this.m_onfocusoutDelegate != null)
			{
				this.m_onfocusoutDelegate(a);
				return;
			}
		}

		public void onmove(IHTMLEventObj a) 
		{
			if (this.m_onmoveDelegate != null)
			{
				this.m_onmoveDelegate(a);
				return;
			}
		}

		/// <summary>
		/// oncontrolselect and onmovestart return the delegate's bool, whereas onmove and onmoveend
		/// only invoke theirs.
		/// </summary>
		public bool oncontrolselect(IHTMLEventObj a) 
		{
			if (this.m_oncontrolselectDelegate != null)
				return this.m_oncontrolselectDelegate(a);
			return false;
		}

		public bool onmovestart(IHTMLEventObj a) 
		{
			if (this.m_onmovestartDelegate != null)
				return this.m_onmovestartDelegate(a);
			return false;
		}

		public void onmoveend(IHTMLEventObj a) 
		{
			if (this.m_onmoveendDelegate != null)
			{
				this.m_onmoveendDelegate(a);
				return;
			}
		}

		/// <summary>
		/// onresizestart hands back a bool, while onresizeend, its partner, returns void and
		/// discards any handler result.
		/// </summary>
		public bool onresizestart(IHTMLEventObj a) 
		{
			if (this.m_onresizestartDelegate != null)
				return this.m_onresizestartDelegate(a);
			return false;
		}

		public void onresizeend(IHTMLEventObj a) 
		{
			if (this.m_onresizeendDelegate != null)
			{
				this.m_onresizeendDelegate(a);
				return;
			}
		}

		public bool onmousewheel(IHTMLEventObj a) 
		{
			if (this.m_onmousewheelDelegate != null)
				return this.m_onmousewheelDelegate(a);
			return false;
		}

		public bool onhelp(IHTMLEventObj a) 
		{
			if (this.m_onhelpDelegate != null)
				return this.m_onhelpDelegate(a);
			return false;
		}

		/// <summary>
		/// onclick returns whatever the click handler returns, or false when no click handler has
		/// been attached.
		/// </summary>
		public bool onclick(IHTMLEventObj a) 
		{
			if (this.m_onclickDelegate != null)
				return this.m_onclickDelegate(a);
			return false;
		}

		public bool ondblclick(IHTMLEventObj a) 
		{
			if (this.m_ondblclickDelegate != null)
				return this.m_ondblclickDelegate(a);
			return false;
		}

		/// <summary>
		/// Of the key events, only onkeypress returns a value; onkeydown and onkeyup below use the
		/// void pattern.
		/// </summary>
		public bool onkeypress(IHTMLEventObj a) 
		{
			if (this.m_onkeypressDelegate != null)
				return this.m_onkeypressDelegate(a);
			return false;
		}

		/// <summary>
		/// With no m_onkeydownDelegate set, the method falls through and ends without effect.
		/// </summary>
		public void onkeydown(IHTMLEventObj a) 
		{
			if (this.m_onkeydownDelegate != null)
			{
				this.m_onkeydownDelegate(a);
				return;
			}
		}

		public void onkeyup(IHTMLEventObj a) 
		{
			if (this.m_onkeyupDelegate != null)
			{
				this.m_onkeyupDelegate(a);
				return;
			}
		}

		/// <summary>
		/// Every mouse movement and button event from here to onmouseup invokes its delegate if set
		/// and returns nothing.
		/// </summary>
		public void onmouseout(IHTMLEventObj a) 
		{
			if (this.m_onmouseoutDelegate != null)
			{
				this.m_onmouseoutDelegate(a);
				return;
			}
		}

		public void onmouseover(IHTMLEventObj a) 
		{
			if (this.m_onmouseoverDelegate != null)
			{
				this.m_onmouseoverDelegate(a);
				return;
			}
		}

		public void onmousemove(IHTMLEventObj a) 
		{
			if (this.m_onmousemoveDelegate != null)
			{
				this.m_onmousemoveDelegate(a);
				return;
			}
		}

		public void onmousedown(IHTMLEventObj a) 
		{
			if (this.m_onmousedownDelegate != null)
			{
				this.m_onmousedownDelegate(a);
				return;
			}
		}

		public void onmouseup(IHTMLEventObj a) 
		{
			if (this.m_onmouseupDelegate != null)
			{
				this.m_onmouseupDelegate(a);
				return;
			}
		}

		/// <summary>
		/// onselectstart follows the bool pattern: the delegate's result, or false.
		/// </summary>
		public bool onselectstart(IHTMLEventObj a) 
		{
			if (this.m_onselectstartDelegate != null)
				return this.m_onselectstartDelegate(a);
			return false;
		}

		public void onfilterchange(IHTMLEventObj a) 
		{
			if (this.m_onfilterchangeDelegate != null)
			{
				this.m_onfilterchangeDelegate(a);
				return;
			}
		}

		public bool ondragstart(IHTMLEventObj a) 
		{
			if (this.m_ondragstartDelegate != null)
				return this.m_ondragstartDelegate(a);
			return false;
		}

		/// <summary>
		/// onbeforeupdate and onerrorupdate return the delegate's bool, while onafterupdate,
		/// between them, only invokes its delegate.
		/// </summary>
		public bool onbeforeupdate(IHTMLEventObj a) 
		{
			if (this.m_onbeforeupdateDelegate != null)
				return this.m_onbeforeupdateDelegate(a);
			return false;
		}

		public void onafterupdate(IHTMLEventObj a) 
		{
			if (this.m_onafterupdateDelegate != null)
			{
				this.m_onafterupdateDelegate(a);
				return;
			}
		}

		public bool onerrorupdate(IHTMLEventObj a) 
		{
			if (this.m_onerrorupdateDelegate != null)
				return this.m_onerrorupdateDelegate(a);
			return false;
		}

		/// <summary>
		/// onrowexit returns a bool, while onrowenter below it does not.
		/// </summary>
		public bool onrowexit(IHTMLEventObj a) 
		{
			if (this.m_onrowexitDelegate != null)
				return this.m_onrowexitDelegate(a);
			return false;
		}

		public void onrowenter(IHTMLEventObj a) 
		{
			if (this.m_onrowenterDelegate != null)
			{
				this.m_onrowenterDelegate(a);
				return;
			}
		}

		/// <summary>
		/// The dataset events are all void-style; each forwards a when its own delegate is set and
		/// is otherwise silent.
		/// </summary>
		public void ondatasetchanged(IHTMLEventObj a) 
		{
			if (this.m_ondatasetchangedDelegate != null)
			{
				this.m_ondatasetchangedDelegate(a);
				return;
			}
		}

		public void ondataavailable(IHTMLEventObj a) 
		{
			if (this.m_ondataavailableDelegate != null)
			{
				this.m_ondataavailableDelegate(a);
				return;
			}
		}

		public void ondatasetcomplete(IHTMLEventObj a) 
		{
			if (this.m_ondatasetcompleteDelegate != null)
			{
				this.m_ondatasetcompleteDelegate(a);
				return;
			}
		}

		public void onlosecapture(IHTMLEventObj a) 
		{
			if (this.m_onlosecaptureDelegate != null)
			{
				this.m_onlosecaptureDelegate(a);
				return;
			}
		}

		public void onpropertychange(IHTMLEventObj a) 
		{
			if (this.m_onpropertychangeDelegate != null)
			{
				this.m_onpropertychangeDelegate(a);
				return;
			}
		}

		/// <summary>
		/// onscroll, onfocus, onblur and onresize each call only their own field, so assigning one
		/// handler never affects another event.
		/// </summary>
		public void onscroll(IHTMLEventObj a) 
		{
			if (this.m_onscrollDelegate != null)
			{
				this.m_onscrollDelegate(a);
				return;
			}
		}

		public void onfocus(IHTMLEventObj a) 
		{
			if (this.m_onfocusDelegate != null)
			{
				this.m_onfocusDelegate(a);
				return;
			}
		}

		public void onblur(IHTMLEventObj a) 
		{
			if (this.m_onblurDelegate != null)
			{
				this.m_onblurDelegate(a);
				return;
			}
		}

		public void onresize(IHTMLEventObj a) 
		{
			if (this.m_onresizeDelegate != null)
			{
				this.m_onresizeDelegate(a);
				return;
			}
		}

		/// <summary>
		/// Among the drag events, ondrag, ondragenter and ondragover return the delegate's bool,
		/// while ondragend and ondragleave return void.
		/// </summary>
		public bool ondrag(IHTMLEventObj a) 
		{
			if (this.m_ondragDelegate != null)
				return this.m_ondragDelegate(a);
			return false;
		}

		public void ondragend(IHTMLEventObj a) 
		{
			if (this.m_ondragendDelegate != null)
			{
				this.m_ondragendDelegate(a);
				return;
			}
		}

		public bool ondragenter(IHTMLEventObj a) 
		{
			if (this.m_ondragenterDelegate != null)
				return this.m_ondragenterDelegate(a);
			return false;
		}

		/// <summary>
		/// Last of the bool-style events; like the rest, it yields false when m_ondragoverDelegate
		/// is null.
		/// </summary>
		public bool ondragover(IHTMLEventObj a) 
		{
			if (this.m_ondragoverDelegate != null)
				return this.m_ondragoverDelegate(a);
			return false;
		}

		/// <summary>
		/// Being internal, this constructor can be called only from within the same assembly. It
		/// sets every piece of state the handler methods rely on to its empty value.
		/// </summary>
		internal HTMLButtonElementEvents2_SinkHelper()
		{
			// m_dwCookie begins at 0; nothing in these methods reads or changes it.
			this.m_dwCookie = 0;
			// Each delegate field starts at null, so every handler method takes its no-handler
			// branch until something assigns a delegate.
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
			// After this final assignment, none of the events has a handler attached.
			this.m_ondragoverDelegate = null;
		}
	}
}
