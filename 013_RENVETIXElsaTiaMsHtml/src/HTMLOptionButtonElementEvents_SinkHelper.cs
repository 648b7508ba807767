/*
 * Forwards events to optional handlers. Each public method of the sealed partial class
 * HTMLOptionButtonElementEvents_SinkHelper reads its own delegate field and, if a handler is set,
 * calls it with no arguments. Methods declared void do nothing when their field is null. Methods
 * declared bool pass the handler's result straight back to their caller, or return false when no
 * handler is set. The constructor is the only place here that writes these fields: it resets each
 * one to null and a cookie field to zero, so a fresh instance returns false from every bool method
 * until handlers are assigned. The class attributes stop a COM class interface from being
 * generated and hide the type from type-library browsers.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLOptionButtonElementEvents_SinkHelper
    {
        
        /// <summary>
        /// The handler takes no arguments, so no detail about the event reaches it through this
        /// method. Any exception the handler throws passes unchanged to whoever called onselect.
        /// </summary>
        public void onselect()
        {
            // This null test keeps an unassigned handler from throwing NullReferenceException.
            // Without it, every call made before a handler is attached would fail.
            if ((this.m_onselectDelegate != null))
            {
                this.m_onselectDelegate();
            }
        }
        
        /// <summary>
        /// This uses the same dispatch shape as onselect: a void method that does nothing when its
        /// handler is missing.
        /// </summary>
        public void onload()
        {
            if ((this.m_onloadDelegate != null))
            {
                this.m_onloadDelegate();
            }
        }
        
        public void onerror()
        {
            if ((this.m_onerrorDelegate != null))
            {
                this.m_onerrorDelegate();
            }
        }
        
        public void onabort()
        {
            if ((this.m_onabortDelegate != null))
            {
                this.m_onabortDelegate();
            }
        }
        
        public void ondragleave()
        {
            if ((this.m_ondragleaveDelegate != null))
            {
                this.m_ondragleaveDelegate();
            }
        }
        
        /// <summary>
        /// This is the first of the bool dispatchers. The caller gets exactly what the handler
        /// returns, so the field's delegate type must return bool, or something implicitly
        /// convertible to it, for this to compile.
        /// </summary>
        public bool ondrop()
        {
            if ((this.m_ondropDelegate != null))
            {
                // If the field holds a multicast delegate, every handler in the chain runs in
                // order, but only the last one's return value comes back. For example, handlers
                // returning true and then false yield false here.
                return this.m_ondropDelegate();
            }
            else
            {
                // With no handler attached the result is false rather than an exception, so a
                // caller cannot tell "no handler" apart from "handler returned false".
                return false;
            }
        }
        
        /// <summary>
        /// onbeforecut and oncut have separate fields, so a handler attached to one is not called
        /// for the other. The same holds for every before/after pair below.
        /// </summary>
        public bool onbeforecut()
        {
            if ((this.m_onbeforecutDelegate != null))
            {
                return this.m_onbeforecutDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public bool oncut()
        {
            if ((this.m_oncutDelegate != null))
            {
                return this.m_oncutDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public bool onbeforecopy()
        {
            if ((this.m_onbeforecopyDelegate != null))
            {
                return this.m_onbeforecopyDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public bool oncopy()
        {
            if ((this.m_oncopyDelegate != null))
            {
                return this.m_oncopyDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public bool onbeforepaste()
        {
            if ((this.m_onbeforepasteDelegate != null))
            {
                return this.m_onbeforepasteDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public bool onpaste()
        {
            if ((this.m_onpasteDelegate != null))
            {
                return this.m_onpasteDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public bool oncontextmenu()
        {
            if ((this.m_oncontextmenuDelegate != null))
            {
                return this.m_oncontextmenuDelegate();
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// The method's signature, not the handler, decides whether a value comes back. A handler
        /// stored in this field cannot report a result through onrowsdelete.
        /// </summary>
        public void onrowsdelete()
        {
            if ((this.m_onrowsdeleteDelegate != null))
            {
                this.m_onrowsdeleteDelegate();
            }
        }
        
        public void onrowsinserted()
        {
            if ((this.m_onrowsinsertedDelegate != null))
            {
                this.m_onrowsinsertedDelegate();
            }
        }
        
        public void oncellchange()
        {
            if ((this.m_oncellchangeDelegate != null))
            {
                this.m_oncellchangeDelegate();
            }
        }
        
        /// <summary>
        /// The delegate is invoked synchronously on the calling thread, so a slow handler holds up
        /// the caller until it returns.
        /// </summary>
        public void onreadystatechange()
        {
            if ((this.m_onreadystatechangeDelegate != null))
            {
                this.m_onreadystatechangeDelegate();
            }
        }
        
        public void onbeforeeditfocus()
        {
            if ((this.m_onbeforeeditfocusDelegate != null))
            {
                this.m_onbeforeeditfocusDelegate();
            }
        }
        
        public void onlayoutcomplete()
        {
            if ((this.m_onlayoutcompleteDelegate != null))
            {
                this.m_onlayoutcompleteDelegate();
            }
        }
        
        public void onpage()
        {
            if ((this.m_onpageDelegate != null))
            {
                this.m_onpageDelegate();
            }
        }
        
        /// <summary>
        /// onbeforedeactivate and onbeforeactivate return bool, while onactivate and ondeactivate
        /// further down are void. Only the "before" pair can hand a value back.
        /// </summary>
        public bool onbeforedeactivate()
        {
            if ((this.m_onbeforedeactivateDelegate != null))
            {
                return this.m_onbeforedeactivateDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public bool onbeforeactivate()
        {
            if ((this.m_onbeforeactivateDelegate != null))
            {
                return this.m_onbeforeactivateDelegate();
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// onmove is void, onmovestart returns bool and onmoveend is void again, so of the three
        /// only the start method passes a handler's value back.
        /// </summary>
        public void onmove()
        {
            if ((this.m_onmoveDelegate != null))
            {
                this.m_onmoveDelegate();
            }
        }
        
        public bool oncontrolselect()
        {
            if ((this.m_oncontrolselectDelegate != null))
            {
                return this.m_oncontrolselectDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public bool onmovestart()
        {
            if ((this.m_onmovestartDelegate != null))
            {
                return this.m_onmovestartDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public void onmoveend()
        {
            if ((this.m_onmoveendDelegate != null))
            {
                this.m_onmoveendDelegate();
            }
        }
        
        /// <summary>
        /// As with onmovestart, only the start of a resize returns the handler's value; onresizeend
        /// and onresize are void.
        /// </summary>
        public bool onresizestart()
        {
            if ((this.m_onresizestartDelegate != null))
            {
                return this.m_onresizestartDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public void onresizeend()
        {
            if ((this.m_onresizeendDelegate != null))
            {
                this.m_onresizeendDelegate();
            }
        }
        
        public void onmouseenter()
        {
            if ((this.m_onmouseenterDelegate != null))
            {
                this.m_onmouseenterDelegate();
            }
        }
        
        public void onmouseleave()
        {
            if ((this.m_onmouseleaveDelegate != null))
            {
                this.m_onmouseleaveDelegate();
            }
        }
        
        /// <summary>
        /// onmousewheel is the only method named onmouse... that returns bool. The enter, leave,
        /// out, over, move, down and up methods are void and return nothing to their caller.
        /// </summary>
        public bool onmousewheel()
        {
            if ((this.m_onmousewheelDelegate != null))
            {
                return this.m_onmousewheelDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public void onactivate()
        {
            if ((this.m_onactivateDelegate != null))
            {
                this.m_onactivateDelegate();
            }
        }
        
        public void ondeactivate()
        {
            if ((this.m_ondeactivateDelegate != null))
            {
                this.m_ondeactivateDelegate();
            }
        }
        
        /// <summary>
        /// onfocusin/onfocusout and onfocus/onblur further down use four separate fields. Attaching
        /// a handler to only one method leaves the others doing nothing.
        /// </summary>
        public void onfocusin()
        {
            if ((this.m_onfocusinDelegate != null))
            {
                this.m_onfocusinDelegate();
            }
        }
        
        public void onfocusout()
        {
            if ((this.m_onfocusoutDelegate != null))
            {
                this.m_onfocusoutDelegate();
            }
        }
        
        /// <summary>
        /// onchange returns bool. With a multicast handler, the caller sees only the last handler's
        /// value, as described for ondrop.
        /// </summary>
        public bool onchange()
        {
            if ((this.m_onchangeDelegate != null))
            {
                return this.m_onchangeDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public bool onhelp()
        {
            if ((this.m_onhelpDelegate != null))
            {
                return this.m_onhelpDelegate();
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// onclick and ondblclick never call each other. Each one reaches only the handler stored
        /// in its own field.
        /// </summary>
        public bool onclick()
        {
            if ((this.m_onclickDelegate != null))
            {
                return this.m_onclickDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public bool ondblclick()
        {
            if ((this.m_ondblclickDelegate != null))
            {
                return this.m_ondblclickDelegate();
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// onkeypress returns the handler's bool, whereas onkeydown and onkeyup below are void and
        /// cannot pass a value back.
        /// </summary>
        public bool onkeypress()
        {
            if ((this.m_onkeypressDelegate != null))
            {
                return this.m_onkeypressDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public void onkeydown()
        {
            if ((this.m_onkeydownDelegate != null))
            {
                this.m_onkeydownDelegate();
            }
        }
        
        public void onkeyup()
        {
            if ((this.m_onkeyupDelegate != null))
            {
                this.m_onkeyupDelegate();
            }
        }
        
        public void onmouseout()
        {
            if ((this.m_onmouseoutDelegate != null))
            {
                this.m_onmouseoutDelegate();
            }
        }
        
        public void onmouseover()
        {
            if ((this.m_onmouseoverDelegate != null))
            {
                this.m_onmouseoverDelegate();
            }
        }
        
        public void onmousemove()
        {
            if ((this.m_onmousemoveDelegate != null))
            {
                this.m_onmousemoveDelegate();
            }
        }
        
        public void onmousedown()
        {
            if ((this.m_onmousedownDelegate != null))
            {
                this.m_onmousedownDelegate();
            }
        }
        
        public void onmouseup()
        {
            if ((this.m_onmouseupDelegate != null))
            {
                this.m_onmouseupDelegate();
            }
        }
        
        /// <summary>
        /// If the handler throws, no value is returned and the exception leaves this method. The
        /// false fallback applies only when the field is null, not when the handler fails.
        /// </summary>
        public bool onselectstart()
        {
            if ((this.m_onselectstartDelegate != null))
            {
                return this.m_onselectstartDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public void onfilterchange()
        {
            if ((this.m_onfilterchangeDelegate != null))
            {
                this.m_onfilterchangeDelegate();
            }
        }
        
        public bool ondragstart()
        {
            if ((this.m_ondragstartDelegate != null))
            {
                return this.m_ondragstartDelegate();
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// onbeforeupdate, onerrorupdate and onrowexit return bool, while onafterupdate and
        /// onrowenter are void.
        /// </summary>
        public bool onbeforeupdate()
        {
            if ((this.m_onbeforeupdateDelegate != null))
            {
                return this.m_onbeforeupdateDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public void onafterupdate()
        {
            if ((this.m_onafterupdateDelegate != null))
            {
                this.m_onafterupdateDelegate();
            }
        }
        
        public bool onerrorupdate()
        {
            if ((this.m_onerrorupdateDelegate != null))
            {
                return this.m_onerrorupdateDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public bool onrowexit()
        {
            if ((this.m_onrowexitDelegate != null))
            {
                return this.m_onrowexitDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public void onrowenter()
        {
            if ((this.m_onrowenterDelegate != null))
            {
                this.m_onrowenterDelegate();
            }
        }
        
        public void ondatasetchanged()
        {
            if ((this.m_ondatasetchangedDelegate != null))
            {
                this.m_ondatasetchangedDelegate();
            }
        }
        
        /// <summary>
        /// The three dataset methods share no state. Each checks and invokes only its own field, so
        /// setting one handler does not affect the other two.
        /// </summary>
        public void ondataavailable()
        {
            if ((this.m_ondataavailableDelegate != null))
            {
                this.m_ondataavailableDelegate();
            }
        }
        
        public void ondatasetcomplete()
        {
            if ((this.m_ondatasetcompleteDelegate != null))
            {
                this.m_ondatasetcompleteDelegate();
            }
        }
        
        public void onlosecapture()
        {
            if ((this.m_onlosecaptureDelegate != null))
            {
                this.m_onlosecaptureDelegate();
            }
        }
        
        /// <summary>
        /// This method is void like its neighbours down to onresize. Each of them does nothing when
        /// its field is null.
        /// </summary>
        public void onpropertychange()
        {
            if ((this.m_onpropertychangeDelegate != null))
            {
                this.m_onpropertychangeDelegate();
            }
        }
        
        public void onscroll()
        {
            if ((this.m_onscrollDelegate != null))
            {
                this.m_onscrollDelegate();
            }
        }
        
        public void onfocus()
        {
            if ((this.m_onfocusDelegate != null))
            {
                this.m_onfocusDelegate();
            }
        }
        
        public void onblur()
        {
            if ((this.m_onblurDelegate != null))
            {
                this.m_onblurDelegate();
            }
        }
        
        public void onresize()
        {
            if ((this.m_onresizeDelegate != null))
            {
                this.m_onresizeDelegate();
            }
        }
        
        /// <summary>
        /// ondrag, ondragenter, ondragover, ondragstart and ondrop return bool, while ondragend and
        /// ondragleave are void.
        /// </summary>
        public bool ondrag()
        {
            if ((this.m_ondragDelegate != null))
            {
                return this.m_ondragDelegate();
            }
            else
            {
                return false;
            }
        }
        
        public void ondragend()
        {
            if ((this.m_ondragendDelegate != null))
            {
                this.m_ondragendDelegate();
            }
        }
        
        public bool ondragenter()
        {
            if ((this.m_ondragenterDelegate != null))
            {
                return this.m_ondragenterDelegate();
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// ondragover is the last dispatcher, and its field is the last one reset in the
        /// constructor. The constructor resets the fields in the same order the methods appear.
        /// </summary>
        public bool ondragover()
        {
            if ((this.m_ondragoverDelegate != null))
            {
                return this.m_ondragoverDelegate();
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the helper. After
        /// construction, every void dispatcher does nothing and every bool dispatcher returns false
        /// until a field is assigned.
        /// </summary>
        internal HTMLOptionButtonElementEvents_SinkHelper()
        {
            // The cookie starts at zero. A numeric field would already default to zero in C#, so
            // this line and the null assignments below make the starting state explicit rather
            // than change it.
            this.m_dwCookie = 0;
            // Each handler field is set to null, which matches the checks in the dispatchers, so
            // none of them invokes anything until its field is set.
            this.m_onselectDelegate = null;
            this.m_onloadDelegate = null;
            this.m_onerrorDelegate = null;
            this.m_onabortDelegate = null;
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
            this.m_onchangeDelegate = null;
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
            // After this last reset every dispatcher's field is null. A field assigned later takes
            // effect on the very next call, because each method reads its field every time it
            // runs.
            this.m_ondragoverDelegate = null;
        }
    }
}
