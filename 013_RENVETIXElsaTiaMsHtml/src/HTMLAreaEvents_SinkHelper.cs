/*
 * Forwards events raised on an HTML area element to managed delegates: each public method checks
 * its own delegate field and calls it only when one is set. Methods that return bool pass the
 * delegate's result back to the caller and return false when no delegate is attached; void methods
 * do nothing in that case. The internal constructor starts the object with a zero cookie and every
 * delegate cleared, so a new helper forwards nothing until delegates are assigned. The class
 * attributes keep the type from getting an automatically generated COM class interface and mark it
 * hidden in the type library.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

namespace RENVETIX.ElsaTia.MsHtml
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLAreaEvents_SinkHelper
	{
		/// <summary>
		/// Void event with no result for the caller; the only work is the optional delegate call.
		/// </summary>
		public void ondragleave()
		{
			// Checking for null before the call matters: invoking an unset delegate throws
			// NullReferenceException, and for a sink called from unmanaged code that exception
			// would surface as a failed call.
			if (m_ondragleaveDelegate != null)
				m_ondragleaveDelegate();
		}

		/// <summary>
		/// Bool-returning events hand the delegate's answer straight back, so whatever the attached
		/// handler returns is what the event source receives.
		/// </summary>
		public bool ondrop()
		{
			// With no delegate the result is false; for example, a helper fresh from the
			// constructor answers false here.
			return m_ondropDelegate == null ? false : m_ondropDelegate();
		}

		public bool onbeforecut()
		{
			return m_onbeforecutDelegate == null ? false : m_onbeforecutDelegate();
		}

		public bool oncut()
		{
			return m_oncutDelegate == null ? false : m_oncutDelegate();
		}

		public bool onbeforecopy()
		{
			return m_onbeforecopyDelegate == null ? false : m_onbeforecopyDelegate();
		}

		public bool oncopy()
		{
			return m_oncopyDelegate == null ? false : m_oncopyDelegate();
		}

		public bool onbeforepaste()
		{
			return m_onbeforepasteDelegate == null ? false : m_onbeforepasteDelegate();
		}

		public bool onpaste()
		{
			return m_onpasteDelegate == null ? false : m_onpasteDelegate();
		}

		/// <summary>
		/// Same pattern as the clipboard events above: false when unset, otherwise the handler's
		/// own result.
		/// </summary>
		public bool oncontextmenu()
		{
			return m_oncontextmenuDelegate == null ? false : m_oncontextmenuDelegate();
		}

		public void onrowsdelete()
		{
			if (m_onrowsdeleteDelegate != null)
				m_onrowsdeleteDelegate();
		}

		public void onrowsinserted()
		{
			if (m_onrowsinsertedDelegate != null)
				m_onrowsinsertedDelegate();
		}

		public void oncellchange()
		{
			if (m_oncellchangeDelegate != null)
				m_oncellchangeDelegate();
		}

		public void onreadystatechange()
		{
			if (m_onreadystatechangeDelegate != null)
				m_onreadystatechangeDelegate();
		}

		public void onbeforeeditfocus()
		{
			if (m_onbeforeeditfocusDelegate != null)
				m_onbeforeeditfocusDelegate();
		}

		public void onlayoutcomplete()
		{
			if (m_onlayoutcompleteDelegate != null)
				m_onlayoutcompleteDelegate();
		}

		public void onpage()
		{
			if (m_onpageDelegate != null)
				m_onpageDelegate();
		}

		/// <summary>
		/// The before-deactivate and before-activate pair both return a value, unlike onactivate
		/// and ondeactivate further down, which return nothing.
		/// </summary>
		public bool onbeforedeactivate()
		{
			return m_onbeforedeactivateDelegate == null ? false : m_onbeforedeactivateDelegate();
		}

		public bool onbeforeactivate()
		{
			return m_onbeforeactivateDelegate == null ? false : m_onbeforeactivateDelegate();
		}

		public void onmove()
		{
			if (m_onmoveDelegate != null)
				m_onmoveDelegate();
		}

		/// <summary>
		/// Both control-select and move-start return the handler's value, while onmove and
		/// onmoveend below are void.
		/// </summary>
		public bool oncontrolselect()
		{
			return m_oncontrolselectDelegate == null ? false : m_oncontrolselectDelegate();
		}

		public bool onmovestart()
		{
			return m_onmovestartDelegate == null ? false : m_onmovestartDelegate();
		}

		public void onmoveend()
		{
			if (m_onmoveendDelegate != null)
				m_onmoveendDelegate();
		}

		/// <summary>
		/// Resize follows the move pattern: only the start event returns a value, and onresizeend
		/// is void.
		/// </summary>
		public bool onresizestart()
		{
			return m_onresizestartDelegate == null ? false : m_onresizestartDelegate();
		}

		public void onresizeend()
		{
			if (m_onresizeendDelegate != null)
				m_onresizeendDelegate();
		}

		public void onmouseenter()
		{
			if (m_onmouseenterDelegate != null)
				m_onmouseenterDelegate();
		}

		public void onmouseleave()
		{
			if (m_onmouseleaveDelegate != null)
				m_onmouseleaveDelegate();
		}

		/// <summary>
		/// Of the mouse events, only onmousewheel here and onclick and ondblclick below return a
		/// value; the enter, leave, move, down, up, over and out events return nothing.
		/// </summary>
		public bool onmousewheel()
		{
			return m_onmousewheelDelegate == null ? false : m_onmousewheelDelegate();
		}

		public void onactivate()
		{
			if (m_onactivateDelegate != null)
				m_onactivateDelegate();
		}

		public void ondeactivate()
		{
			if (m_ondeactivateDelegate != null)
				m_ondeactivateDelegate();
		}

		public void onfocusin()
		{
			if (m_onfocusinDelegate != null)
				m_onfocusinDelegate();
		}

		public void onfocusout()
		{
			if (m_onfocusoutDelegate != null)
				m_onfocusoutDelegate();
		}

		/// <summary>
		/// onhelp returns the handler's result, or false when no handler is set.
		/// </summary>
		public bool onhelp()
		{
			return m_onhelpDelegate == null ? false : m_onhelpDelegate();
		}

		public bool onclick()
		{
			return m_onclickDelegate == null ? false : m_onclickDelegate();
		}

		public bool ondblclick()
		{
			return m_ondblclickDelegate == null ? false : m_ondblclickDelegate();
		}

		/// <summary>
		/// onkeypress returns a value, while onkeydown and onkeyup after it are void.
		/// </summary>
		public bool onkeypress()
		{
			return m_onkeypressDelegate == null ? false : m_onkeypressDelegate();
		}

		public void onkeydown()
		{
			if (m_onkeydownDelegate != null)
				m_onkeydownDelegate();
		}

		public void onkeyup()
		{
			if (m_onkeyupDelegate != null)
				m_onkeyupDelegate();
		}

		public void onmouseout()
		{
			if (m_onmouseoutDelegate != null)
				m_onmouseoutDelegate();
		}

		public void onmouseover()
		{
			if (m_onmouseoverDelegate != null)
				m_onmouseoverDelegate();
		}

		public void onmousemove()
		{
			if (m_onmousemoveDelegate != null)
				m_onmousemoveDelegate();
		}

		public void onmousedown()
		{
			if (m_onmousedownDelegate != null)
				m_onmousedownDelegate();
		}

		public void onmouseup()
		{
			if (m_onmouseupDelegate != null)
				m_onmouseupDelegate();
		}

		/// <summary>
		/// onselectstart returns false when unset, the same as every other bool method in this
		/// class.
		/// </summary>
		public bool onselectstart()
		{
			return m_onselectstartDelegate == null ? false : m_onselectstartDelegate();
		}

		public void onfilterchange()
		{
			if (m_onfilterchangeDelegate != null)
				m_onfilterchangeDelegate();
		}

		public bool ondragstart()
		{
			return m_ondragstartDelegate == null ? false : m_ondragstartDelegate();
		}

		/// <summary>
		/// Data update events mix both kinds: before-update and error-update return a value, while
		/// after-update is void.
		/// </summary>
		public bool onbeforeupdate()
		{
			return m_onbeforeupdateDelegate == null ? false : m_onbeforeupdateDelegate();
		}

		public void onafterupdate()
		{
			if (m_onafterupdateDelegate != null)
				m_onafterupdateDelegate();
		}

		public bool onerrorupdate()
		{
			return m_onerrorupdateDelegate == null ? false : m_onerrorupdateDelegate();
		}

		/// <summary>
		/// onrowexit returns a value, while onrowenter just below is void.
		/// </summary>
		public bool onrowexit()
		{
			return m_onrowexitDelegate == null ? false : m_onrowexitDelegate();
		}

		public void onrowenter()
		{
			if (m_onrowenterDelegate != null)
				m_onrowenterDelegate();
		}

		/// <summary>
		/// The data set events all use the void form, so they give nothing back to the source.
		/// </summary>
		public void ondatasetchanged()
		{
			if (m_ondatasetchangedDelegate != null)
				m_ondatasetchangedDelegate();
		}

		public void ondataavailable()
		{
			if (m_ondataavailableDelegate != null)
				m_ondataavailableDelegate();
		}

		public void ondatasetcomplete()
		{
			if (m_ondatasetcompleteDelegate != null)
				m_ondatasetcompleteDelegate();
		}

		public void onlosecapture()
		{
			if (m_onlosecaptureDelegate != null)
				m_onlosecaptureDelegate();
		}

		public void onpropertychange()
		{
			if (m_onpropertychangeDelegate != null)
				m_onpropertychangeDelegate();
		}

		public void onscroll()
		{
			if (m_onscrollDelegate != null)
				m_onscrollDelegate();
		}

		public void onfocus()
		{
			if (m_onfocusDelegate != null)
				m_onfocusDelegate();
		}

		public void onblur()
		{
			if (m_onblurDelegate != null)
				m_onblurDelegate();
		}

		public void onresize()
		{
			if (m_onresizeDelegate != null)
				m_onresizeDelegate();
		}

		/// <summary>
		/// In the drag sequence, ondrag, ondragenter, ondragover and ondragstart return values,
		/// while ondragend and ondragleave are void.
		/// </summary>
		public bool ondrag()
		{
			return m_ondragDelegate == null ? false : m_ondragDelegate();
		}

		public void ondragend()
		{
			if (m_ondragendDelegate != null)
				m_ondragendDelegate();
		}

		public bool ondragenter()
		{
			return m_ondragenterDelegate == null ? false : m_ondragenterDelegate();
		}

		/// <summary>
		/// ondragover answers false when no delegate is attached, in the same way as ondragenter
		/// above.
		/// </summary>
		public bool ondragover()
		{
			return m_ondragoverDelegate == null ? false : m_ondragoverDelegate();
		}

		#region Construction & Finalization
		/// <summary>
		/// Internal, so only code in the same assembly can create the helper; it starts in a state
		/// where every event call is a no-op.
		/// </summary>
		internal HTMLAreaEvents_SinkHelper()
		{
			// The cookie starts at zero, meaning no value has yet been recorded in it.
			m_dwCookie = 0;
			// Each delegate field is cleared one by one, so the null checks in every event method
			// take the do-nothing or return-false path until code assigns a handler.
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
			// The last event delegate to be cleared; any delegate field added later also needs a
			// line here to keep the all-cleared starting state.
			m_ondragoverDelegate = null;
		}
		#endregion
	}
}
