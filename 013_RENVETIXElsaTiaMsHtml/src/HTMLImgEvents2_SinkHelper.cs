/*
 * Implements the HTMLImgEvents2 event interface as a relay. Each callback takes the incoming
 * IHTMLEventObj and hands it unchanged to the delegate field of the same name, or does nothing
 * when that field is null. Callbacks declared void only forward the call. Callbacks declared bool
 * forward it and return the delegate's answer, or false when no delegate is set. The attributes
 * below keep COM from generating a class interface and hide the type in type libraries, so COM
 * clients see it only through the interfaces it implements. The constructor starts every delegate
 * at null, so a delegate must be assigned before its callback has any effect.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLImgEvents2_SinkHelper : HTMLImgEvents2
    {
        /// <summary>
        /// The null check guards the call, so with no delegate assigned the event is dropped
        /// silently. With a multicast delegate, each attached handler runs in turn with the same
        /// pEvtObj. Every void callback below follows this same pattern.
        /// </summary>
        public void onabort(IHTMLEventObj pEvtObj)
        {
            // Invoke onabort event.
            if (m_onabortDelegate != null)
                m_onabortDelegate(pEvtObj);
        }
        /// <summary>
        /// The handler receives the same IHTMLEventObj instance that came in; this method neither
        /// reads nor changes it, so all inspection of the event belongs to the delegate.
        /// </summary>
        public void ondragleave(IHTMLEventObj pEvtObj)
        {
            // Invoke ondragleave event.
            if (m_ondragleaveDelegate != null)
                m_ondragleaveDelegate(pEvtObj);
        }
        /// <summary>
        /// The &amp;&amp; short-circuits, so a null delegate is never invoked and the result is
        /// false; otherwise the result is whatever the delegate returns. With no handler ondrop
        /// yields false, and with a handler returning true it yields true. Every bool callback
        /// below works the same way.
        /// </summary>
        public bool ondrop(IHTMLEventObj pEvtObj)
        {
            // Invoke ondrop event.
            return m_ondropDelegate != null && m_ondropDelegate(pEvtObj);
        }
        /// <summary>
        /// If several handlers are combined into this delegate, all of them run, but only the value
        /// from the last one becomes the return value, since that is how a multicast delegate with
        /// a return type reports its result.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj pEvtObj)
        {
            // Invoke onbeforecut event.
            return m_onbeforecutDelegate != null && m_onbeforecutDelegate(pEvtObj);
        }
        /// <summary>
        /// An exception thrown by the delegate is not caught here, so it leaves this method in
        /// place of a return value.
        /// </summary>
        public bool oncut(IHTMLEventObj pEvtObj)
        {
            // Invoke oncut event.
            return m_oncutDelegate != null && m_oncutDelegate(pEvtObj);
        }
        /// <summary>
        /// A false result looks the same whether no delegate exists or the delegate chose false, so
        /// the caller cannot tell those two cases apart from the return value alone.
        /// </summary>
        public bool onbeforecopy(IHTMLEventObj pEvtObj)
        {
            // Invoke onbeforecopy event.
            return m_onbeforecopyDelegate != null && m_onbeforecopyDelegate(pEvtObj);
        }
        public bool oncopy(IHTMLEventObj pEvtObj)
        {
            // Invoke oncopy event.
            return m_oncopyDelegate != null && m_oncopyDelegate(pEvtObj);
        }
        public bool onbeforepaste(IHTMLEventObj pEvtObj)
        {
            // Invoke onbeforepaste event.
            return m_onbeforepasteDelegate != null && m_onbeforepasteDelegate(pEvtObj);
        }
        public bool onpaste(IHTMLEventObj pEvtObj)
        {
            // Invoke onpaste event.
            return m_onpasteDelegate != null && m_onpasteDelegate(pEvtObj);
        }
        public bool oncontextmenu(IHTMLEventObj pEvtObj)
        {
            // Invoke oncontextmenu event.
            return m_oncontextmenuDelegate != null && m_oncontextmenuDelegate(pEvtObj);
        }
        /// <summary>
        /// Unlike the bool callbacks, no value flows back to the caller here. The guard and the
        /// forwarding of pEvtObj are otherwise identical.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj pEvtObj)
        {
            // Invoke onrowsdelete event.
            if (m_onrowsdeleteDelegate != null)
                m_onrowsdeleteDelegate(pEvtObj);
        }
        public void onrowsinserted(IHTMLEventObj pEvtObj)
        {
            // Invoke onrowsinserted event.
            if (m_onrowsinsertedDelegate != null)
                m_onrowsinsertedDelegate(pEvtObj);
        }
        public void oncellchange(IHTMLEventObj pEvtObj)
        {
            // Invoke oncellchange event.
            if (m_oncellchangeDelegate != null)
                m_oncellchangeDelegate(pEvtObj);
        }
        public void onreadystatechange(IHTMLEventObj pEvtObj)
        {
            // Invoke onreadystatechange event.
            if (m_onreadystatechangeDelegate != null)
                m_onreadystatechangeDelegate(pEvtObj);
        }
        public void onlayoutcomplete(IHTMLEventObj pEvtObj)
        {
            // Invoke onlayoutcomplete event.
            if (m_onlayoutcompleteDelegate != null)
                m_onlayoutcompleteDelegate(pEvtObj);
        }
        /// <summary>
        /// Each callback reads only its own field, so assigning m_onpageDelegate enables this event
        /// alone and leaves every other callback a no-op.
        /// </summary>
        public void onpage(IHTMLEventObj pEvtObj)
        {
            // Invoke onpage event.
            if (m_onpageDelegate != null)
                m_onpageDelegate(pEvtObj);
        }
        public void onmouseenter(IHTMLEventObj pEvtObj)
        {
            // Invoke onmouseenter event.
            if (m_onmouseenterDelegate != null)
                m_onmouseenterDelegate(pEvtObj);
        }
        public void onmouseleave(IHTMLEventObj pEvtObj)
        {
            // Invoke onmouseleave event.
            if (m_onmouseleaveDelegate != null)
                m_onmouseleaveDelegate(pEvtObj);
        }
        public void onactivate(IHTMLEventObj pEvtObj)
        {
            // Invoke onactivate event.
            if (m_onactivateDelegate != null)
                m_onactivateDelegate(pEvtObj);
        }
        /// <summary>
        /// This void callback has a bool counterpart, onbeforedeactivate just below. Only that
        /// "before" callback passes an answer back; this one only forwards.
        /// </summary>
        public void ondeactivate(IHTMLEventObj pEvtObj)
        {
            // Invoke ondeactivate event.
            if (m_ondeactivateDelegate != null)
                m_ondeactivateDelegate(pEvtObj);
        }
        /// <summary>
        /// Returns false when m_onbeforedeactivateDelegate is null, so with nothing attached the
        /// caller always receives false from this method.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj pEvtObj)
        {
            // Invoke onbeforedeactivate event.
            return m_onbeforedeactivateDelegate != null && m_onbeforedeactivateDelegate(pEvtObj);
        }
        public bool onbeforeactivate(IHTMLEventObj pEvtObj)
        {
            // Invoke onbeforeactivate event.
            return m_onbeforeactivateDelegate != null && m_onbeforeactivateDelegate(pEvtObj);
        }
        public void onfocusin(IHTMLEventObj pEvtObj)
        {
            // Invoke onfocusin event.
            if (m_onfocusinDelegate != null)
                m_onfocusinDelegate(pEvtObj);
        }
        public void onfocusout(IHTMLEventObj pEvtObj)
        {
            // Invoke onfocusout event.
            if (m_onfocusoutDelegate != null)
                m_onfocusoutDelegate(pEvtObj);
        }
        /// <summary>
        /// onmove, onmovestart and onmoveend each use a separate field. Of the three, only
        /// onmovestart returns the delegate's bool; the other two are void.
        /// </summary>
        public void onmove(IHTMLEventObj pEvtObj)
        {
            // Invoke onmove event.
            if (m_onmoveDelegate != null)
                m_onmoveDelegate(pEvtObj);
        }
        public bool oncontrolselect(IHTMLEventObj pEvtObj)
        {
            // Invoke oncontrolselect event.
            return m_oncontrolselectDelegate != null && m_oncontrolselectDelegate(pEvtObj);
        }
        public bool onmovestart(IHTMLEventObj pEvtObj)
        {
            // Invoke onmovestart event.
            return m_onmovestartDelegate != null && m_onmovestartDelegate(pEvtObj);
        }
        public void onmoveend(IHTMLEventObj pEvtObj)
        {
            // Invoke onmoveend event.
            if (m_onmoveendDelegate != null)
                m_onmoveendDelegate(pEvtObj);
        }
        /// <summary>
        /// The resize events split the same way: onresizestart returns a bool, while onresizeend
        /// and onresize further down are void and only forward.
        /// </summary>
        public bool onresizestart(IHTMLEventObj pEvtObj)
        {
            // Invoke onresizestart event.
            return m_onresizestartDelegate != null && m_onresizestartDelegate(pEvtObj);
        }
        public void onresizeend(IHTMLEventObj pEvtObj)
        {
            // Invoke onresizeend event.
            if (m_onresizeendDelegate != null)
                m_onresizeendDelegate(pEvtObj);
        }
        public bool onmousewheel(IHTMLEventObj pEvtObj)
        {
            // Invoke onmousewheel event.
            return m_onmousewheelDelegate != null && m_onmousewheelDelegate(pEvtObj);
        }
        /// <summary>
        /// onload and onerror are kept apart. A call to onload reaches only m_onloadDelegate and
        /// never m_onerrorDelegate, and the reverse holds for onerror.
        /// </summary>
        public void onload(IHTMLEventObj pEvtObj)
        {
            // Invoke onload event.
            if (m_onloadDelegate != null)
                m_onloadDelegate(pEvtObj);
        }
        public void onerror(IHTMLEventObj pEvtObj)
        {
            // Invoke onerror event.
            if (m_onerrorDelegate != null)
                m_onerrorDelegate(pEvtObj);
        }
        public bool onhelp(IHTMLEventObj pEvtObj)
        {
            // Invoke onhelp event.
            return m_onhelpDelegate != null && m_onhelpDelegate(pEvtObj);
        }
        /// <summary>
        /// If a handler is attached that returns true for a click, the method returns true. If the
        /// field is null, the method returns false without calling anything.
        /// </summary>
        public bool onclick(IHTMLEventObj pEvtObj)
        {
            // Invoke onclick event.
            return m_onclickDelegate != null && m_onclickDelegate(pEvtObj);
        }
        public bool ondblclick(IHTMLEventObj pEvtObj)
        {
            // Invoke ondblclick event.
            return m_ondblclickDelegate != null && m_ondblclickDelegate(pEvtObj);
        }
        /// <summary>
        /// onkeypress returns the delegate's bool, while onkeydown and onkeyup below are void. A
        /// key handler that needs to hand a result back must therefore be attached to
        /// m_onkeypressDelegate.
        /// </summary>
        public bool onkeypress(IHTMLEventObj pEvtObj)
        {
            // Invoke onkeypress event.
            return m_onkeypressDelegate != null && m_onkeypressDelegate(pEvtObj);
        }
        public void onkeydown(IHTMLEventObj pEvtObj)
        {
            // Invoke onkeydown event.
            if (m_onkeydownDelegate != null)
                m_onkeydownDelegate(pEvtObj);
        }
        public void onkeyup(IHTMLEventObj pEvtObj)
        {
            // Invoke onkeyup event.
            if (m_onkeyupDelegate != null)
                m_onkeyupDelegate(pEvtObj);
        }
        public void onmouseout(IHTMLEventObj pEvtObj)
        {
            // Invoke onmouseout event.
            if (m_onmouseoutDelegate != null)
                m_onmouseoutDelegate(pEvtObj);
        }
        public void onmouseover(IHTMLEventObj pEvtObj)
        {
            // Invoke onmouseover event.
            if (m_onmouseoverDelegate != null)
                m_onmouseoverDelegate(pEvtObj);
        }
        public void onmousemove(IHTMLEventObj pEvtObj)
        {
            // Invoke onmousemove event.
            if (m_onmousemoveDelegate != null)
                m_onmousemoveDelegate(pEvtObj);
        }
        /// <summary>
        /// The mouse button and movement callbacks here are all void. The mouse events that return
        /// a value, onmousewheel and onselectstart, follow the bool pattern instead.
        /// </summary>
        public void onmousedown(IHTMLEventObj pEvtObj)
        {
            // Invoke onmousedown event.
            if (m_onmousedownDelegate != null)
                m_onmousedownDelegate(pEvtObj);
        }
        public void onmouseup(IHTMLEventObj pEvtObj)
        {
            // Invoke onmouseup event.
            if (m_onmouseupDelegate != null)
                m_onmouseupDelegate(pEvtObj);
        }
        public bool onselectstart(IHTMLEventObj pEvtObj)
        {
            // Invoke onselectstart event.
            return m_onselectstartDelegate != null && m_onselectstartDelegate(pEvtObj);
        }
        public void onfilterchange(IHTMLEventObj pEvtObj)
        {
            // Invoke onfilterchange event.
            if (m_onfilterchangeDelegate != null)
                m_onfilterchangeDelegate(pEvtObj);
        }
        public bool ondragstart(IHTMLEventObj pEvtObj)
        {
            // Invoke ondragstart event.
            return m_ondragstartDelegate != null && m_ondragstartDelegate(pEvtObj);
        }
        /// <summary>
        /// This is the bool member of the update trio. onafterupdate is void, and onerrorupdate is
        /// bool like this one.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj pEvtObj)
        {
            // Invoke onbeforeupdate event.
            return m_onbeforeupdateDelegate != null && m_onbeforeupdateDelegate(pEvtObj);
        }
        public void onafterupdate(IHTMLEventObj pEvtObj)
        {
            // Invoke onafterupdate event.
            if (m_onafterupdateDelegate != null)
                m_onafterupdateDelegate(pEvtObj);
        }
        public bool onerrorupdate(IHTMLEventObj pEvtObj)
        {
            // Invoke onerrorupdate event.
            return m_onerrorupdateDelegate != null && m_onerrorupdateDelegate(pEvtObj);
        }
        /// <summary>
        /// onrowexit returns the delegate's bool, while its partner onrowenter just below is void.
        /// </summary>
        public bool onrowexit(IHTMLEventObj pEvtObj)
        {
            // Invoke onrowexit event.
            return m_onrowexitDelegate != null && m_onrowexitDelegate(pEvtObj);
        }
        public void onrowenter(IHTMLEventObj pEvtObj)
        {
            // Invoke onrowenter event.
            if (m_onrowenterDelegate != null)
                m_onrowenterDelegate(pEvtObj);
        }
        public void ondatasetchanged(IHTMLEventObj pEvtObj)
        {
            // Invoke ondatasetchanged event.
            if (m_ondatasetchangedDelegate != null)
                m_ondatasetchangedDelegate(pEvtObj);
        }
        public void ondataavailable(IHTMLEventObj pEvtObj)
        {
            // Invoke ondataavailable event.
            if (m_ondataavailableDelegate != null)
                m_ondataavailableDelegate(pEvtObj);
        }
        public void ondatasetcomplete(IHTMLEventObj pEvtObj)
        {
            // Invoke ondatasetcomplete event.
            if (m_ondatasetcompleteDelegate != null)
                m_ondatasetcompleteDelegate(pEvtObj);
        }
        /// <summary>
        /// Because the field is read twice, first for the check and then for the call, a value
        /// assigned between the two reads is the one that gets invoked.
        /// </summary>
        public void onlosecapture(IHTMLEventObj pEvtObj)
        {
            // Invoke onlosecapture event.
            if (m_onlosecaptureDelegate != null)
                m_onlosecaptureDelegate(pEvtObj);
        }
        public void onpropertychange(IHTMLEventObj pEvtObj)
        {
            // Invoke onpropertychange event.
            if (m_onpropertychangeDelegate != null)
                m_onpropertychangeDelegate(pEvtObj);
        }
        public void onscroll(IHTMLEventObj pEvtObj)
        {
            // Invoke onscroll event.
            if (m_onscrollDelegate != null)
                m_onscrollDelegate(pEvtObj);
        }
        public void onfocus(IHTMLEventObj pEvtObj)
        {
            // Invoke onfocus event.
            if (m_onfocusDelegate != null)
                m_onfocusDelegate(pEvtObj);
        }
        public void onblur(IHTMLEventObj pEvtObj)
        {
            // Invoke onblur event.
            if (m_onblurDelegate != null)
                m_onblurDelegate(pEvtObj);
        }
        public void onresize(IHTMLEventObj pEvtObj)
        {
            // Invoke onresize event.
            if (m_onresizeDelegate != null)
                m_onresizeDelegate(pEvtObj);
        }
        /// <summary>
        /// In the drag family, ondrag, ondragstart, ondragenter, ondragover and ondrop return
        /// bools, while ondragend and ondragleave are void.
        /// </summary>
        public bool ondrag(IHTMLEventObj pEvtObj)
        {
            // Invoke ondrag event.
            return m_ondragDelegate != null && m_ondragDelegate(pEvtObj);
        }
        public void ondragend(IHTMLEventObj pEvtObj)
        {
            // Invoke ondragend event.
            if (m_ondragendDelegate != null)
                m_ondragendDelegate(pEvtObj);
        }
        public bool ondragenter(IHTMLEventObj pEvtObj)
        {
            // Invoke ondragenter event.
            return m_ondragenterDelegate != null && m_ondragenterDelegate(pEvtObj);
        }
        /// <summary>
        /// This is the last interface callback. Like the other bool callbacks, it yields false
        /// until m_ondragoverDelegate is set.
        /// </summary>
        public bool ondragover(IHTMLEventObj pEvtObj)
        {
            // Invoke ondragover event.
            return m_ondragoverDelegate != null && m_ondragoverDelegate(pEvtObj);
        }
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. The
        /// delegates are wired up afterwards by assigning the fields.
        /// </summary>
        internal HTMLImgEvents2_SinkHelper()
        {
            // m_dwCookie starts at zero. This constructor gives it no other value.
            m_dwCookie = 0;
            // The delegate fields would already default to null. The explicit assignments make the
            // starting state visible: every void callback is a no-op and every bool callback
            // returns false until a delegate is attached.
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
            // After this final assignment, no callback has a delegate attached. The fields are the
            // only state the callbacks read, so the sink stays silent until the fields are set.
            m_ondragoverDelegate = null;
        }
    }
}
