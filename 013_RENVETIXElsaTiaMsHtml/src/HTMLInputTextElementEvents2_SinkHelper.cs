/*
 * Forwards callbacks for an HTML text-input element's events to per-event delegate fields, so
 * managed code can react to events raised through COM. Each handler method reads its own field
 * and, when it is set, invokes it with the event object it received. Handlers declared void drop
 * the event silently when no delegate is attached. Handlers returning bool report false in that
 * case and otherwise hand back whatever the delegate returned. The internal constructor clears
 * every field, so a new instance forwards nothing until delegates are assigned to it.
 */
using System.Runtime.InteropServices;
namespace RENVETIX.ElsaTia.MsHtml
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLInputTextElementEvents2_SinkHelper {
        /// <summary>
        /// This is the void pattern: with m_onloadDelegate null the call returns without effect;
        /// otherwise the event object is passed through unchanged and the delegate's side effects
        /// are the whole result.
        /// </summary>
        public void onload(IHTMLEventObj a) { if(m_onloadDelegate != null) { m_onloadDelegate(a); return; } }
        public void onerror(IHTMLEventObj a) { if(m_onerrorDelegate != null) { m_onerrorDelegate(a); return; } }
        public void onabort(IHTMLEventObj a) { if(m_onabortDelegate != null) { m_onabortDelegate(a); return; } }
        public void ondragleave(IHTMLEventObj a) { if(m_ondragleaveDelegate != null) { m_ondragleaveDelegate(a); return; } }
        /// <summary>
        /// This is the bool pattern: the &amp;&amp; short-circuits, so a null field yields false
        /// without any call. A set field yields the delegate's own answer; for example, a delegate
        /// returning true makes ondrop return true.
        /// </summary>
        public bool ondrop(IHTMLEventObj a) { return m_ondropDelegate != null && m_ondropDelegate(a); }
        /// <summary>
        /// The cut, copy and paste handlers, each with a "before" variant, all follow the bool
        /// pattern, so each returns false whenever its delegate is unset.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj a) { return m_onbeforecutDelegate != null && m_onbeforecutDelegate(a); }
        public bool oncut(IHTMLEventObj a) { return m_oncutDelegate != null && m_oncutDelegate(a); }
        public bool onbeforecopy(IHTMLEventObj a) { return m_onbeforecopyDelegate != null && m_onbeforecopyDelegate(a); }
        public bool oncopy(IHTMLEventObj a) { return m_oncopyDelegate != null && m_oncopyDelegate(a); }
        public bool onbeforepaste(IHTMLEventObj a) { return m_onbeforepasteDelegate != null && m_onbeforepasteDelegate(a); }
        public bool onpaste(IHTMLEventObj a) { return m_onpasteDelegate != null && m_onpasteDelegate(a); }
        public bool oncontextmenu(IHTMLEventObj a) { return m_oncontextmenuDelegate != null && m_oncontextmenuDelegate(a); }
        /// <summary>
        /// Row and cell change notifications use the void pattern, so nothing flows back to the
        /// caller and only the delegate's side effects matter.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj a) { if(m_onrowsdeleteDelegate != null) { m_onrowsdeleteDelegate(a); return; } }
        public void onrowsinserted(IHTMLEventObj a) { if(m_onrowsinsertedDelegate != null) { m_onrowsinsertedDelegate(a); return; } }
        public void oncellchange(IHTMLEventObj a) { if(m_oncellchangeDelegate != null) { m_oncellchangeDelegate(a); return; } }
        public void onreadystatechange(IHTMLEventObj a) { if(m_onreadystatechangeDelegate != null) { m_onreadystatechangeDelegate(a); return; } }
        public void onlayoutcomplete(IHTMLEventObj a) { if(m_onlayoutcompleteDelegate != null) { m_onlayoutcompleteDelegate(a); return; } }
        public void onpage(IHTMLEventObj a) { if(m_onpageDelegate != null) { m_onpageDelegate(a); return; } }
        public void onmouseenter(IHTMLEventObj a) { if(m_onmouseenterDelegate != null) { m_onmouseenterDelegate(a); return; } }
        public void onmouseleave(IHTMLEventObj a) { if(m_onmouseleaveDelegate != null) { m_onmouseleaveDelegate(a); return; } }
        public void onactivate(IHTMLEventObj a) { if(m_onactivateDelegate != null) { m_onactivateDelegate(a); return; } }
        public void ondeactivate(IHTMLEventObj a) { if(m_ondeactivateDelegate != null) { m_ondeactivateDelegate(a); return; } }
        /// <summary>
        /// The paired activation events differ in kind: the two "before" handlers return the
        /// delegate's bool, while onactivate and ondeactivate above return nothing.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj a) { return m_onbeforedeactivateDelegate != null && m_onbeforedeactivateDelegate(a); }
        public bool onbeforeactivate(IHTMLEventObj a) { return m_onbeforeactivateDelegate != null && m_onbeforeactivateDelegate(a); }
        public void onfocusin(IHTMLEventObj a) { if(m_onfocusinDelegate != null) { m_onfocusinDelegate(a); return; } }
        public void onfocusout(IHTMLEventObj a) { if(m_onfocusoutDelegate != null) { m_onfocusoutDelegate(a); return; } }
        public void onmove(IHTMLEventObj a) { if(m_onmoveDelegate != null) { m_onmoveDelegate(a); return; } }
        /// <summary>
        /// oncontrolselect, onmovestart and onresizestart use the bool pattern, whereas the
        /// matching end handlers onmoveend and onresizeend return void.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj a) { return m_oncontrolselectDelegate != null && m_oncontrolselectDelegate(a); }
        public bool onmovestart(IHTMLEventObj a) { return m_onmovestartDelegate != null && m_onmovestartDelegate(a); }
        public void onmoveend(IHTMLEventObj a) { if(m_onmoveendDelegate != null) { m_onmoveendDelegate(a); return; } }
        public bool onresizestart(IHTMLEventObj a) { return m_onresizestartDelegate != null && m_onresizestartDelegate(a); }
        public void onresizeend(IHTMLEventObj a) { if(m_onresizeendDelegate != null) { m_onresizeendDelegate(a); return; } }
        public bool onmousewheel(IHTMLEventObj a) { return m_onmousewheelDelegate != null && m_onmousewheelDelegate(a); }
        /// <summary>
        /// onchange returns bool but onselect below is void, so the delegate type stored for each
        /// event must match its handler's return type.
        /// </summary>
        public bool onchange(IHTMLEventObj a) { return m_onchangeDelegate != null && m_onchangeDelegate(a); }
        public void onselect(IHTMLEventObj a) { if(m_onselectDelegate != null) { m_onselectDelegate(a); return; } }
        public bool onhelp(IHTMLEventObj a) { return m_onhelpDelegate != null && m_onhelpDelegate(a); }
        /// <summary>
        /// For onclick, ondblclick and onkeypress, a null delegate gives false, the same value as a
        /// delegate that explicitly returns false, so the caller cannot tell the two cases apart.
        /// </summary>
        public bool onclick(IHTMLEventObj a) { return m_onclickDelegate != null && m_onclickDelegate(a); }
        public bool ondblclick(IHTMLEventObj a) { return m_ondblclickDelegate != null && m_ondblclickDelegate(a); }
        public bool onkeypress(IHTMLEventObj a) { return m_onkeypressDelegate != null && m_onkeypressDelegate(a); }
        /// <summary>
        /// onkeydown and onkeyup are void, while onkeypress above returns bool.
        /// </summary>
        public void onkeydown(IHTMLEventObj a) { if(m_onkeydownDelegate != null) { m_onkeydownDelegate(a); return; } }
        public void onkeyup(IHTMLEventObj a) { if(m_onkeyupDelegate != null) { m_onkeyupDelegate(a); return; } }
        public void onmouseout(IHTMLEventObj a) { if(m_onmouseoutDelegate != null) { m_onmouseoutDelegate(a); return; } }
        public void onmouseover(IHTMLEventObj a) { if(m_onmouseoverDelegate != null) { m_onmouseoverDelegate(a); return; } }
        public void onmousemove(IHTMLEventObj a) { if(m_onmousemoveDelegate != null) { m_onmousemoveDelegate(a); return; } }
        public void onmousedown(IHTMLEventObj a) { if(m_onmousedownDelegate != null) { m_onmousedownDelegate(a); return; } }
        public void onmouseup(IHTMLEventObj a) { if(m_onmouseupDelegate != null) { m_onmouseupDelegate(a); return; } }
        /// <summary>
        /// onselectstart and ondragstart return the delegate's bool, while the mouse movement and
        /// button handlers just before this one return void.
        /// </summary>
        public bool onselectstart(IHTMLEventObj a) { return m_onselectstartDelegate != null && m_onselectstartDelegate(a); }
        public void onfilterchange(IHTMLEventObj a) { if(m_onfilterchangeDelegate != null) { m_onfilterchangeDelegate(a); return; } }
        public bool ondragstart(IHTMLEventObj a) { return m_ondragstartDelegate != null && m_ondragstartDelegate(a); }
        /// <summary>
        /// onbeforeupdate and onerrorupdate forward a bool result, while onafterupdate between them
        /// is void.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj a) { return m_onbeforeupdateDelegate != null && m_onbeforeupdateDelegate(a); }
        public void onafterupdate(IHTMLEventObj a) { if(m_onafterupdateDelegate != null) { m_onafterupdateDelegate(a); return; } }
        public bool onerrorupdate(IHTMLEventObj a) { return m_onerrorupdateDelegate != null && m_onerrorupdateDelegate(a); }
        /// <summary>
        /// onrowexit returns bool and onrowenter is void, and the data-set handlers that follow are
        /// void as well.
        /// </summary>
        public bool onrowexit(IHTMLEventObj a) { return m_onrowexitDelegate != null && m_onrowexitDelegate(a); }
        public void onrowenter(IHTMLEventObj a) { if(m_onrowenterDelegate != null) { m_onrowenterDelegate(a); return; } }
        public void ondatasetchanged(IHTMLEventObj a) { if(m_ondatasetchangedDelegate != null) { m_ondatasetchangedDelegate(a); return; } }
        public void ondataavailable(IHTMLEventObj a) { if(m_ondataavailableDelegate != null) { m_ondataavailableDelegate(a); return; } }
        public void ondatasetcomplete(IHTMLEventObj a) { if(m_ondatasetcompleteDelegate != null) { m_ondatasetcompleteDelegate(a); return; } }
        public void onlosecapture(IHTMLEventObj a) { if(m_onlosecaptureDelegate != null) { m_onlosecaptureDelegate(a); return; } }
        public void onpropertychange(IHTMLEventObj a) { if(m_onpropertychangeDelegate != null) { m_onpropertychangeDelegate(a); return; } }
        public void onscroll(IHTMLEventObj a) { if(m_onscrollDelegate != null) { m_onscrollDelegate(a); return; } }
        public void onfocus(IHTMLEventObj a) { if(m_onfocusDelegate != null) { m_onfocusDelegate(a); return; } }
        public void onblur(IHTMLEventObj a) { if(m_onblurDelegate != null) { m_onblurDelegate(a); return; } }
        public void onresize(IHTMLEventObj a) { if(m_onresizeDelegate != null) { m_onresizeDelegate(a); return; } }
        /// <summary>
        /// Within the drag family, ondrag, ondragenter and ondragover return the delegate's bool,
        /// while ondragend is void. ondrop and ondragstart above follow the bool pattern too, and
        /// ondragleave follows the void one.
        /// </summary>
        public bool ondrag(IHTMLEventObj a) { return m_ondragDelegate != null && m_ondragDelegate(a); }
        public void ondragend(IHTMLEventObj a) { if(m_ondragendDelegate != null) { m_ondragendDelegate(a); return; } }
        public bool ondragenter(IHTMLEventObj a) { return m_ondragenterDelegate != null && m_ondragenterDelegate(a); }
        public bool ondragover(IHTMLEventObj a) { return m_ondragoverDelegate != null && m_ondragoverDelegate(a); }
        /// <summary>
        /// Because the constructor is internal, only code in the same assembly can create an
        /// instance; the base() call reaches object's constructor.
        /// </summary>
        internal HTMLInputTextElementEvents2_SinkHelper() : base() {
            // m_dwCookie starts at zero, and no handler in this class reads or writes it.
            m_dwCookie = 0;
            // Each delegate field is cleared explicitly, one per handler above, so every handler
            // starts in its unset branch: void ones do nothing and bool ones return false.
            m_onloadDelegate = null;
            m_onerrorDelegate = null;
            m_onabortDelegate = null;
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
            m_onselectDelegate = null;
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
            // After this line every handler sees a null field, so a call such as onclick returns
            // false until m_onclickDelegate is assigned.
            m_ondragoverDelegate = null;
        }
    }
}
