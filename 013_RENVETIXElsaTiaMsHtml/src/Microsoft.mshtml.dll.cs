/*
 * Forwards MSHTML map-element events to managed delegates, one public method per event, each
 * paired with a delegate field of the same name with an m_ prefix and a Delegate suffix. Every
 * method reads its own field and does nothing else, so the only state is the set of delegate
 * fields plus the cookie field, and none of the methods depend on each other or on call order. The
 * methods fall into two shapes: void events run the delegate if one is assigned, and bool events
 * return false when unassigned or the delegate's result otherwise. ClassInterfaceType.None stops
 * COM interop from generating a class interface, so COM clients reach the methods only through
 * interfaces the class implements, and FHidden marks the type as hidden in type-library browsers.
 * The internal constructor clears every field, so each event starts in the unhandled state until
 * something assigns a delegate.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLMapEvents_SinkHelper
    {
        /// <summary>
        /// Void-event shape: if no delegate is assigned, the event is silently dropped and the
        /// caller gets nothing back. If the delegate has several targets, all run in order, and an
        /// exception from any of them propagates to the caller.
        /// </summary>
        public void ondragleave()
        {
            if (this.m_ondragleaveDelegate != null)
            {
                this.m_ondragleaveDelegate();
            }
        }

        /// <summary>
        /// Bool-event shape: &amp;&amp; short-circuits, so with no delegate the method returns
        /// false without invoking anything. With a delegate it returns that delegate's value. For a
        /// multicast delegate only the last target's return value survives; with targets returning
        /// true then false, the result is false.
        /// </summary>
        public bool ondrop()
        {
            return ((this.m_ondropDelegate != null) && this.m_ondropDelegate());
        }

        /// <summary>
        /// onbeforecut and oncut share the bool shape, as do the copy and paste pairs below, so an
        /// unhandled clipboard event reports false in both its "before" and main forms.
        /// </summary>
        public bool onbeforecut()
        {
            return ((this.m_onbeforecutDelegate != null) && this.m_onbeforecutDelegate());
        }

        public bool oncut()
        {
            return ((this.m_oncutDelegate != null) && this.m_oncutDelegate());
        }

        public bool onbeforecopy()
        {
            return ((this.m_onbeforecopyDelegate != null) && this.m_onbeforecopyDelegate());
        }

        public bool oncopy()
        {
            return ((this.m_oncopyDelegate != null) && this.m_oncopyDelegate());
        }

        public bool onbeforepaste()
        {
            return ((this.m_onbeforepasteDelegate != null) && this.m_onbeforepasteDelegate());
        }

        public bool onpaste()
        {
            return ((this.m_onpasteDelegate != null) && this.m_onpasteDelegate());
        }

        /// <summary>
        /// oncontextmenu also returns false when no handler is set, the same default as every other
        /// bool event here.
        /// </summary>
        public bool oncontextmenu()
        {
            return ((this.m_oncontextmenuDelegate != null) && this.m_oncontextmenuDelegate());
        }

        /// <summary>
        /// The data-row events onrowsdelete, onrowsinserted and oncellchange, like
        /// onreadystatechange after them, are void and report no result to the caller.
        /// </summary>
        public void onrowsdelete()
        {
            if (this.m_onrowsdeleteDelegate != null)
            {
                this.m_onrowsdeleteDelegate();
            }
        }

        public void onrowsinserted()
        {
            if (this.m_onrowsinsertedDelegate != null)
            {
                this.m_onrowsinsertedDelegate();
            }
        }

        public void oncellchange()
        {
            if (this.m_oncellchangeDelegate != null)
            {
                this.m_oncellchangeDelegate();
            }
        }

        public void onreadystatechange()
        {
            if (this.m_onreadystatechangeDelegate != null)
            {
                this.m_onreadystatechangeDelegate();
            }
        }

        public void onbeforeeditfocus()
        {
            if (this.m_onbeforeeditfocusDelegate != null)
            {
                this.m_onbeforeeditfocusDelegate();
            }
        }

        public void onlayoutcomplete()
        {
            if (this.m_onlayoutcompleteDelegate != null)
            {
                this.m_onlayoutcompleteDelegate();
            }
        }

        public void onpage()
        {
            if (this.m_onpageDelegate != null)
            {
                this.m_onpageDelegate();
            }
        }

        /// <summary>
        /// onbeforedeactivate and onbeforeactivate return bool, while their counterparts onactivate
        /// and ondeactivate further down are void; only the "before" forms pass a value back.
        /// </summary>
        public bool onbeforedeactivate()
        {
            return ((this.m_onbeforedeactivateDelegate != null) && this.m_onbeforedeactivateDelegate());
        }

        public bool onbeforeactivate()
        {
            return ((this.m_onbeforeactivateDelegate != null) && this.m_onbeforeactivateDelegate());
        }

        public void onmove()
        {
            if (this.m_onmoveDelegate != null)
            {
                this.m_onmoveDelegate();
            }
        }

        public bool oncontrolselect()
        {
            return ((this.m_oncontrolselectDelegate != null) && this.m_oncontrolselectDelegate());
        }

        /// <summary>
        /// onmovestart returns the delegate's bool, but the matching onmoveend is void;
        /// onresizestart and onresizeend below follow the same split.
        /// </summary>
        public bool onmovestart()
        {
            return ((this.m_onmovestartDelegate != null) && this.m_onmovestartDelegate());
        }

        public void onmoveend()
        {
            if (this.m_onmoveendDelegate != null)
            {
                this.m_onmoveendDelegate();
            }
        }

        public bool onresizestart()
        {
            return ((this.m_onresizestartDelegate != null) && this.m_onresizestartDelegate());
        }

        public void onresizeend()
        {
            if (this.m_onresizeendDelegate != null)
            {
                this.m_onresizeendDelegate();
            }
        }

        /// <summary>
        /// onmouseenter and onmouseleave are void, unlike onmousewheel just after them, which
        /// returns the handler's bool or false.
        /// </summary>
        public void onmouseenter()
        {
            if (this.m_onmouseenterDelegate != null)
            {
                this.m_onmouseenterDelegate();
            }
        }

        public void onmouseleave()
        {
            if (this.m_onmouseleaveDelegate != null)
            {
                this.m_onmouseleaveDelegate();
            }
        }

        public bool onmousewheel()
        {
            return ((this.m_onmousewheelDelegate != null) && this.m_onmousewheelDelegate());
        }

        public void onactivate()
        {
            if (this.m_onactivateDelegate != null)
            {
                this.m_onactivateDelegate();
            }
        }

        public void ondeactivate()
        {
            if (this.m_ondeactivateDelegate != null)
            {
                this.m_ondeactivateDelegate();
            }
        }

        public void onfocusin()
        {
            if (this.m_onfocusinDelegate != null)
            {
                this.m_onfocusinDelegate();
            }
        }

        public void onfocusout()
        {
            if (this.m_onfocusoutDelegate != null)
            {
                this.m_onfocusoutDelegate();
            }
        }

        /// <summary>
        /// onhelp is a bool event; with no delegate the result is false, the same as when a handler
        /// explicitly returns false.
        /// </summary>
        public bool onhelp()
        {
            return ((this.m_onhelpDelegate != null) && this.m_onhelpDelegate());
        }

        /// <summary>
        /// onclick and ondblclick return bool, whereas the lower-level onmousedown, onmouseup,
        /// onmousemove, onmouseover and onmouseout are all void.
        /// </summary>
        public bool onclick()
        {
            return ((this.m_onclickDelegate != null) && this.m_onclickDelegate());
        }

        public bool ondblclick()
        {
            return ((this.m_ondblclickDelegate != null) && this.m_ondblclickDelegate());
        }

        /// <summary>
        /// Only onkeypress among the key events returns a value; onkeydown and onkeyup are void.
        /// </summary>
        public bool onkeypress()
        {
            return ((this.m_onkeypressDelegate != null) && this.m_onkeypressDelegate());
        }

        public void onkeydown()
        {
            if (this.m_onkeydownDelegate != null)
            {
                this.m_onkeydownDelegate();
            }
        }

        public void onkeyup()
        {
            if (this.m_onkeyupDelegate != null)
            {
                this.m_onkeyupDelegate();
            }
        }

        public void onmouseout()
        {
            if (this.m_onmouseoutDelegate != null)
            {
                this.m_onmouseoutDelegate();
            }
        }

        public void onmouseover()
        {
            if (this.m_onmouseoverDelegate != null)
            {
                this.m_onmouseoverDelegate();
            }
        }

        public void onmousemove()
        {
            if (this.m_onmousemoveDelegate != null)
            {
                this.m_onmousemoveDelegate();
            }
        }

        public void onmousedown()
        {
            if (this.m_onmousedownDelegate != null)
            {
                this.m_onmousedownDelegate();
            }
        }

        public void onmouseup()
        {
            if (this.m_onmouseupDelegate != null)
            {
                this.m_onmouseupDelegate();
            }
        }

        /// <summary>
        /// onselectstart returns the handler's bool, or false when none is assigned.
        /// </summary>
        public bool onselectstart()
        {
            return ((this.m_onselectstartDelegate != null) && this.m_onselectstartDelegate());
        }

        public void onfilterchange()
        {
            if (this.m_onfilterchangeDelegate != null)
            {
                this.m_onfilterchangeDelegate();
            }
        }

        /// <summary>
        /// ondragstart returns bool; of the later drag events ondrag, ondragenter and ondragover
        /// also return bool, while ondragend and ondragleave are void.
        /// </summary>
        public bool ondragstart()
        {
            return ((this.m_ondragstartDelegate != null) && this.m_ondragstartDelegate());
        }

        /// <summary>
        /// The update events alternate: onbeforeupdate and onerrorupdate return bool, onafterupdate
        /// is void.
        /// </summary>
        public bool onbeforeupdate()
        {
            return ((this.m_onbeforeupdateDelegate != null) && this.m_onbeforeupdateDelegate());
        }

        public void onafterupdate()
        {
            if (this.m_onafterupdateDelegate != null)
            {
                this.m_onafterupdateDelegate();
            }
        }

        public bool onerrorupdate()
        {
            return ((this.m_onerrorupdateDelegate != null) && this.m_onerrorupdateDelegate());
        }

        /// <summary>
        /// onrowexit returns bool, while onrowenter and the data-set events that follow are void.
        /// </summary>
        public bool onrowexit()
        {
            return ((this.m_onrowexitDelegate != null) && this.m_onrowexitDelegate());
        }

        public void onrowenter()
        {
            if (this.m_onrowenterDelegate != null)
            {
                this.m_onrowenterDelegate();
            }
        }

        public void ondatasetchanged()
        {
            if (this.m_ondatasetchangedDelegate != null)
            {
                this.m_ondatasetchangedDelegate();
            }
        }

        public void ondataavailable()
        {
            if (this.m_ondataavailableDelegate != null)
            {
                this.m_ondataavailableDelegate();
            }
        }

        public void ondatasetcomplete()
        {
            if (this.m_ondatasetcompleteDelegate != null)
            {
                this.m_ondatasetcompleteDelegate();
            }
        }

        public void onlosecapture()
        {
            if (this.m_onlosecaptureDelegate != null)
            {
                this.m_onlosecaptureDelegate();
            }
        }

        /// <summary>
        /// onpropertychange carries no arguments here, so a handler learns only that some property
        /// changed, not which one.
        /// </summary>
        public void onpropertychange()
        {
            if (this.m_onpropertychangeDelegate != null)
            {
                this.m_onpropertychangeDelegate();
            }
        }

        public void onscroll()
        {
            if (this.m_onscrollDelegate != null)
            {
                this.m_onscrollDelegate();
            }
        }

        public void onfocus()
        {
            if (this.m_onfocusDelegate != null)
            {
                this.m_onfocusDelegate();
            }
        }

        public void onblur()
        {
            if (this.m_onblurDelegate != null)
            {
                this.m_onblurDelegate();
            }
        }

        public void onresize()
        {
            if (this.m_onresizeDelegate != null)
            {
                this.m_onresizeDelegate();
            }
        }

        /// <summary>
        /// ondrag returns bool, false when no handler is assigned.
        /// </summary>
        public bool ondrag()
        {
            return ((this.m_ondragDelegate != null) && this.m_ondragDelegate());
        }

        public void ondragend()
        {
            if (this.m_ondragendDelegate != null)
            {
                this.m_ondragendDelegate();
            }
        }

        public bool ondragenter()
        {
            return ((this.m_ondragenterDelegate != null) && this.m_ondragenterDelegate());
        }

        public bool ondragover()
        {
            return ((this.m_ondragoverDelegate != null) && this.m_ondragoverDelegate());
        }

        /// <summary>
        /// Internal, so only code in this assembly can create the helper. Assigning in the
        /// constructor body runs after any field initializers, so each new instance starts with
        /// every delegate cleared regardless of how the fields are declared.
        /// </summary>
        internal HTMLMapEvents_SinkHelper()
        {
            // The cookie field starts at 0; nothing in these methods reads or changes it
            // afterwards.
            this.m_dwCookie = 0;
            // From here on every delegate field is set to null, putting each void event in its
            // no-op path and each bool event in its return-false path until a delegate is
            // assigned.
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
            this.m_onbeforeeditfocusDelegate = null;
            this.m_onlayoutcompleteDelegate = null;
            this.m_onpageDelegate = null;
            this.m_onbeforedeactivateDelegate = null;
            this.m_onbeforeactivateDelegate = null;
            this.m_onmoveDelegate = null;
            this.m_oncontrolselectDelegate = null;
            this.m_onmovestartDelegate = null;
            this.m_onmoveendDelegate = null;
            this.m_onresizestartDelegate = null;
            this.m_onresizeendDelegate = null;
            this.m_onmouseenterDelegate = null;
            this.m_onmouseleaveDelegate = null;
            this.m_onmousewheelDelegate = null;
            this.m_onactivateDelegate = null;
            this.m_ondeactivateDelegate = null;
            this.m_onfocusinDelegate = null;
            this.m_onfocusoutDelegate = null;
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
            // A field with no line in this list would keep whatever its declaration gives it.
            // Adding an event means adding both its method and a clearing line here.
            this.m_ondragoverDelegate = null;
        }
    }
}
