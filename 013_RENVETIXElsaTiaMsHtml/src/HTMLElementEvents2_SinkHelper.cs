/*
 * Receives element events through the HTMLElementEvents2 interface and relays each one to a
 * matching per-event delegate field. Every handler method reads its own m_...Delegate field. When
 * that field is null the event is dropped; otherwise the event object is passed to the delegate as
 * received. Handlers that return bool give back the delegate's answer, or false when no delegate
 * is set. The internal constructor sets m_dwCookie to 0 and every delegate field to null, so a new
 * instance ignores all events until its delegate fields are assigned.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class HTMLElementEvents2_SinkHelper : HTMLElementEvents2
    {
        /// <summary>
        /// Void handlers like this one only forward the event. The null check means an event with
        /// no delegate does nothing and throws nothing. Any exception the delegate itself throws
        /// passes out of this method to the caller.
        /// </summary>
        public void ondragleave(IHTMLEventObj a)
        {
            if (this.m_ondragleaveDelegate != null)
            {
                this.m_ondragleaveDelegate(a);
            }
        }
        /// <summary>
        /// The bool handlers all follow this pattern. The &amp;&amp; short-circuits, so the
        /// delegate is invoked only when the field is non-null. With no delegate the result is
        /// false. With a delegate returning true the result is true, and with one returning false
        /// it is false, so the result is exactly the delegate's answer.
        /// </summary>
        public bool ondrop(IHTMLEventObj a) => 
            (this.m_ondropDelegate != null) && this.m_ondropDelegate(a);

        /// <summary>
        /// The before-cut, before-copy and before-paste handlers pair by name with oncut, oncopy
        /// and onpaste but share no state. Each consults only its own field, so assigning one of a
        /// pair leaves the other returning false.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj a) => 
            (this.m_onbeforecutDelegate != null) && this.m_onbeforecutDelegate(a);

        public bool oncut(IHTMLEventObj a) => 
            (this.m_oncutDelegate != null) && this.m_oncutDelegate(a);

        public bool onbeforecopy(IHTMLEventObj a) => 
            (this.m_onbeforecopyDelegate != null) && this.m_onbeforecopyDelegate(a);

        public bool oncopy(IHTMLEventObj a) => 
            (this.m_oncopyDelegate != null) && this.m_oncopyDelegate(a);

        public bool onbeforepaste(IHTMLEventObj a) => 
            (this.m_onbeforepasteDelegate != null) && this.m_onbeforepasteDelegate(a);

        public bool onpaste(IHTMLEventObj a) => 
            (this.m_onpasteDelegate != null) && this.m_onpasteDelegate(a);

        /// <summary>
        /// As in every bool handler here, the bool return type is fixed by the interface signature
        /// this class implements. False is the fixed answer whenever m_oncontextmenuDelegate is
        /// null.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj a) => 
            (this.m_oncontextmenuDelegate != null) && this.m_oncontextmenuDelegate(a);

        /// <summary>
        /// The event object a is handed to the delegate unchanged. This method neither inspects it
        /// nor keeps a reference after the call.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj a)
        {
            if (this.m_onrowsdeleteDelegate != null)
            {
                this.m_onrowsdeleteDelegate(a);
            }
        }

        public void onrowsinserted(IHTMLEventObj a)
        {
            if (this.m_onrowsinsertedDelegate != null)
            {
                this.m_onrowsinsertedDelegate(a);
            }
        }

        public void oncellchange(IHTMLEventObj a)
        {
            if (this.m_oncellchangeDelegate != null)
            {
                this.m_oncellchangeDelegate(a);
            }
        }

        /// <summary>
        /// Each call re-reads the field, so a delegate assigned after an earlier call is used from
        /// the next call on. Setting the field back to null stops forwarding the same way.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj a)
        {
            if (this.m_onreadystatechangeDelegate != null)
            {
                this.m_onreadystatechangeDelegate(a);
            }
        }

        public void onlayoutcomplete(IHTMLEventObj a)
        {
            if (this.m_onlayoutcompleteDelegate != null)
            {
                this.m_onlayoutcompleteDelegate(a);
            }
        }

        public void onpage(IHTMLEventObj a)
        {
            if (this.m_onpageDelegate != null)
            {
                this.m_onpageDelegate(a);
            }
        }

        public void onmouseenter(IHTMLEventObj a)
        {
            if (this.m_onmouseenterDelegate != null)
            {
                this.m_onmouseenterDelegate(a);
            }
        }

        public void onmouseleave(IHTMLEventObj a)
        {
            if (this.m_onmouseleaveDelegate != null)
            {
                this.m_onmouseleaveDelegate(a);
            }
        }

        /// <summary>
        /// onactivate and ondeactivate are void, while onbeforedeactivate and onbeforeactivate
        /// below return bool. Only the bool pair can pass a delegate's answer back to the caller.
        /// </summary>
        public void onactivate(IHTMLEventObj a)
        {
            if (this.m_onactivateDelegate != null)
            {
                this.m_onactivateDelegate(a);
            }
        }

        public void ondeactivate(IHTMLEventObj a)
        {
            if (this.m_ondeactivateDelegate != null)
            {
                this.m_ondeactivateDelegate(a);
            }
        }

        /// <summary>
        /// Returns false when m_onbeforedeactivateDelegate is null, otherwise whatever that
        /// delegate returns.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj a) => 
            (this.m_onbeforedeactivateDelegate != null) && this.m_onbeforedeactivateDelegate(a);

        public bool onbeforeactivate(IHTMLEventObj a) => 
            (this.m_onbeforeactivateDelegate != null) && this.m_onbeforeactivateDelegate(a);

        public void onfocusin(IHTMLEventObj a)
        {
            if (this.m_onfocusinDelegate != null)
            {
                this.m_onfocusinDelegate(a);
            }
        }

        public void onfocusout(IHTMLEventObj a)
        {
            if (this.m_onfocusoutDelegate != null)
            {
                this.m_onfocusoutDelegate(a);
            }
        }

        public void onmove(IHTMLEventObj a)
        {
            if (this.m_onmoveDelegate != null)
            {
                this.m_onmoveDelegate(a);
            }
        }

        /// <summary>
        /// oncontrolselect, onmovestart and onresizestart are bool handlers. Their matching
        /// onmoveend and onresizeend are void and report nothing back.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj a) => 
            (this.m_oncontrolselectDelegate != null) && this.m_oncontrolselectDelegate(a);

        public bool onmovestart(IHTMLEventObj a) => 
            (this.m_onmovestartDelegate != null) && this.m_onmovestartDelegate(a);

        public void onmoveend(IHTMLEventObj a)
        {
            if (this.m_onmoveendDelegate != null)
            {
                this.m_onmoveendDelegate(a);
            }
        }

        public bool onresizestart(IHTMLEventObj a) => 
            (this.m_onresizestartDelegate != null) && this.m_onresizestartDelegate(a);

        public void onresizeend(IHTMLEventObj a)
        {
            if (this.m_onresizeendDelegate != null)
            {
                this.m_onresizeendDelegate(a);
            }
        }

        /// <summary>
        /// With no delegate the wheel event yields false. With one, its own result decides the
        /// return value.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj a) => 
            (this.m_onmousewheelDelegate != null) && this.m_onmousewheelDelegate(a);

        public bool onhelp(IHTMLEventObj a) => 
            (this.m_onhelpDelegate != null) && this.m_onhelpDelegate(a);

        /// <summary>
        /// Example: with m_onclickDelegate null, a click yields false. After a delegate that
        /// returns true is assigned, the next click yields true. ondblclick and onkeypress below
        /// behave the same with their own fields.
        /// </summary>
        public bool onclick(IHTMLEventObj a) => 
            (this.m_onclickDelegate != null) && this.m_onclickDelegate(a);

        public bool ondblclick(IHTMLEventObj a) => 
            (this.m_ondblclickDelegate != null) && this.m_ondblclickDelegate(a);

        public bool onkeypress(IHTMLEventObj a) => 
            (this.m_onkeypressDelegate != null) && this.m_onkeypressDelegate(a);

        /// <summary>
        /// Unlike onkeypress just above, onkeydown and onkeyup are void, so a delegate attached to
        /// them cannot send an answer back through this class.
        /// </summary>
        public void onkeydown(IHTMLEventObj a)
        {
            if (this.m_onkeydownDelegate != null)
            {
                this.m_onkeydownDelegate(a);
            }
        }

        public void onkeyup(IHTMLEventObj a)
        {
            if (this.m_onkeyupDelegate != null)
            {
                this.m_onkeyupDelegate(a);
            }
        }

        public void onmouseout(IHTMLEventObj a)
        {
            if (this.m_onmouseoutDelegate != null)
            {
                this.m_onmouseoutDelegate(a);
            }
        }

        public void onmouseover(IHTMLEventObj a)
        {
            if (this.m_onmouseoverDelegate != null)
            {
                this.m_onmouseoverDelegate(a);
            }
        }

        public void onmousemove(IHTMLEventObj a)
        {
            if (this.m_onmousemoveDelegate != null)
            {
                this.m_onmousemoveDelegate(a);
            }
        }

        /// <summary>
        /// Mouse button, move and hover handlers are all void and differ only in the field they
        /// read.
        /// </summary>
        public void onmousedown(IHTMLEventObj a)
        {
            if (this.m_onmousedownDelegate != null)
            {
                this.m_onmousedownDelegate(a);
            }
        }

        public void onmouseup(IHTMLEventObj a)
        {
            if (this.m_onmouseupDelegate != null)
            {
                this.m_onmouseupDelegate(a);
            }
        }

        /// <summary>
        /// A bool handler: false unless m_onselectstartDelegate is set, otherwise that delegate's
        /// result.
        /// </summary>
        public bool onselectstart(IHTMLEventObj a) => 
            (this.m_onselectstartDelegate != null) && this.m_onselectstartDelegate(a);

        public void onfilterchange(IHTMLEventObj a)
        {
            if (this.m_onfilterchangeDelegate != null)
            {
                this.m_onfilterchangeDelegate(a);
            }
        }

        public bool ondragstart(IHTMLEventObj a) => 
            (this.m_ondragstartDelegate != null) && this.m_ondragstartDelegate(a);

        /// <summary>
        /// onbeforeupdate, onerrorupdate and onrowexit are bool handlers among otherwise void data
        /// events. Each returns false unless its own delegate is set.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj a) => 
            (this.m_onbeforeupdateDelegate != null) && this.m_onbeforeupdateDelegate(a);

        public void onafterupdate(IHTMLEventObj a)
        {
            if (this.m_onafterupdateDelegate != null)
            {
                this.m_onafterupdateDelegate(a);
            }
        }

        public bool onerrorupdate(IHTMLEventObj a) => 
            (this.m_onerrorupdateDelegate != null) && this.m_onerrorupdateDelegate(a);

        public bool onrowexit(IHTMLEventObj a) => 
            (this.m_onrowexitDelegate != null) && this.m_onrowexitDelegate(a);

        public void onrowenter(IHTMLEventObj a)
        {
            if (this.m_onrowenterDelegate != null)
            {
                this.m_onrowenterDelegate(a);
            }
        }

        public void ondatasetchanged(IHTMLEventObj a)
        {
            if (this.m_ondatasetchangedDelegate != null)
            {
                this.m_ondatasetchangedDelegate(a);
            }
        }

        /// <summary>
        /// Forwards only when m_ondataavailableDelegate is non-null, like the other data handlers
        /// around it.
        /// </summary>
        public void ondataavailable(IHTMLEventObj a)
        {
            if (this.m_ondataavailableDelegate != null)
            {
                this.m_ondataavailableDelegate(a);
            }
        }

        public void ondatasetcomplete(IHTMLEventObj a)
        {
            if (this.m_ondatasetcompleteDelegate != null)
            {
                this.m_ondatasetcompleteDelegate(a);
            }
        }

        public void onlosecapture(IHTMLEventObj a)
        {
            if (this.m_onlosecaptureDelegate != null)
            {
                this.m_onlosecaptureDelegate(a);
            }
        }

        /// <summary>
        /// Forwards the event object for property changes. Whatever the delegate does with it stays
        /// outside this class.
        /// </summary>
        public void onpropertychange(IHTMLEventObj a)
        {
            if (this.m_onpropertychangeDelegate != null)
            {
                this.m_onpropertychangeDelegate(a);
            }
        }

        public void onscroll(IHTMLEventObj a)
        {
            if (this.m_onscrollDelegate != null)
            {
                this.m_onscrollDelegate(a);
            }
        }

        public void onfocus(IHTMLEventObj a)
        {
            if (this.m_onfocusDelegate != null)
            {
                this.m_onfocusDelegate(a);
            }
        }

        public void onblur(IHTMLEventObj a)
        {
            if (this.m_onblurDelegate != null)
            {
                this.m_onblurDelegate(a);
            }
        }

        public void onresize(IHTMLEventObj a)
        {
            if (this.m_onresizeDelegate != null)
            {
                this.m_onresizeDelegate(a);
            }
        }

        /// <summary>
        /// ondrag, ondragenter and ondragover return the delegate's answer. ondragend, like
        /// ondragleave at the top, is void.
        /// </summary>
        public bool ondrag(IHTMLEventObj a) => 
            (this.m_ondragDelegate != null) && this.m_ondragDelegate(a);

        public void ondragend(IHTMLEventObj a)
        {
            if (this.m_ondragendDelegate != null)
            {
                this.m_ondragendDelegate(a);
            }
        }

        public bool ondragenter(IHTMLEventObj a) => 
            (this.m_ondragenterDelegate != null) && this.m_ondragenterDelegate(a);

        public bool ondragover(IHTMLEventObj a) => 
            (this.m_ondragoverDelegate != null) && this.m_ondragoverDelegate(a);

        /// <summary>
        /// Internal, so instances can be created only inside this assembly. Field initializers run
        /// before this body, so these assignments leave every delegate null and m_dwCookie at 0
        /// when construction ends, whatever earlier values the fields held.
        /// </summary>
        internal HTMLElementEvents2_SinkHelper()
        {
            // m_dwCookie is neither read nor written by any handler method in this class body. Its
            // only assignment here is this zero.
            this.m_dwCookie = 0;
            // Each delegate starts null. Until a field is assigned, its void handler does nothing
            // and its bool handler returns false.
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
            // Clearing m_onclickDelegate here is what makes onclick return false for a new
            // instance.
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
            // ondragover is the last field cleared. After this line the instance can receive
            // events but forwards none of them.
            this.m_ondragoverDelegate = null;
        }
    }
}
