/*
 * Forwards HTML style element events to per-event delegates. Every event has its own method and
 * its own delegate field. Each method checks its field, casts the stored value to that event's
 * handler type and calls it with the event object. Methods with a bool signature hand back the
 * handler's result, or false when no handler is stored; void methods simply return. The
 * constructor nulls every delegate field and zeroes m_dwCookie, so a new instance forwards nothing
 * until fields are assigned. Each method reads only its own field, so the methods share no other
 * state and can be called in any order.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
	#region Style Sheet Element stubs

	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLStyleElementEvents2_SinkHelper
	{
		/// <summary>
		/// Internal, so only code in this assembly can create a sink. The class attributes stop COM
		/// interop from generating a class interface for it and mark the type hidden in the type
		/// library.
		/// </summary>
		internal HTMLStyleElementEvents2_SinkHelper()
		{
			// m_dwCookie starts at 0; none of the event methods below read or change it.
			m_dwCookie = 0;
			// Each delegate field starts null, which puts every event method on its no-handler
			// path: void methods return at once and bool methods return false.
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
			m_onloadDelegate = null;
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
		/// Void pattern: the stored value is cast to this event's own handler type before the call,
		/// so a delegate of any other type in this field throws InvalidCastException instead of
		/// being called.
		/// </summary>
		public void ondragleave(IHTMLEventObj a)
		{
			// A null field means no handler is assigned; the event is then dropped quietly, with
			// no exception and nothing reported back.
			if (m_ondragleaveDelegate != null)
			{
				((HTMLStyleElementEvents2_ondragleaveEventHandler)m_ondragleaveDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Bool pattern: the handler's return value passes straight back to the caller, and without
		/// a handler the answer is false.
		/// </summary>
		public bool ondrop(IHTMLEventObj a)
		{
			if (m_ondropDelegate != null)
			{
				// Any exception the handler throws is not caught here and reaches whoever raised
				// the event.
				return ((HTMLStyleElementEvents2_ondropEventHandler)m_ondropDelegate)(a);
			}
			else
			{
				// false is the fixed result for every bool event in this class when its field is
				// null.
				return false;
			}
		}

		/// <summary>
		/// onbeforecut and oncut have separate fields, so a handler stored for one is never run for
		/// the other.
		/// </summary>
		public bool onbeforecut(IHTMLEventObj a)
		{
			if (m_onbeforecutDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onbeforecutEventHandler)m_onbeforecutDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public bool oncut(IHTMLEventObj a)
		{
			if (m_oncutDelegate != null)
			{
				return ((HTMLStyleElementEvents2_oncutEventHandler)m_oncutDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// The copy events mirror the cut events: the before-event and the event itself are
		/// separate methods with separate handlers and the same false default.
		/// </summary>
		public bool onbeforecopy(IHTMLEventObj a)
		{
			if (m_onbeforecopyDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onbeforecopyEventHandler)m_onbeforecopyDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public bool oncopy(IHTMLEventObj a)
		{
			if (m_oncopyDelegate != null)
			{
				return ((HTMLStyleElementEvents2_oncopyEventHandler)m_oncopyDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Paste follows the same split, with onbeforepaste and onpaste each returning only their
		/// own handler's result.
		/// </summary>
		public bool onbeforepaste(IHTMLEventObj a)
		{
			if (m_onbeforepasteDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onbeforepasteEventHandler)m_onbeforepasteDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public bool onpaste(IHTMLEventObj a)
		{
			if (m_onpasteDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onpasteEventHandler)m_onpasteDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// With a handler, its value is returned unchanged, neither inverted nor combined with any
		/// other result.
		/// </summary>
		public bool oncontextmenu(IHTMLEventObj a)
		{
			if (m_oncontextmenuDelegate != null)
			{
				return ((HTMLStyleElementEvents2_oncontextmenuEventHandler)m_oncontextmenuDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// The row and cell events are void, so a handler's work shows only through its side
		/// effects; the caller gets nothing back.
		/// </summary>
		public void onrowsdelete(IHTMLEventObj a)
		{
			if (m_onrowsdeleteDelegate != null)
			{
				((HTMLStyleElementEvents2_onrowsdeleteEventHandler)m_onrowsdeleteDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onrowsinserted(IHTMLEventObj a)
		{
			if (m_onrowsinsertedDelegate != null)
			{
				((HTMLStyleElementEvents2_onrowsinsertedEventHandler)m_onrowsinsertedDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void oncellchange(IHTMLEventObj a)
		{
			if (m_oncellchangeDelegate != null)
			{
				((HTMLStyleElementEvents2_oncellchangeEventHandler)m_oncellchangeDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// The IHTMLEventObj received is passed on as is; the sink neither reads nor alters it.
		/// </summary>
		public void onreadystatechange(IHTMLEventObj a)
		{
			if (m_onreadystatechangeDelegate != null)
			{
				((HTMLStyleElementEvents2_onreadystatechangeEventHandler)m_onreadystatechangeDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onlayoutcomplete(IHTMLEventObj a)
		{
			if (m_onlayoutcompleteDelegate != null)
			{
				((HTMLStyleElementEvents2_onlayoutcompleteEventHandler)m_onlayoutcompleteDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onpage(IHTMLEventObj a)
		{
			if (m_onpageDelegate != null)
			{
				((HTMLStyleElementEvents2_onpageEventHandler)m_onpageDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// onmouseenter and onmouseleave use distinct fields, so a handler can be attached to just
		/// one of them.
		/// </summary>
		public void onmouseenter(IHTMLEventObj a)
		{
			if (m_onmouseenterDelegate != null)
			{
				((HTMLStyleElementEvents2_onmouseenterEventHandler)m_onmouseenterDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onmouseleave(IHTMLEventObj a)
		{
			if (m_onmouseleaveDelegate != null)
			{
				((HTMLStyleElementEvents2_onmouseleaveEventHandler)m_onmouseleaveDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Activation comes as a void pair, onactivate and ondeactivate, and a bool pair,
		/// onbeforeactivate and onbeforedeactivate. Only the "before" forms return a value.
		/// </summary>
		public void onactivate(IHTMLEventObj a)
		{
			if (m_onactivateDelegate != null)
			{
				((HTMLStyleElementEvents2_onactivateEventHandler)m_onactivateDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void ondeactivate(IHTMLEventObj a)
		{
			if (m_ondeactivateDelegate != null)
			{
				((HTMLStyleElementEvents2_ondeactivateEventHandler)m_ondeactivateDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Returns the handler's answer, or false when m_onbeforedeactivateDelegate is null.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj a)
		{
			if (m_onbeforedeactivateDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onbeforedeactivateEventHandler)m_onbeforedeactivateDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public bool onbeforeactivate(IHTMLEventObj a)
		{
			if (m_onbeforeactivateDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onbeforeactivateEventHandler)m_onbeforeactivateDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// All focus methods, onfocusin, onfocusout, onfocus and onblur, are void.
		/// </summary>
		public void onfocusin(IHTMLEventObj a)
		{
			if (m_onfocusinDelegate != null)
			{
				((HTMLStyleElementEvents2_onfocusinEventHandler)m_onfocusinDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onfocusout(IHTMLEventObj a)
		{
			if (m_onfocusoutDelegate != null)
			{
				((HTMLStyleElementEvents2_onfocusoutEventHandler)m_onfocusoutDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// The move events differ in shape: onmove and onmoveend are void, while onmovestart
		/// returns bool.
		/// </summary>
		public void onmove(IHTMLEventObj a)
		{
			if (m_onmoveDelegate != null)
			{
				((HTMLStyleElementEvents2_onmoveEventHandler)m_onmoveDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// A null m_oncontrolselectDelegate yields false; otherwise the handler decides the result.
		/// </summary>
		public bool oncontrolselect(IHTMLEventObj a)
		{
			if (m_oncontrolselectDelegate != null)
			{
				return ((HTMLStyleElementEvents2_oncontrolselectEventHandler)m_oncontrolselectDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public bool onmovestart(IHTMLEventObj a)
		{
			if (m_onmovestartDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onmovestartEventHandler)m_onmovestartDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public void onmoveend(IHTMLEventObj a)
		{
			if (m_onmoveendDelegate != null)
			{
				((HTMLStyleElementEvents2_onmoveendEventHandler)m_onmoveendDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Among the resize events only onresizestart returns a value; onresizeend and onresize are
		/// void.
		/// </summary>
		public bool onresizestart(IHTMLEventObj a)
		{
			if (m_onresizestartDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onresizestartEventHandler)m_onresizestartDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public void onresizeend(IHTMLEventObj a)
		{
			if (m_onresizeendDelegate != null)
			{
				((HTMLStyleElementEvents2_onresizeendEventHandler)m_onresizeendDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// The only mouse event here with a bool result besides the click events. onmousemove,
		/// onmouseover, onmouseout, onmousedown and onmouseup are void.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj a)
		{
			if (m_onmousewheelDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onmousewheelEventHandler)m_onmousewheelDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// onload and onerror are void, so a handler for either cannot pass a value back through
		/// the sink.
		/// </summary>
		public void onload(IHTMLEventObj a)
		{
			if (m_onloadDelegate != null)
			{
				((HTMLStyleElementEvents2_onloadEventHandler)m_onloadDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onerror(IHTMLEventObj a)
		{
			if (m_onerrorDelegate != null)
			{
				((HTMLStyleElementEvents2_onerrorEventHandler)m_onerrorDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// onhelp shares the bool shape of the click events.
		/// </summary>
		public bool onhelp(IHTMLEventObj a)
		{
			if (m_onhelpDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onhelpEventHandler)m_onhelpDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Example: with m_onclickDelegate null, onclick(a) returns false. Once a handler that
		/// returns true is stored there, the same call returns true.
		/// </summary>
		public bool onclick(IHTMLEventObj a)
		{
			if (m_onclickDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onclickEventHandler)m_onclickDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public bool ondblclick(IHTMLEventObj a)
		{
			if (m_ondblclickDelegate != null)
			{
				return ((HTMLStyleElementEvents2_ondblclickEventHandler)m_ondblclickDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Among the key events only onkeypress returns bool; onkeydown and onkeyup just run their
		/// handler if one is set.
		/// </summary>
		public bool onkeypress(IHTMLEventObj a)
		{
			if (m_onkeypressDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onkeypressEventHandler)m_onkeypressDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public void onkeydown(IHTMLEventObj a)
		{
			if (m_onkeydownDelegate != null)
			{
				((HTMLStyleElementEvents2_onkeydownEventHandler)m_onkeydownDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onkeyup(IHTMLEventObj a)
		{
			if (m_onkeyupDelegate != null)
			{
				((HTMLStyleElementEvents2_onkeyupEventHandler)m_onkeyupDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onmouseout(IHTMLEventObj a)
		{
			if (m_onmouseoutDelegate != null)
			{
				((HTMLStyleElementEvents2_onmouseoutEventHandler)m_onmouseoutDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onmouseover(IHTMLEventObj a)
		{
			if (m_onmouseoverDelegate != null)
			{
				((HTMLStyleElementEvents2_onmouseoverEventHandler)m_onmouseoverDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onmousemove(IHTMLEventObj a)
		{
			if (m_onmousemoveDelegate != null)
			{
				((HTMLStyleElementEvents2_onmousemoveEventHandler)m_onmousemoveDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onmousedown(IHTMLEventObj a)
		{
			if (m_onmousedownDelegate != null)
			{
				((HTMLStyleElementEvents2_onmousedownEventHandler)m_onmousedownDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onmouseup(IHTMLEventObj a)
		{
			if (m_onmouseupDelegate != null)
			{
				((HTMLStyleElementEvents2_onmouseupEventHandler)m_onmouseupDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Returns the selection handler's result, or false when none is stored.
		/// </summary>
		public bool onselectstart(IHTMLEventObj a)
		{
			if (m_onselectstartDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onselectstartEventHandler)m_onselectstartDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// onfilterchange is void and depends only on m_onfilterchangeDelegate.
		/// </summary>
		public void onfilterchange(IHTMLEventObj a)
		{
			if (m_onfilterchangeDelegate != null)
			{
				((HTMLStyleElementEvents2_onfilterchangeEventHandler)m_onfilterchangeDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// The drag events mix shapes. ondragstart, ondrag, ondragenter, ondragover and ondrop
		/// return bool, while ondragend and ondragleave are void.
		/// </summary>
		public bool ondragstart(IHTMLEventObj a)
		{
			if (m_ondragstartDelegate != null)
			{
				return ((HTMLStyleElementEvents2_ondragstartEventHandler)m_ondragstartDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Among the data-binding events, onbeforeupdate, onerrorupdate and onrowexit return bool.
		/// onafterupdate, onrowenter and the three dataset events are void.
		/// </summary>
		public bool onbeforeupdate(IHTMLEventObj a)
		{
			if (m_onbeforeupdateDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onbeforeupdateEventHandler)m_onbeforeupdateDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public void onafterupdate(IHTMLEventObj a)
		{
			if (m_onafterupdateDelegate != null)
			{
				((HTMLStyleElementEvents2_onafterupdateEventHandler)m_onafterupdateDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// False here also comes only from a missing handler or from a handler that itself returns
		/// false. The sink adds no error handling of its own.
		/// </summary>
		public bool onerrorupdate(IHTMLEventObj a)
		{
			if (m_onerrorupdateDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onerrorupdateEventHandler)m_onerrorupdateDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public bool onrowexit(IHTMLEventObj a)
		{
			if (m_onrowexitDelegate != null)
			{
				return ((HTMLStyleElementEvents2_onrowexitEventHandler)m_onrowexitDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public void onrowenter(IHTMLEventObj a)
		{
			if (m_onrowenterDelegate != null)
			{
				((HTMLStyleElementEvents2_onrowenterEventHandler)m_onrowenterDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// The dataset events are separate void methods, each tied to its own field with nothing
		/// shared between them.
		/// </summary>
		public void ondatasetchanged(IHTMLEventObj a)
		{
			if (m_ondatasetchangedDelegate != null)
			{
				((HTMLStyleElementEvents2_ondatasetchangedEventHandler)m_ondatasetchangedDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void ondataavailable(IHTMLEventObj a)
		{
			if (m_ondataavailableDelegate != null)
			{
				((HTMLStyleElementEvents2_ondataavailableEventHandler)m_ondataavailableDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void ondatasetcomplete(IHTMLEventObj a)
		{
			if (m_ondatasetcompleteDelegate != null)
			{
				((HTMLStyleElementEvents2_ondatasetcompleteEventHandler)m_ondatasetcompleteDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// onlosecapture runs its handler only when m_onlosecaptureDelegate is set.
		/// </summary>
		public void onlosecapture(IHTMLEventObj a)
		{
			if (m_onlosecaptureDelegate != null)
			{
				((HTMLStyleElementEvents2_onlosecaptureEventHandler)m_onlosecaptureDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// onpropertychange passes the event object through without inspecting which property
		/// changed.
		/// </summary>
		public void onpropertychange(IHTMLEventObj a)
		{
			if (m_onpropertychangeDelegate != null)
			{
				((HTMLStyleElementEvents2_onpropertychangeEventHandler)m_onpropertychangeDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// onscroll is void and has no default beyond doing nothing.
		/// </summary>
		public void onscroll(IHTMLEventObj a)
		{
			if (m_onscrollDelegate != null)
			{
				((HTMLStyleElementEvents2_onscrollEventHandler)m_onscrollDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onfocus(IHTMLEventObj a)
		{
			if (m_onfocusDelegate != null)
			{
				((HTMLStyleElementEvents2_onfocusEventHandler)m_onfocusDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onblur(IHTMLEventObj a)
		{
			if (m_onblurDelegate != null)
			{
				((HTMLStyleElementEvents2_onblurEventHandler)m_onblurDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		public void onresize(IHTMLEventObj a)
		{
			if (m_onresizeDelegate != null)
			{
				((HTMLStyleElementEvents2_onresizeEventHandler)m_onresizeDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// ondrag may be raised repeatedly during one drag; each call looks up m_ondragDelegate
		/// afresh, so replacing the field takes effect on the next call.
		/// </summary>
		public bool ondrag(IHTMLEventObj a)
		{
			if (m_ondragDelegate != null)
			{
				return ((HTMLStyleElementEvents2_ondragEventHandler)m_ondragDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		public void ondragend(IHTMLEventObj a)
		{
			if (m_ondragendDelegate != null)
			{
				((HTMLStyleElementEvents2_ondragendEventHandler)m_ondragendDelegate)(a);
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// ondragenter returns the handler's result, defaulting to false.
		/// </summary>
		public bool ondragenter(IHTMLEventObj a)
		{
			if (m_ondragenterDelegate != null)
			{
				return ((HTMLStyleElementEvents2_ondragenterEventHandler)m_ondragenterDelegate)(a);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// The last method follows the same rule as every bool method here: its result is false
		/// whenever its field is null.
		/// </summary>
		public bool ondragover(IHTMLEventObj a)
		{
			if (m_ondragoverDelegate != null)
			{
				return ((HTMLStyleElementEvents2_ondragoverEventHandler)m_ondragoverDelegate)(a);
			}
			else
			{
				return false;
			}
		}
	}

	#endregion
}
