#pragma warning disable 108

namespace RENVETIX.ElsaTia.MsHtml
{
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLAnchorEvents2_SinkHelper : global::RENVETIX.ElsaTia.MsHtml.HTMLAnchorEvents2
	{
		/// <summary>
		/// Pattern shared by every event without a return value: the delegate runs only when set,
		/// so an event with no subscriber is dropped silently. An exception thrown by the delegate
		/// propagates to whoever invoked this interface method.
		/// </summary>
		public void ondragleave (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if ((this.m_ondragleaveDelegate != null)) {
				this.m_ondragleaveDelegate (a);
			}
		}
		
		/// <summary>
		/// Pattern shared by every bool event. The &amp;&amp; short-circuits, so a null delegate is
		/// never invoked and the result is false. Example: no handler gives false, a handler
		/// returning true gives true, and a handler returning false gives false.
		/// </summary>
		public bool ondrop (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_ondropDelegate != null) && this.m_ondropDelegate (a);
		}
		
		public bool onbeforecut (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onbeforecutDelegate != null) && this.m_onbeforecutDelegate (a);
		}
		
		public bool oncut (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_oncutDelegate != null) && this.m_oncutDelegate (a);
		}
		
		public bool onbeforecopy (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onbeforecopyDelegate != null) && this.m_onbeforecopyDelegate (a);
		}
		
		public bool oncopy (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_oncopyDelegate != null) && this.m_oncopyDelegate (a);
		}
		
		public bool onbeforepaste (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onbeforepasteDelegate != null) && this.m_onbeforepasteDelegate (a);
		}
		
		public bool onpaste (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onpasteDelegate != null) && this.m_onpasteDelegate (a);
		}
		
		/// <summary>
		/// When no handler is set, false goes back to the caller, so it cannot tell "nobody
		/// subscribed" apart from a handler that returned false.
		/// </summary>
		public bool oncontextmenu (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_oncontextmenuDelegate != null) && this.m_oncontextmenuDelegate (a);
		}
		
		/// <summary>
		/// Row and cell notifications below return nothing, so the caller gets no answer back from
		/// any handler.
		/// </summary>
		public void onrowsdelete (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onrowsdeleteDelegate != null) {
				this.m_onrowsdeleteDelegate (a);
			}
		}
		
		public void onrowsinserted (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onrowsinsertedDelegate != null) {
				this.m_onrowsinsertedDelegate (a);
			}
		}
		
		public void oncellchange (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_oncellchangeDelegate != null) {
				this.m_oncellchangeDelegate (a);
			}
		}
		
		/// <summary>
		/// The event object is passed through exactly as received. A null argument reaches the
		/// delegate as null without being checked here.
		/// </summary>
		public void onreadystatechange (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onreadystatechangeDelegate != null) {
				this.m_onreadystatechangeDelegate (a);
			}
		}
		
		public void onlayoutcomplete (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onlayoutcompleteDelegate != null) {
				this.m_onlayoutcompleteDelegate (a);
			}
		}
		
		public void onpage (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onpageDelegate != null) {
				this.m_onpageDelegate (a);
			}
		}
		
		public void onmouseenter (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onmouseenterDelegate != null) {
				this.m_onmouseenterDelegate (a);
			}
		}
		
		public void onmouseleave (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onmouseleaveDelegate != null) {
				this.m_onmouseleaveDelegate (a);
			}
		}
		
		public void onactivate (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onactivateDelegate != null) {
				this.m_onactivateDelegate (a);
			}
		}
		
		/// <summary>
		/// In this pair only the "before" form, onbeforedeactivate below, can hand a value back.
		/// ondeactivate is fire-and-forget.
		/// </summary>
		public void ondeactivate (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_ondeactivateDelegate != null) {
				this.m_ondeactivateDelegate (a);
			}
		}
		
		/// <summary>
		/// Returns the delegate's answer, or false when nothing is subscribed.
		/// </summary>
		public bool onbeforedeactivate (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onbeforedeactivateDelegate != null) && this.m_onbeforedeactivateDelegate (a);
		}
		
		public bool onbeforeactivate (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onbeforeactivateDelegate != null) && this.m_onbeforeactivateDelegate (a);
		}
		
		public void onfocusin (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onfocusinDelegate != null) {
				this.m_onfocusinDelegate (a);
			}
		}
		
		public void onfocusout (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onfocusoutDelegate != null) {
				this.m_onfocusoutDelegate (a);
			}
		}
		
		public void onmove (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onmoveDelegate != null) {
				this.m_onmoveDelegate (a);
			}
		}
		
		public bool oncontrolselect (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_oncontrolselectDelegate != null) && this.m_oncontrolselectDelegate (a);
		}
		
		/// <summary>
		/// The start of a move reports a bool, while onmoveend reports nothing, so only the start
		/// can carry a handler's answer.
		/// </summary>
		public bool onmovestart (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onmovestartDelegate != null) && this.m_onmovestartDelegate (a);
		}
		
		public void onmoveend (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onmoveendDelegate != null) {
				this.m_onmoveendDelegate (a);
			}
		}
		
		/// <summary>
		/// Same split as for moves: onresizestart returns a value and onresizeend does not.
		/// </summary>
		public bool onresizestart (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onresizestartDelegate != null) && this.m_onresizestartDelegate (a);
		}
		
		public void onresizeend (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onresizeendDelegate != null) {
				this.m_onresizeendDelegate (a);
			}
		}
		
		public bool onmousewheel (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onmousewheelDelegate != null) && this.m_onmousewheelDelegate (a);
		}
		
		public bool onhelp (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onhelpDelegate != null) && this.m_onhelpDelegate (a);
		}
		
		/// <summary>
		/// onclick, ondblclick and onkeypress all use the bool pattern, so each returns false
		/// unless a handler is attached and returns true.
		/// </summary>
		public bool onclick (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onclickDelegate != null) && this.m_onclickDelegate (a);
		}
		
		public bool ondblclick (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_ondblclickDelegate != null) && this.m_ondblclickDelegate (a);
		}
		
		public bool onkeypress (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onkeypressDelegate != null) && this.m_onkeypressDelegate (a);
		}
		
		/// <summary>
		/// Unlike onkeypress above, key down and key up return nothing, so a handler's result has
		/// no path back to the caller.
		/// </summary>
		public void onkeydown (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onkeydownDelegate != null) {
				this.m_onkeydownDelegate (a);
			}
		}
		
		public void onkeyup (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onkeyupDelegate != null) {
				this.m_onkeyupDelegate (a);
			}
		}
		
		public void onmouseout (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onmouseoutDelegate != null) {
				this.m_onmouseoutDelegate (a);
			}
		}
		
		public void onmouseover (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onmouseoverDelegate != null) {
				this.m_onmouseoverDelegate (a);
			}
		}
		
		public void onmousemove (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onmousemoveDelegate != null) {
				this.m_onmousemoveDelegate (a);
			}
		}
		
		public void onmousedown (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onmousedownDelegate != null) {
				this.m_onmousedownDelegate (a);
			}
		}
		
		public void onmouseup (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onmouseupDelegate != null) {
				this.m_onmouseupDelegate (a);
			}
		}
		
		/// <summary>
		/// A missing handler yields false here, as for every bool event in this class.
		/// </summary>
		public bool onselectstart (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onselectstartDelegate != null) && this.m_onselectstartDelegate (a);
		}
		
		public void onfilterchange (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onfilterchangeDelegate != null) {
				this.m_onfilterchangeDelegate (a);
			}
		}
		
		public bool ondragstart (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_ondragstartDelegate != null) && this.m_ondragstartDelegate (a);
		}
		
		/// <summary>
		/// onbeforeupdate, onerrorupdate and onrowexit return bool, while onafterupdate, onrowenter
		/// and the dataset events are void. The return type decides whether a handler can answer
		/// the caller.
		/// </summary>
		public bool onbeforeupdate (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onbeforeupdateDelegate != null) && this.m_onbeforeupdateDelegate (a);
		}
		
		public void onafterupdate (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onafterupdateDelegate != null) {
				this.m_onafterupdateDelegate (a);
			}
		}
		
		public bool onerrorupdate (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onerrorupdateDelegate != null) && this.m_onerrorupdateDelegate (a);
		}
		
		public bool onrowexit (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_onrowexitDelegate != null) && this.m_onrowexitDelegate (a);
		}
		
		public void onrowenter (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onrowenterDelegate != null) {
				this.m_onrowenterDelegate (a);
			}
		}
		
		public void ondatasetchanged (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_ondatasetchangedDelegate != null) {
				this.m_ondatasetchangedDelegate (a);
			}
		}
		
		public void ondataavailable (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_ondataavailableDelegate != null) {
				this.m_ondataavailableDelegate (a);
			}
		}
		
		public void ondatasetcomplete (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_ondatasetcompleteDelegate != null) {
				this.m_ondatasetcompleteDelegate (a);
			}
		}
		
		public void onlosecapture (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onlosecaptureDelegate != null) {
				this.m_onlosecaptureDelegate (a);
			}
		}
		
		public void onpropertychange (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onpropertychangeDelegate != null) {
				this.m_onpropertychangeDelegate (a);
			}
		}
		
		public void onscroll (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onscrollDelegate != null) {
				this.m_onscrollDelegate (a);
			}
		}
		
		public void onfocus (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onfocusDelegate != null) {
				this.m_onfocusDelegate (a);
			}
		}
		
		public void onblur (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onblurDelegate != null) {
				this.m_onblurDelegate (a);
			}
		}
		
		public void onresize (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_onresizeDelegate != null) {
				this.m_onresizeDelegate (a);
			}
		}
		
		/// <summary>
		/// ondrag uses the bool pattern while ondragend below is void. In the drag family only
		/// ondragend and ondragleave return nothing.
		/// </summary>
		public bool ondrag (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_ondragDelegate != null) && this.m_ondragDelegate (a);
		}
		
		public void ondragend (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			if (this.m_ondragendDelegate != null) {
				this.m_ondragendDelegate (a);
			}
		}
		
		public bool ondragenter (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_ondragenterDelegate != null) && this.m_ondragenterDelegate (a);
		}
		
		/// <summary>
		/// Last bool event. A null delegate short-circuits to false before any call is attempted.
		/// </summary>
		public bool ondragover (global::RENVETIX.ElsaTia.MsHtml.IHTMLEventObj a)
		{
			return (this.m_ondragoverDelegate != null) && this.m_ondragoverDelegate (a);
		}
		
		/// <summary>
		/// Internal, so only code in the same assembly can create a helper. Every value assigned
		/// here equals the runtime's default for the field, so a new instance reacts to no event.
		/// </summary>
		internal HTMLAnchorEvents2_SinkHelper()
		{
			// The cookie starts at zero. No method in this class reads or changes it after
			// construction.
			this.m_dwCookie = 0;
			// With every delegate null, each void method returns at once and each bool method
			// returns false until a handler is assigned.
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
			// This is the delegate for the last event method in the class, so after this line no
			// field read by any handler is still unset.
			this.m_ondragoverDelegate = null;
		}
	}
}
