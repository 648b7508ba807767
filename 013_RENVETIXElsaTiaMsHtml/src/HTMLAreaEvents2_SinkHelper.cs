/*
 * Routes each HTML area event to a matching delegate field, and each handler method uses a field
 * of its own. A handler reads that field; when it is null the event is dropped, and when it holds
 * a delegate the event object is passed through unchanged. The handlers come in two shapes. Void
 * ones only forward. Bool ones hand the delegate's answer back and report false when nothing is
 * hooked. The constructor clears every field, so a new instance forwards nothing until its
 * delegates are assigned.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed partial class HTMLAreaEvents2_SinkHelper
    {
        /// <summary>
        /// Being internal, the constructor can be called only from the same assembly. It puts the
        /// instance into a fully unhooked state, in which every bool handler returns false and
        /// every void handler does nothing.
        /// </summary>
        internal HTMLAreaEvents2_SinkHelper()
        {
            // m_dwCookie starts at 0 here, before any delegate is assigned.
            this.m_dwCookie = 0;
            // Each delegate field is set to null in turn, one per handler below. Null is the value
            // every handler tests for before invoking, so these assignments set the invariant that
            // an event with no subscriber is silently ignored.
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
            this.m_ondragoverDelegate = null;
        }

        /// <summary>
        /// Void handler: when no delegate is hooked the event is ignored. Nothing is returned, so
        /// this form has no way to report a value back to its caller.
        /// </summary>
        public void ondragleave(IHTMLEventObj eventObj)
        {
            // The null test keeps an unhooked event from throwing a NullReferenceException on the
            // invocation below.
            if (this.m_ondragleaveDelegate != null)
            {
                this.m_ondragleaveDelegate(eventObj);
            }
        }

        /// <summary>
        /// Bool handler: the result is the hooked delegate's own answer, or false when no delegate
        /// is hooked. For example, with a delegate that returns true, ondrop returns true; with the
        /// field null it returns false.
        /// </summary>
        public bool ondrop(IHTMLEventObj eventObj)
        {
            // The && short-circuits, so the delegate is invoked only after the null test passes.
            // With a null field the right side is never evaluated and the expression yields false.
            // Because the call sits inside this expression, the delegate must return bool.
            return ((this.m_ondropDelegate != null) && this.m_ondropDelegate(eventObj));
        }

        /// <summary>
        /// Same shape as ondrop: eventObj goes through unchanged and the delegate's bool comes
        /// back, with false as the default.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj eventObj)
        {
            return ((this.m_onbeforecutDelegate != null) && this.m_onbeforecutDelegate(eventObj));
        }

        public bool oncut(IHTMLEventObj eventObj)
        {
            return ((this.m_oncutDelegate != null) && this.m_oncutDelegate(eventObj));
        }

        /// <summary>
        /// The copy pair follows the cut pair exactly: bool result, false when unhooked.
        /// </summary>
        public bool onbeforecopy(IHTMLEventObj eventObj)
        {
            return ((this.m_onbeforecopyDelegate != null) && this.m_onbeforecopyDelegate(eventObj));
        }

        public bool oncopy(IHTMLEventObj eventObj)
        {
            return ((this.m_oncopyDelegate != null) && this.m_oncopyDelegate(eventObj));
        }

        /// <summary>
        /// The paste pair matches cut and copy, so all six clipboard handlers report false on an
        /// instance with nothing hooked.
        /// </summary>
        public bool onbeforepaste(IHTMLEventObj eventObj)
        {
            return ((this.m_onbeforepasteDelegate != null) && this.m_onbeforepasteDelegate(eventObj));
        }

        public bool onpaste(IHTMLEventObj eventObj)
        {
            return ((this.m_onpasteDelegate != null) && this.m_onpasteDelegate(eventObj));
        }

        /// <summary>
        /// oncontextmenu is bool-shaped like the clipboard handlers above, so an unhooked instance
        /// reports false for it too.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj eventObj)
        {
            return ((this.m_oncontextmenuDelegate != null) && this.m_oncontextmenuDelegate(eventObj));
        }

        /// <summary>
        /// The row and cell change handlers are void, so a delegate hooked here cannot hand
        /// anything back through this method.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj eventObj)
        {
            if (this.m_onrowsdeleteDelegate != null)
            {
                this.m_onrowsdeleteDelegate(eventObj);
            }
        }

        public void onrowsinserted(IHTMLEventObj eventObj)
        {
            if (this.m_onrowsinsertedDelegate != null)
            {
                this.m_onrowsinsertedDelegate(eventObj);
            }
        }

        public void oncellchange(IHTMLEventObj eventObj)
        {
            if (this.m_oncellchangeDelegate != null)
            {
                this.m_oncellchangeDelegate(eventObj);
            }
        }

        /// <summary>
        /// onreadystatechange only forwards; whatever the delegate does, the caller gets no result
        /// from this method.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj eventObj)
        {
            if (this.m_onreadystatechangeDelegate != null)
            {
                this.m_onreadystatechangeDelegate(eventObj);
            }
        }

        public void onlayoutcomplete(IHTMLEventObj eventObj)
        {
            if (this.m_onlayoutcompleteDelegate != null)
            {
                this.m_onlayoutcompleteDelegate(eventObj);
            }
        }

        public void onpage(IHTMLEventObj eventObj)
        {
            if (this.m_onpageDelegate != null)
            {
                this.m_onpageDelegate(eventObj);
            }
        }

        /// <summary>
        /// The mouse enter and leave handlers are void, unlike onmousewheel further down, which
        /// returns bool.
        /// </summary>
        public void onmouseenter(IHTMLEventObj eventObj)
        {
            if (this.m_onmouseenterDelegate != null)
            {
                this.m_onmouseenterDelegate(eventObj);
            }
        }

        public void onmouseleave(IHTMLEventObj eventObj)
        {
            if (this.m_onmouseleaveDelegate != null)
            {
                this.m_onmouseleaveDelegate(eventObj);
            }
        }

        /// <summary>
        /// onactivate and ondeactivate are void, while their before-variants below return bool. A
        /// delegate type chosen for one of them does not fit the other.
        /// </summary>
        public void onactivate(IHTMLEventObj eventObj)
        {
            if (this.m_onactivateDelegate != null)
            {
                this.m_onactivateDelegate(eventObj);
            }
        }

        public void ondeactivate(IHTMLEventObj eventObj)
        {
            if (this.m_ondeactivateDelegate != null)
            {
                this.m_ondeactivateDelegate(eventObj);
            }
        }

        /// <summary>
        /// Bool handler: the delegate's answer is returned, or false when no delegate is hooked,
        /// the same default as every other bool handler here.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj eventObj)
        {
            return ((this.m_onbeforedeactivateDelegate != null) && this.m_onbeforedeactivateDelegate(eventObj));
        }

        public bool onbeforeactivate(IHTMLEventObj eventObj)
        {
            return ((this.m_onbeforeactivateDelegate != null) && this.m_onbeforeactivateDelegate(eventObj));
        }

        /// <summary>
        /// Focus in and out forward only, in the same way as onfocus and onblur near the end.
        /// </summary>
        public void onfocusin(IHTMLEventObj eventObj)
        {
            if (this.m_onfocusinDelegate != null)
            {
                this.m_onfocusinDelegate(eventObj);
            }
        }

        public void onfocusout(IHTMLEventObj eventObj)
        {
            if (this.m_onfocusoutDelegate != null)
            {
                this.m_onfocusoutDelegate(eventObj);
            }
        }

        /// <summary>
        /// onmove is void, while onmovestart below returns bool and onmoveend is void again. Each
        /// method's return type decides which delegate shape its field must hold.
        /// </summary>
        public void onmove(IHTMLEventObj eventObj)
        {
            if (this.m_onmoveDelegate != null)
            {
                this.m_onmoveDelegate(eventObj);
            }
        }

        /// <summary>
        /// oncontrolselect returns the delegate's bool, and false when unhooked.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj eventObj)
        {
            return ((this.m_oncontrolselectDelegate != null) && this.m_oncontrolselectDelegate(eventObj));
        }

        public bool onmovestart(IHTMLEventObj eventObj)
        {
            return ((this.m_onmovestartDelegate != null) && this.m_onmovestartDelegate(eventObj));
        }

        public void onmoveend(IHTMLEventObj eventObj)
        {
            if (this.m_onmoveendDelegate != null)
            {
                this.m_onmoveendDelegate(eventObj);
            }
        }

        /// <summary>
        /// onresizestart returns bool and onresizeend is void, the same split as the move handlers
        /// above.
        /// </summary>
        public bool onresizestart(IHTMLEventObj eventObj)
        {
            return ((this.m_onresizestartDelegate != null) && this.m_onresizestartDelegate(eventObj));
        }

        public void onresizeend(IHTMLEventObj eventObj)
        {
            if (this.m_onresizeendDelegate != null)
            {
                this.m_onresizeendDelegate(eventObj);
            }
        }

        /// <summary>
        /// With a delegate that returns false, onmousewheel returns false; with no delegate it also
        /// returns false. The caller therefore cannot tell those two cases apart from the result
        /// alone.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj eventObj)
        {
            return ((this.m_onmousewheelDelegate != null) && this.m_onmousewheelDelegate(eventObj));
        }

        public bool onhelp(IHTMLEventObj eventObj)
        {
            return ((this.m_onhelpDelegate != null) && this.m_onhelpDelegate(eventObj));
        }

        /// <summary>
        /// onclick and ondblclick are bool-shaped, while the mouse button and movement handlers
        /// further down are void.
        /// </summary>
        public bool onclick(IHTMLEventObj eventObj)
        {
            return ((this.m_onclickDelegate != null) && this.m_onclickDelegate(eventObj));
        }

        public bool ondblclick(IHTMLEventObj eventObj)
        {
            return ((this.m_ondblclickDelegate != null) && this.m_ondblclickDelegate(eventObj));
        }

        /// <summary>
        /// onkeypress returns bool, while onkeydown and onkeyup below are void, so the three key
        /// handlers do not share one delegate shape.
        /// </summary>
        public bool onkeypress(IHTMLEventObj eventObj)
        {
            return ((this.m_onkeypressDelegate != null) && this.m_onkeypressDelegate(eventObj));
        }

        public void onkeydown(IHTMLEventObj eventObj)
        {
            if (this.m_onkeydownDelegate != null)
            {
                this.m_onkeydownDelegate(eventObj);
            }
        }

        public void onkeyup(IHTMLEventObj eventObj)
        {
            if (this.m_onkeyupDelegate != null)
            {
                this.m_onkeyupDelegate(eventObj);
            }
        }

        /// <summary>
        /// Mouse out, over, move, down and up all use the void shape: a null test, then a plain
        /// invocation.
        /// </summary>
        public void onmouseout(IHTMLEventObj eventObj)
        {
            if (this.m_onmouseoutDelegate != null)
            {
                this.m_onmouseoutDelegate(eventObj);
            }
        }

        public void onmouseover(IHTMLEventObj eventObj)
        {
            if (this.m_onmouseoverDelegate != null)
            {
                this.m_onmouseoverDelegate(eventObj);
            }
        }

        public void onmousemove(IHTMLEventObj eventObj)
        {
            if (this.m_onmousemoveDelegate != null)
            {
                this.m_onmousemoveDelegate(eventObj);
            }
        }

        public void onmousedown(IHTMLEventObj eventObj)
        {
            if (this.m_onmousedownDelegate != null)
            {
                this.m_onmousedownDelegate(eventObj);
            }
        }

        public void onmouseup(IHTMLEventObj eventObj)
        {
            if (this.m_onmouseupDelegate != null)
            {
                this.m_onmouseupDelegate(eventObj);
            }
        }

        /// <summary>
        /// onselectstart hands back the delegate's bool, and false when nothing is hooked.
        /// </summary>
        public bool onselectstart(IHTMLEventObj eventObj)
        {
            return ((this.m_onselectstartDelegate != null) && this.m_onselectstartDelegate(eventObj));
        }

        public void onfilterchange(IHTMLEventObj eventObj)
        {
            if (this.m_onfilterchangeDelegate != null)
            {
                this.m_onfilterchangeDelegate(eventObj);
            }
        }

        /// <summary>
        /// ondragstart returns bool, as do ondrag, ondragenter and ondragover further down;
        /// ondragend and ondragleave are void.
        /// </summary>
        public bool ondragstart(IHTMLEventObj eventObj)
        {
            return ((this.m_ondragstartDelegate != null) && this.m_ondragstartDelegate(eventObj));
        }

        /// <summary>
        /// onbeforeupdate returns bool, onafterupdate below is void, and onerrorupdate returns bool
        /// again.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj eventObj)
        {
            return ((this.m_onbeforeupdateDelegate != null) && this.m_onbeforeupdateDelegate(eventObj));
        }

        public void onafterupdate(IHTMLEventObj eventObj)
        {
            if (this.m_onafterupdateDelegate != null)
            {
                this.m_onafterupdateDelegate(eventObj);
            }
        }

        public bool onerrorupdate(IHTMLEventObj eventObj)
        {
            return ((this.m_onerrorupdateDelegate != null) && this.m_onerrorupdateDelegate(eventObj));
        }

        /// <summary>
        /// onrowexit returns the delegate's bool, while onrowenter below only forwards.
        /// </summary>
        public bool onrowexit(IHTMLEventObj eventObj)
        {
            return ((this.m_onrowexitDelegate != null) && this.m_onrowexitDelegate(eventObj));
        }

        public void onrowenter(IHTMLEventObj eventObj)
        {
            if (this.m_onrowenterDelegate != null)
            {
                this.m_onrowenterDelegate(eventObj);
            }
        }

        /// <summary>
        /// The three dataset handlers are void and forward eventObj unchanged.
        /// </summary>
        public void ondatasetchanged(IHTMLEventObj eventObj)
        {
            if (this.m_ondatasetchangedDelegate != null)
            {
                this.m_ondatasetchangedDelegate(eventObj);
            }
        }

        public void ondataavailable(IHTMLEventObj eventObj)
        {
            if (this.m_ondataavailableDelegate != null)
            {
                this.m_ondataavailableDelegate(eventObj);
            }
        }

        public void ondatasetcomplete(IHTMLEventObj eventObj)
        {
            if (this.m_ondatasetcompleteDelegate != null)
            {
                this.m_ondatasetcompleteDelegate(eventObj);
            }
        }

        /// <summary>
        /// onlosecapture and onpropertychange are void forwarders with no result.
        /// </summary>
        public void onlosecapture(IHTMLEventObj eventObj)
        {
            if (this.m_onlosecaptureDelegate != null)
            {
                this.m_onlosecaptureDelegate(eventObj);
            }
        }

        public void onpropertychange(IHTMLEventObj eventObj)
        {
            if (this.m_onpropertychangeDelegate != null)
            {
                this.m_onpropertychangeDelegate(eventObj);
            }
        }

        /// <summary>
        /// onscroll, onfocus, onblur and onresize all share the void shape, so a delegate hooked on
        /// any of them cannot return a value through these methods.
        /// </summary>
        public void onscroll(IHTMLEventObj eventObj)
        {
            if (this.m_onscrollDelegate != null)
            {
                this.m_onscrollDelegate(eventObj);
            }
        }

        public void onfocus(IHTMLEventObj eventObj)
        {
            if (this.m_onfocusDelegate != null)
            {
                this.m_onfocusDelegate(eventObj);
            }
        }

        public void onblur(IHTMLEventObj eventObj)
        {
            if (this.m_onblurDelegate != null)
            {
                this.m_onblurDelegate(eventObj);
            }
        }

        public void onresize(IHTMLEventObj eventObj)
        {
            if (this.m_onresizeDelegate != null)
            {
                this.m_onresizeDelegate(eventObj);
            }
        }

        /// <summary>
        /// ondrag returns the delegate's bool. A null field short-circuits to false without
        /// invoking anything.
        /// </summary>
        public bool ondrag(IHTMLEventObj eventObj)
        {
            return ((this.m_ondragDelegate != null) && this.m_ondragDelegate(eventObj));
        }

        /// <summary>
        /// ondragend is void, so unlike ondrag it discards any outcome of the drag.
        /// </summary>
        public void ondragend(IHTMLEventObj eventObj)
        {
            if (this.m_ondragendDelegate != null)
            {
                this.m_ondragendDelegate(eventObj);
            }
        }

        /// <summary>
        /// ondragenter returns the delegate's bool, or false when unhooked.
        /// </summary>
        public bool ondragenter(IHTMLEventObj eventObj)
        {
            return ((this.m_ondragenterDelegate != null) && this.m_ondragenterDelegate(eventObj));
        }

        /// <summary>
        /// ondragover has the same bool shape as ondragenter: with a delegate returning true it
        /// returns true, and with the field null it returns false.
        /// </summary>
        public bool ondragover(IHTMLEventObj eventObj)
        {
            return ((this.m_ondragoverDelegate != null) && this.m_ondragoverDelegate(eventObj));
        }
    }
}
