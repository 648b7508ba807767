/*
 * Routes events raised on a select element, each arriving as an IHTMLEventObj, to optional handler
 * delegates held in per-event fields. Every event method checks its own field and, when it is set,
 * calls it with the same event object; nothing else is done with the object. Void methods skip the
 * call when no handler is set, while bool methods pass the handler's answer back to the caller and
 * report false when there is no handler. The internal constructor starts every handler field as
 * null and m_dwCookie as 0, so no event reaches outside code until a field is assigned.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLSelectElementEvents2_SinkHelper
	{
		/// <summary>
		/// Void pattern: when m_ondragleaveDelegate is null the event is dropped silently;
		/// otherwise the delegate receives the event object, and any exception it throws propagates
		/// to whoever raised the event.
		/// </summary>
		public void ondragleave(IHTMLEventObj a) { if (m_ondragleaveDelegate != null) m_ondragleaveDelegate(a); }
		/// <summary>
		/// Bool pattern: the delegate's return value becomes this method's return value, so with no
		/// delegate ondrop(a) returns false, and with a delegate returning true it returns true.
		/// </summary>
		public bool ondrop(IHTMLEventObj a) { return m_ondropDelegate != null ? m_ondropDelegate(a) : false; }
		public bool onbeforecut(IHTMLEventObj a) { return m_onbeforecutDelegate != null ? m_onbeforecutDelegate(a) : false; }
		public bool oncut(IHTMLEventObj a) { return m_oncutDelegate != null ? m_oncutDelegate(a) : false; }
		public bool onbeforecopy(IHTMLEventObj a) { return m_onbeforecopyDelegate != null ? m_onbeforecopyDelegate(a) : false; }
		public bool oncopy(IHTMLEventObj a) { return m_oncopyDelegate != null ? m_oncopyDelegate(a) : false; }
		public bool onbeforepaste(IHTMLEventObj a) { return m_onbeforepasteDelegate != null ? m_onbeforepasteDelegate(a) : false; }
		public bool onpaste(IHTMLEventObj a) { return m_onpasteDelegate != null ? m_onpasteDelegate(a) : false; }
		public bool oncontextmenu(IHTMLEventObj a) { return m_oncontextmenuDelegate != null ? m_oncontextmenuDelegate(a) : false; }
		/// <summary>
		/// Row and cell notifications such as onrowsdelete, onrowsinserted and oncellchange return
		/// nothing, so a handler assigned to them cannot pass a result back.
		/// </summary>
		public void onrowsdelete(IHTMLEventObj a) { if (m_onrowsdeleteDelegate != null) m_onrowsdeleteDelegate(a); }
		public void onrowsinserted(IHTMLEventObj a) { if (m_onrowsinsertedDelegate != null) m_onrowsinsertedDelegate(a); }
		public void oncellchange(IHTMLEventObj a) { if (m_oncellchangeDelegate != null) m_oncellchangeDelegate(a); }
		public void onreadystatechange(IHTMLEventObj a) { if (m_onreadystatechangeDelegate != null) m_onreadystatechangeDelegate(a); }
		public void onlayoutcomplete(IHTMLEventObj a) { if (m_onlayoutcompleteDelegate != null) m_onlayoutcompleteDelegate(a); }
		public void onpage(IHTMLEventObj a) { if (m_onpageDelegate != null) m_onpageDelegate(a); }
		public void onmouseenter(IHTMLEventObj a) { if (m_onmouseenterDelegate != null) m_onmouseenterDelegate(a); }
		public void onmouseleave(IHTMLEventObj a) { if (m_onmouseleaveDelegate != null) m_onmouseleaveDelegate(a); }
		public void onactivate(IHTMLEventObj a) { if (m_onactivateDelegate != null) m_onactivateDelegate(a); }
		public void ondeactivate(IHTMLEventObj a) { if (m_ondeactivateDelegate != null) m_ondeactivateDelegate(a); }
		/// <summary>
		/// The two before-activation events return the handler's answer, unlike onactivate and
		/// ondeactivate above, which are void; a caller wanting a result around activation changes
		/// gets it only from these.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj a) { return m_onbeforedeactivateDelegate != null ? m_onbeforedeactivateDelegate(a) : false; }
		public bool onbeforeactivate(IHTMLEventObj a) { return m_onbeforeactivateDelegate != null ? m_onbeforeactivateDelegate(a) : false; }
		public void onfocusin(IHTMLEventObj a) { if (m_onfocusinDelegate != null) m_onfocusinDelegate(a); }
		public void onfocusout(IHTMLEventObj a) { if (m_onfocusoutDelegate != null) m_onfocusoutDelegate(a); }
		public void onmove(IHTMLEventObj a) { if (m_onmoveDelegate != null) m_onmoveDelegate(a); }
		public bool oncontrolselect(IHTMLEventObj a) { return m_oncontrolselectDelegate != null ? m_oncontrolselectDelegate(a) : false; }
		public bool onmovestart(IHTMLEventObj a) { return m_onmovestartDelegate != null ? m_onmovestartDelegate(a) : false; }
		public void onmoveend(IHTMLEventObj a) { if (m_onmoveendDelegate != null) m_onmoveendDelegate(a); }
		public bool onresizestart(IHTMLEventObj a) { return m_onresizestartDelegate != null ? m_onresizestartDelegate(a) : false; }
		public void onresizeend(IHTMLEventObj a) { if (m_onresizeendDelegate != null) m_onresizeendDelegate(a); }
		public bool onmousewheel(IHTMLEventObj a) { return m_onmousewheelDelegate != null ? m_onmousewheelDelegate(a) : false; }
		public void onchange(IHTMLEventObj a) { if (m_onchangeDelegate != null) m_onchangeDelegate(a); }
		public bool onhelp(IHTMLEventObj a) { return m_onhelpDelegate != null ? m_onhelpDelegate(a) : false; }
		/// <summary>
		/// onclick and ondblclick both return bool; with m_onclickDelegate unset, onclick(evt)
		/// yields false, and after assigning a handler that returns true it yields true for the
		/// same evt.
		/// </summary>
		public bool onclick(IHTMLEventObj a) { return m_onclickDelegate != null ? m_onclickDelegate(a) : false; }
		public bool ondblclick(IHTMLEventObj a) { return m_ondblclickDelegate != null ? m_ondblclickDelegate(a) : false; }
		public bool onkeypress(IHTMLEventObj a) { return m_onkeypressDelegate != null ? m_onkeypressDelegate(a) : false; }
		/// <summary>
		/// Key events differ in shape: onkeypress above returns the handler's bool, while onkeydown
		/// and onkeyup return nothing, so only a keypress handler's answer reaches the caller.
		/// </summary>
		public void onkeydown(IHTMLEventObj a) { if (m_onkeydownDelegate != null) m_onkeydownDelegate(a); }
		public void onkeyup(IHTMLEventObj a) { if (m_onkeyupDelegate != null) m_onkeyupDelegate(a); }
		public void onmouseout(IHTMLEventObj a) { if (m_onmouseoutDelegate != null) m_onmouseoutDelegate(a); }
		public void onmouseover(IHTMLEventObj a) { if (m_onmouseoverDelegate != null) m_onmouseoverDelegate(a); }
		public void onmousemove(IHTMLEventObj a) { if (m_onmousemoveDelegate != null) m_onmousemoveDelegate(a); }
		public void onmousedown(IHTMLEventObj a) { if (m_onmousedownDelegate != null) m_onmousedownDelegate(a); }
		public void onmouseup(IHTMLEventObj a) { if (m_onmouseupDelegate != null) m_onmouseupDelegate(a); }
		/// <summary>
		/// As with every bool method here, a missing handler yields false instead of a null
		/// dereference.
		/// </summary>
		public bool onselectstart(IHTMLEventObj a) { return m_onselectstartDelegate != null ? m_onselectstartDelegate(a) : false; }
		public void onfilterchange(IHTMLEventObj a) { if (m_onfilterchangeDelegate != null) m_onfilterchangeDelegate(a); }
		public bool ondragstart(IHTMLEventObj a) { return m_ondragstartDelegate != null ? m_ondragstartDelegate(a) : false; }
		public bool onbeforeupdate(IHTMLEventObj a) { return m_onbeforeupdateDelegate != null ? m_onbeforeupdateDelegate(a) : false; }
		public void onafterupdate(IHTMLEventObj a) { if (m_onafterupdateDelegate != null) m_onafterupdateDelegate(a); }
		public bool onerrorupdate(IHTMLEventObj a) { return m_onerrorupdateDelegate != null ? m_onerrorupdateDelegate(a) : false; }
		public bool onrowexit(IHTMLEventObj a) { return m_onrowexitDelegate != null ? m_onrowexitDelegate(a) : false; }
		public void onrowenter(IHTMLEventObj a) { if (m_onrowenterDelegate != null) m_onrowenterDelegate(a); }
		public void ondatasetchanged(IHTMLEventObj a) { if (m_ondatasetchangedDelegate != null) m_ondatasetchangedDelegate(a); }
		public void ondataavailable(IHTMLEventObj a) { if (m_ondataavailableDelegate != null) m_ondataavailableDelegate(a); }
		public void ondatasetcomplete(IHTMLEventObj a) { if (m_ondatasetcompleteDelegate != null) m_ondatasetcompleteDelegate(a); }
		public void onlosecapture(IHTMLEventObj a) { if (m_onlosecaptureDelegate != null) m_onlosecaptureDelegate(a); }
		public void onpropertychange(IHTMLEventObj a) { if (m_onpropertychangeDelegate != null) m_onpropertychangeDelegate(a); }
		public void onscroll(IHTMLEventObj a) { if (m_onscrollDelegate != null) m_onscrollDelegate(a); }
		public void onfocus(IHTMLEventObj a) { if (m_onfocusDelegate != null) m_onfocusDelegate(a); }
		public void onblur(IHTMLEventObj a) { if (m_onblurDelegate != null) m_onblurDelegate(a); }
		public void onresize(IHTMLEventObj a) { if (m_onresizeDelegate != null) m_onresizeDelegate(a); }
		/// <summary>
		/// The drag family mixes both patterns: ondragstart, ondrag, ondragenter and ondragover
		/// return the handler's answer, while ondragend and ondragleave are void.
		/// </summary>
		public bool ondrag(IHTMLEventObj a) { return m_ondragDelegate != null ? m_ondragDelegate(a) : false; }
		public void ondragend(IHTMLEventObj a) { if (m_ondragendDelegate != null) m_ondragendDelegate(a); }
		public bool ondragenter(IHTMLEventObj a) { return m_ondragenterDelegate != null ? m_ondragenterDelegate(a) : false; }
		public bool ondragover(IHTMLEventObj a) { return m_ondragoverDelegate != null ? m_ondragoverDelegate(a) : false; }

		/// <summary>
		/// Internal, so only code in the same assembly can create the helper; it starts fully
		/// unhooked, with each event method doing nothing or returning false until handlers are
		/// assigned.
		/// </summary>
		internal HTMLSelectElementEvents2_SinkHelper()
		{
			// m_dwCookie starts at 0; none of the event methods read or change it.
			m_dwCookie = 0;
			// Each handler field is set to null in the same order as the event methods above;
			// class fields already default to null, so these assignments make the unhooked state
			// explicit rather than change it.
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
			// After this last assignment no handler is set, so until a field is assigned,
			// ondragover returns false and onscroll does nothing.
			m_ondragoverDelegate = null;
		}
	}
}
