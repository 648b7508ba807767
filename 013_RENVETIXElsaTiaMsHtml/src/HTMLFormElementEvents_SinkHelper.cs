/*
 * Receives HTMLFormElementEvents notifications and relays each one to its own delegate field, so a
 * caller can handle only the events it cares about. Each event method reads its matching
 * m_…Delegate field. If that field is null the call is ignored; otherwise the delegate runs.
 * Methods that return bool pass the delegate's result back to the caller and return false when
 * nothing is attached; void methods just return. The internal constructor starts with m_dwCookie
 * at zero and every delegate null, so nothing is raised until code in the same assembly assigns
 * delegates.
 */
namespace RENVETIX.ElsaTia.MsHtml{
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed partial class HTMLFormElementEvents_SinkHelper : HTMLFormElementEvents
{
	/// <summary>
	/// This is the shape shared by every bool event: retVal comes from the delegate, or is false
	/// when the field is null. Example: with no handler attached, onreset() returns false; with a
	/// handler that returns true, it returns true.
	/// </summary>
	public bool onreset()
	{
		bool retVal;
		// If several methods have been combined into this delegate, each runs in turn, and only
		// the last one's return value reaches retVal.
		if (m_onresetDelegate == null) retVal = false;
		else retVal = m_onresetDelegate();
		return retVal;
	}

	/// <summary>
	/// This is the shape shared by every void event: with a null field the call is simply dropped,
	/// so an unhandled event raises no NullReferenceException.
	/// </summary>
	public void ondragleave()
	{
		if (m_ondragleaveDelegate != null) m_ondragleaveDelegate();
	}

	/// <summary>
	/// Returns false unless a drop handler is attached, in which case that handler's value is
	/// passed straight back.
	/// </summary>
	public bool ondrop()
	{
		bool retVal;
		if (m_ondropDelegate == null) retVal = false;
		else retVal = m_ondropDelegate();
		return retVal;
	}

	/// <summary>
	/// onbeforecut, oncut, onbeforecopy, oncopy, onbeforepaste and onpaste each check only their
	/// own field, so attaching a handler to one leaves the others returning false.
	/// </summary>
	public bool onbeforecut()
	{
		bool retVal;
		if (m_onbeforecutDelegate == null) retVal = false;
		else retVal = m_onbeforecutDelegate();
		return retVal;
	}

	public bool oncut()
	{
		bool retVal;
		if (m_oncutDelegate == null) retVal = false;
		else retVal = m_oncutDelegate();
		return retVal;
	}

	public bool onbeforecopy()
	{
		bool retVal;
		if (m_onbeforecopyDelegate == null) retVal = false;
		else retVal = m_onbeforecopyDelegate();
		return retVal;
	}

	public bool oncopy()
	{
		bool retVal;
		if (m_oncopyDelegate == null) retVal = false;
		else retVal = m_oncopyDelegate();
		return retVal;
	}

	public bool onbeforepaste()
	{
		bool retVal;
		if (m_onbeforepasteDelegate == null) retVal = false;
		else retVal = m_onbeforepasteDelegate();
		return retVal;
	}

	public bool onpaste()
	{
		bool retVal;
		if (m_onpasteDelegate == null) retVal = false;
		else retVal = m_onpasteDelegate();
		return retVal;
	}

	/// <summary>
	/// An unhandled context-menu event reports false, the same default every bool event here uses.
	/// </summary>
	public bool oncontextmenu()
	{
		bool retVal;
		if (m_oncontextmenuDelegate == null) retVal = false;
		else retVal = m_oncontextmenuDelegate();
		return retVal;
	}

	/// <summary>
	/// onrowsdelete and the void events after it, through onpage, carry no result, so the caller
	/// gets nothing back whether or not a delegate ran.
	/// </summary>
	public void onrowsdelete()
	{
		if (m_onrowsdeleteDelegate != null) m_onrowsdeleteDelegate();
	}

	public void onrowsinserted()
	{
		if (m_onrowsinsertedDelegate != null) m_onrowsinsertedDelegate();
	}

	public void oncellchange()
	{
		if (m_oncellchangeDelegate != null) m_oncellchangeDelegate();
	}

	public void onreadystatechange()
	{
		if (m_onreadystatechangeDelegate != null) m_onreadystatechangeDelegate();
	}

	public void onbeforeeditfocus()
	{
		if (m_onbeforeeditfocusDelegate != null) m_onbeforeeditfocusDelegate();
	}

	public void onlayoutcomplete()
	{
		if (m_onlayoutcompleteDelegate != null) m_onlayoutcompleteDelegate();
	}

	public void onpage()
	{
		if (m_onpageDelegate != null) m_onpageDelegate();
	}

	/// <summary>
	/// onbeforedeactivate and onbeforeactivate return a value, but the later onactivate and
	/// ondeactivate are void and report nothing.
	/// </summary>
	public bool onbeforedeactivate()
	{
		bool retVal;
		if (m_onbeforedeactivateDelegate == null) retVal = false;
		else retVal = m_onbeforedeactivateDelegate();
		return retVal;
	}

	public bool onbeforeactivate()
	{
		bool retVal;
		if (m_onbeforeactivateDelegate == null) retVal = false;
		else retVal = m_onbeforeactivateDelegate();
		return retVal;
	}

	public void onmove()
	{
		if (m_onmoveDelegate != null) m_onmoveDelegate();
	}

	/// <summary>
	/// For moving and resizing, only the start events, onmovestart and onresizestart, return a
	/// value; onmove, onmoveend and onresizeend are void.
	/// </summary>
	public bool oncontrolselect()
	{
		bool retVal;
		if (m_oncontrolselectDelegate == null) retVal = false;
		else retVal = m_oncontrolselectDelegate();
		return retVal;
	}

	public bool onmovestart()
	{
		bool retVal;
		if (m_onmovestartDelegate == null) retVal = false;
		else retVal = m_onmovestartDelegate();
		return retVal;
	}

	public void onmoveend()
	{
		if (m_onmoveendDelegate != null) m_onmoveendDelegate();
	}

	public bool onresizestart()
	{
		bool retVal;
		if (m_onresizestartDelegate == null) retVal = false;
		else retVal = m_onresizestartDelegate();
		return retVal;
	}

	public void onresizeend()
	{
		if (m_onresizeendDelegate != null) m_onresizeendDelegate();
	}

	public void onmouseenter()
	{
		if (m_onmouseenterDelegate != null) m_onmouseenterDelegate();
	}

	public void onmouseleave()
	{
		if (m_onmouseleaveDelegate != null) m_onmouseleaveDelegate();
	}

	/// <summary>
	/// onmousewheel returns the handler's result, while onmouseenter and onmouseleave only notify.
	/// </summary>
	public bool onmousewheel()
	{
		bool retVal;
		if (m_onmousewheelDelegate == null) retVal = false;
		else retVal = m_onmousewheelDelegate();
		return retVal;
	}

	public void onactivate()
	{
		if (m_onactivateDelegate != null) m_onactivateDelegate();
	}

	public void ondeactivate()
	{
		if (m_ondeactivateDelegate != null) m_ondeactivateDelegate();
	}

	public void onfocusin()
	{
		if (m_onfocusinDelegate != null) m_onfocusinDelegate();
	}

	public void onfocusout()
	{
		if (m_onfocusoutDelegate != null) m_onfocusoutDelegate();
	}

	/// <summary>
	/// With no submit handler attached, the caller receives false.
	/// </summary>
	public bool onsubmit()
	{
		bool retVal;
		if (m_onsubmitDelegate == null) retVal = false;
		else retVal = m_onsubmitDelegate();
		return retVal;
	}

	public bool onhelp()
	{
		bool retVal;
		if (m_onhelpDelegate == null) retVal = false;
		else retVal = m_onhelpDelegate();
		return retVal;
	}

	public bool onclick()
	{
		bool retVal;
		if (m_onclickDelegate == null) retVal = false;
		else retVal = m_onclickDelegate();
		return retVal;
	}

	public bool ondblclick()
	{
		bool retVal;
		if (m_ondblclickDelegate == null) retVal = false;
		else retVal = m_ondblclickDelegate();
		return retVal;
	}

	/// <summary>
	/// Of the keyboard events only onkeypress returns a value; onkeydown and onkeyup are void.
	/// </summary>
	public bool onkeypress()
	{
		bool retVal;
		if (m_onkeypressDelegate == null) retVal = false;
		else retVal = m_onkeypressDelegate();
		return retVal;
	}

	public void onkeydown()
	{
		if (m_onkeydownDelegate != null) m_onkeydownDelegate();
	}

	public void onkeyup()
	{
		if (m_onkeyupDelegate != null) m_onkeyupDelegate();
	}

	/// <summary>
	/// The mouse movement and button events from here through onmouseup are all void and share the
	/// skip-if-null rule.
	/// </summary>
	public void onmouseout()
	{
		if (m_onmouseoutDelegate != null) m_onmouseoutDelegate();
	}

	public void onmouseover()
	{
		if (m_onmouseoverDelegate != null) m_onmouseoverDelegate();
	}

	public void onmousemove()
	{
		if (m_onmousemoveDelegate != null) m_onmousemoveDelegate();
	}

	public void onmousedown()
	{
		if (m_onmousedownDelegate != null) m_onmousedownDelegate();
	}

	public void onmouseup()
	{
		if (m_onmouseupDelegate != null) m_onmouseupDelegate();
	}

	/// <summary>
	/// Returns false when unhandled, otherwise the handler's own bool.
	/// </summary>
	public bool onselectstart()
	{
		bool retVal;
		if (m_onselectstartDelegate == null) retVal = false;
		else retVal = m_onselectstartDelegate();
		return retVal;
	}

	public void onfilterchange()
	{
		if (m_onfilterchangeDelegate != null) m_onfilterchangeDelegate();
	}

	/// <summary>
	/// In the drag group, ondragstart, ondrag, ondragenter and ondragover return values, while
	/// ondragend and ondragleave do not.
	/// </summary>
	public bool ondragstart()
	{
		bool retVal;
		if (m_ondragstartDelegate == null) retVal = false;
		else retVal = m_ondragstartDelegate();
		return retVal;
	}

	/// <summary>
	/// Among the update events, onbeforeupdate and onerrorupdate return values and onafterupdate is
	/// void.
	/// </summary>
	public bool onbeforeupdate()
	{
		bool retVal;
		if (m_onbeforeupdateDelegate == null) retVal = false;
		else retVal = m_onbeforeupdateDelegate();
		return retVal;
	}

	public void onafterupdate()
	{
		if (m_onafterupdateDelegate != null) m_onafterupdateDelegate();
	}

	public bool onerrorupdate()
	{
		bool retVal;
		if (m_onerrorupdateDelegate == null) retVal = false;
		else retVal = m_onerrorupdateDelegate();
		return retVal;
	}

	/// <summary>
	/// onrowexit returns the handler's result; the paired onrowenter does not.
	/// </summary>
	public bool onrowexit()
	{
		bool retVal;
		if (m_onrowexitDelegate == null) retVal = false;
		else retVal = m_onrowexitDelegate();
		return retVal;
	}

	public void onrowenter()
	{
		if (m_onrowenterDelegate != null) m_onrowenterDelegate();
	}

	/// <summary>
	/// The three data events that follow are void and are forwarded only when their own field is
	/// set.
	/// </summary>
	public void ondatasetchanged()
	{
		if (m_ondatasetchangedDelegate != null) m_ondatasetchangedDelegate();
	}

	public void ondataavailable()
	{
		if (m_ondataavailableDelegate != null) m_ondataavailableDelegate();
	}

	public void ondatasetcomplete()
	{
		if (m_ondatasetcompleteDelegate != null) m_ondatasetcompleteDelegate();
	}

	public void onlosecapture()
	{
		if (m_onlosecaptureDelegate != null) m_onlosecaptureDelegate();
	}

	/// <summary>
	/// Forwarded only when m_onpropertychangeDelegate is set; otherwise the notification is
	/// discarded.
	/// </summary>
	public void onpropertychange()
	{
		if (m_onpropertychangeDelegate != null) m_onpropertychangeDelegate();
	}

	public void onscroll()
	{
		if (m_onscrollDelegate != null) m_onscrollDelegate();
	}

	public void onfocus()
	{
		if (m_onfocusDelegate != null) m_onfocusDelegate();
	}

	public void onblur()
	{
		if (m_onblurDelegate != null) m_onblurDelegate();
	}

	public void onresize()
	{
		if (m_onresizeDelegate != null) m_onresizeDelegate();
	}

	/// <summary>
	/// ondrag returns false when no handler is attached, like the other bool drag events.
	/// </summary>
	public bool ondrag()
	{
		bool retVal;
		if (m_ondragDelegate == null) retVal = false;
		else retVal = m_ondragDelegate();
		return retVal;
	}

	public void ondragend()
	{
		if (m_ondragendDelegate != null) m_ondragendDelegate();
	}

	public bool ondragenter()
	{
		bool retVal;
		if (m_ondragenterDelegate == null) retVal = false;
		else retVal = m_ondragenterDelegate();
		return retVal;
	}

	public bool ondragover()
	{
		bool retVal;
		if (m_ondragoverDelegate == null) retVal = false;
		else retVal = m_ondragoverDelegate();
		return retVal;
	}

	/// <summary>
	/// Because the constructor is internal, only code in this assembly can create a sink helper.
	/// Each field is assigned explicitly, to the same values a new object already holds by default.
	/// </summary>
	internal HTMLFormElementEvents_SinkHelper()
	{
		// m_dwCookie starts at zero; none of the event methods above read it.
		m_dwCookie = 0;
		// Every delegate field is cleared, one per event method above, so each bool event starts
		// out returning false and each void event does nothing.
		m_onresetDelegate = null;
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
		m_onsubmitDelegate = null;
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
		// After this last assignment the helper reacts to no event until a delegate is stored in
		// the matching field.
		m_ondragoverDelegate = null;
	}
}
}
