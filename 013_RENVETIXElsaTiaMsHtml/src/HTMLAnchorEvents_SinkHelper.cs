/*
 * Receives anchor-element event notifications through the HTMLAnchorEvents interface and passes
 * each one to the delegate field that matches it. Each event method tests its own m_...Delegate
 * field and, when the field is set, invokes it with no arguments. Methods that return bool pass
 * the delegate's result back to the caller and return false when no delegate is set; void methods
 * return nothing either way. The internal constructor sets m_dwCookie to 0 and sets to null each
 * delegate field that the event methods read, so no event reaches managed code until one of those
 * fields is assigned.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
        using System;
        using System.Runtime.InteropServices;
        using System.Security.Permissions;
        
        
        /// <summary>
        /// HTMLAnchorEvents_SinkHelper.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        [TypeLibType( TypeLibTypeFlags.FHidden)]
        public sealed partial class HTMLAnchorEvents_SinkHelper : HTMLAnchorEvents {
            
            /// <summary>
            /// ondragleave.
            /// </summary>
            public void ondragleave() {
                // When m_ondragleaveDelegate is null the notification is dropped and nothing runs;
                // the null test keeps an unset field from throwing NullReferenceException, and
                // each event method below guards its own field the same way.
                if ((m_ondragleaveDelegate != null)) {
                    m_ondragleaveDelegate();
                }
            }
            
            /// <summary>
            /// ondrop.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool ondrop() {
                // The delegate's answer goes straight back to whoever raised ondrop: a handler
                // returning true makes ondrop return true, and one returning false makes it return
                // false.
                if ((m_ondropDelegate != null)) {
                    return m_ondropDelegate();
                }
                // Reached only when no delegate is assigned, so an unhandled drop reports false;
                // each bool-returning event method in this class uses the same false default.
                return false;
            }
            
            /// <summary>
            /// onbeforecut.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onbeforecut() {
                // If the assigned delegate combines several handlers, C# runs them in order and
                // returns only the last handler's value, so that last value is what onbeforecut
                // reports.
                if ((m_onbeforecutDelegate != null)) {
                    return m_onbeforecutDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// oncut.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool oncut() {
                // oncut adds no handling of its own: the result depends entirely on the delegate,
                // or is false without one.
                if ((m_oncutDelegate != null)) {
                    // An exception thrown by the delegate is not caught here, so it leaves oncut
                    // and reaches the caller that raised the event.
                    return m_oncutDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onbeforecopy.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onbeforecopy() {
                // onbeforecopy follows the same pattern as onbeforecut, with a separate field, so
                // the two events can be handled independently or left unset independently.
                if ((m_onbeforecopyDelegate != null)) {
                    return m_onbeforecopyDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// oncopy.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool oncopy() {
                if ((m_oncopyDelegate != null)) {
                    return m_oncopyDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onbeforepaste.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onbeforepaste() {
                // Setting only m_onpasteDelegate does not make onbeforepaste report anything,
                // because onbeforepaste reads its own field.
                if ((m_onbeforepasteDelegate != null)) {
                    return m_onbeforepasteDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onpaste.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onpaste() {
                if ((m_onpasteDelegate != null)) {
                    return m_onpasteDelegate();
                }
                // Without a handler the paste notification is answered with false rather than with
                // any value computed here.
                return false;
            }
            
            /// <summary>
            /// oncontextmenu.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool oncontextmenu() {
                // For example, a context-menu handler that returns true yields true here; with the
                // field cleared by the constructor, the result is false.
                if ((m_oncontextmenuDelegate != null)) {
                    return m_oncontextmenuDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onrowsdelete.
            /// </summary>
            public void onrowsdelete() {
                // Void events such as onrowsdelete give the caller no result, so the caller cannot
                // tell whether a handler ran.
                if ((m_onrowsdeleteDelegate != null)) {
                    m_onrowsdeleteDelegate();
                }
            }
            
            /// <summary>
            /// onrowsinserted.
            /// </summary>
            public void onrowsinserted() {
                if ((m_onrowsinsertedDelegate != null)) {
                    m_onrowsinsertedDelegate();
                }
            }
            
            /// <summary>
            /// oncellchange.
            /// </summary>
            public void oncellchange() {
                if ((m_oncellchangeDelegate != null)) {
                    m_oncellchangeDelegate();
                }
            }
            
            /// <summary>
            /// onreadystatechange.
            /// </summary>
            public void onreadystatechange() {
                // A ready-state change with no handler assigned is simply ignored; assigning the
                // field later makes later notifications reach it, but earlier ones are not
                // replayed.
                if ((m_onreadystatechangeDelegate != null)) {
                    m_onreadystatechangeDelegate();
                }
            }
            
            /// <summary>
            /// onbeforeeditfocus.
            /// </summary>
            public void onbeforeeditfocus() {
                if ((m_onbeforeeditfocusDelegate != null)) {
                    m_onbeforeeditfocusDelegate();
                }
            }
            
            /// <summary>
            /// onlayoutcomplete.
            /// </summary>
            public void onlayoutcomplete() {
                if ((m_onlayoutcompleteDelegate != null)) {
                    m_onlayoutcompleteDelegate();
                }
            }
            
            /// <summary>
            /// onpage.
            /// </summary>
            public void onpage() {
                if ((m_onpageDelegate != null)) {
                    m_onpageDelegate();
                }
            }
            
            /// <summary>
            /// onbeforedeactivate.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onbeforedeactivate() {
                // The value returned from onbeforedeactivate is the delegate's own; no value is
                // cached between calls, so each notification calls the delegate again.
                if ((m_onbeforedeactivateDelegate != null)) {
                    return m_onbeforedeactivateDelegate();
                }
                // Returns false when nothing handles the notification.
                return false;
            }
            
            /// <summary>
            /// onbeforeactivate.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onbeforeactivate() {
                // onbeforeactivate and onactivate use two different fields, so handling one does
                // not handle the other.
                if ((m_onbeforeactivateDelegate != null)) {
                    return m_onbeforeactivateDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onmove.
            /// </summary>
            public void onmove() {
                if ((m_onmoveDelegate != null)) {
                    m_onmoveDelegate();
                }
            }
            
            /// <summary>
            /// oncontrolselect.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool oncontrolselect() {
                // oncontrolselect returns the delegate's result unchanged, or false when the field
                // is null.
                if ((m_oncontrolselectDelegate != null)) {
                    return m_oncontrolselectDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onmovestart.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onmovestart() {
                if ((m_onmovestartDelegate != null)) {
                    return m_onmovestartDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onmoveend.
            /// </summary>
            public void onmoveend() {
                if ((m_onmoveendDelegate != null)) {
                    m_onmoveendDelegate();
                }
            }
            
            /// <summary>
            /// onresizestart.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onresizestart() {
                // onresizestart returns a bool, while onresizeend below returns nothing, so only
                // the start of a resize can report a result back.
                if ((m_onresizestartDelegate != null)) {
                    return m_onresizestartDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onresizeend.
            /// </summary>
            public void onresizeend() {
                if ((m_onresizeendDelegate != null)) {
                    m_onresizeendDelegate();
                }
            }
            
            /// <summary>
            /// onmouseenter.
            /// </summary>
            public void onmouseenter() {
                // onmouseenter and onmouseleave each run their own delegate; neither one checks or
                // changes the other's field.
                if ((m_onmouseenterDelegate != null)) {
                    m_onmouseenterDelegate();
                }
            }
            
            /// <summary>
            /// onmouseleave.
            /// </summary>
            public void onmouseleave() {
                if ((m_onmouseleaveDelegate != null)) {
                    m_onmouseleaveDelegate();
                }
            }
            
            /// <summary>
            /// onmousewheel.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onmousewheel() {
                // With a handler that returns true the wheel event reports true; with no handler
                // it reports false.
                if ((m_onmousewheelDelegate != null)) {
                    return m_onmousewheelDelegate();
                }
                // Same default as the other bool events: an unhandled mouse wheel gives false.
                return false;
            }
            
            /// <summary>
            /// onactivate.
            /// </summary>
            public void onactivate() {
                if ((m_onactivateDelegate != null)) {
                    m_onactivateDelegate();
                }
            }
            
            /// <summary>
            /// ondeactivate.
            /// </summary>
            public void ondeactivate() {
                if ((m_ondeactivateDelegate != null)) {
                    m_ondeactivateDelegate();
                }
            }
            
            /// <summary>
            /// onfocusin.
            /// </summary>
            public void onfocusin() {
                if ((m_onfocusinDelegate != null)) {
                    m_onfocusinDelegate();
                }
            }
            
            /// <summary>
            /// onfocusout.
            /// </summary>
            public void onfocusout() {
                if ((m_onfocusoutDelegate != null)) {
                    m_onfocusoutDelegate();
                }
            }
            
            /// <summary>
            /// onhelp.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onhelp() {
                // onhelp passes back exactly what its delegate returns; no other field is
                // consulted.
                if ((m_onhelpDelegate != null)) {
                    return m_onhelpDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onclick.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onclick() {
                // onclick reads only m_onclickDelegate; a double click goes through ondblclick and
                // its own field instead.
                if ((m_onclickDelegate != null)) {
                    return m_onclickDelegate();
                }
                // An unhandled click is answered with false.
                return false;
            }
            
            /// <summary>
            /// ondblclick.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool ondblclick() {
                if ((m_ondblclickDelegate != null)) {
                    return m_ondblclickDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onkeypress.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onkeypress() {
                // onkeypress returns a bool, while onkeydown and onkeyup below return nothing, so
                // of these three key events only the key press can send a result back.
                if ((m_onkeypressDelegate != null)) {
                    return m_onkeypressDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onkeydown.
            /// </summary>
            public void onkeydown() {
                // Key-down notifications with no handler assigned do nothing.
                if ((m_onkeydownDelegate != null)) {
                    m_onkeydownDelegate();
                }
            }
            
            /// <summary>
            /// onkeyup.
            /// </summary>
            public void onkeyup() {
                if ((m_onkeyupDelegate != null)) {
                    m_onkeyupDelegate();
                }
            }
            
            /// <summary>
            /// onmouseout.
            /// </summary>
            public void onmouseout() {
                if ((m_onmouseoutDelegate != null)) {
                    m_onmouseoutDelegate();
                }
            }
            
            /// <summary>
            /// onmouseover.
            /// </summary>
            public void onmouseover() {
                if ((m_onmouseoverDelegate != null)) {
                    m_onmouseoverDelegate();
                }
            }
            
            /// <summary>
            /// onmousemove.
            /// </summary>
            public void onmousemove() {
                if ((m_onmousemoveDelegate != null)) {
                    m_onmousemoveDelegate();
                }
            }
            
            /// <summary>
            /// onmousedown.
            /// </summary>
            public void onmousedown() {
                if ((m_onmousedownDelegate != null)) {
                    m_onmousedownDelegate();
                }
            }
            
            /// <summary>
            /// onmouseup.
            /// </summary>
            public void onmouseup() {
                if ((m_onmouseupDelegate != null)) {
                    m_onmouseupDelegate();
                }
            }
            
            /// <summary>
            /// onselectstart.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onselectstart() {
                // The delegate decides what onselectstart reports; with the field null, false is
                // returned.
                if ((m_onselectstartDelegate != null)) {
                    return m_onselectstartDelegate();
                }
                // False is also what a handler returning false would give, so the caller cannot
                // tell from this value alone whether a handler ran.
                return false;
            }
            
            /// <summary>
            /// onfilterchange.
            /// </summary>
            public void onfilterchange() {
                if ((m_onfilterchangeDelegate != null)) {
                    m_onfilterchangeDelegate();
                }
            }
            
            /// <summary>
            /// ondragstart.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool ondragstart() {
                if ((m_ondragstartDelegate != null)) {
                    return m_ondragstartDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onbeforeupdate.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onbeforeupdate() {
                // onbeforeupdate reports the delegate's result, while onafterupdate below only
                // notifies.
                if ((m_onbeforeupdateDelegate != null)) {
                    return m_onbeforeupdateDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onafterupdate.
            /// </summary>
            public void onafterupdate() {
                if ((m_onafterupdateDelegate != null)) {
                    m_onafterupdateDelegate();
                }
            }
            
            /// <summary>
            /// onerrorupdate.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onerrorupdate() {
                // An error-update handler's return value is passed back unchanged.
                if ((m_onerrorupdateDelegate != null)) {
                    return m_onerrorupdateDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onrowexit.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool onrowexit() {
                // onrowexit returns a bool, while onrowenter below returns nothing, so only
                // leaving a row can report a result.
                if ((m_onrowexitDelegate != null)) {
                    return m_onrowexitDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// onrowenter.
            /// </summary>
            public void onrowenter() {
                if ((m_onrowenterDelegate != null)) {
                    m_onrowenterDelegate();
                }
            }
            
            /// <summary>
            /// ondatasetchanged.
            /// </summary>
            public void ondatasetchanged() {
                // The three dataset events each forward to a separate field; handling one does not
                // handle the others.
                if ((m_ondatasetchangedDelegate != null)) {
                    m_ondatasetchangedDelegate();
                }
            }
            
            /// <summary>
            /// ondataavailable.
            /// </summary>
            public void ondataavailable() {
                if ((m_ondataavailableDelegate != null)) {
                    m_ondataavailableDelegate();
                }
            }
            
            /// <summary>
            /// ondatasetcomplete.
            /// </summary>
            public void ondatasetcomplete() {
                if ((m_ondatasetcompleteDelegate != null)) {
                    m_ondatasetcompleteDelegate();
                }
            }
            
            /// <summary>
            /// onlosecapture.
            /// </summary>
            public void onlosecapture() {
                if ((m_onlosecaptureDelegate != null)) {
                    m_onlosecaptureDelegate();
                }
            }
            
            /// <summary>
            /// onpropertychange.
            /// </summary>
            public void onpropertychange() {
                // A property-change notification without a handler has no effect.
                if ((m_onpropertychangeDelegate != null)) {
                    m_onpropertychangeDelegate();
                }
            }
            
            /// <summary>
            /// onscroll.
            /// </summary>
            public void onscroll() {
                if ((m_onscrollDelegate != null)) {
                    m_onscrollDelegate();
                }
            }
            
            /// <summary>
            /// onfocus.
            /// </summary>
            public void onfocus() {
                if ((m_onfocusDelegate != null)) {
                    m_onfocusDelegate();
                }
            }
            
            /// <summary>
            /// onblur.
            /// </summary>
            public void onblur() {
                if ((m_onblurDelegate != null)) {
                    m_onblurDelegate();
                }
            }
            
            /// <summary>
            /// onresize.
            /// </summary>
            public void onresize() {
                if ((m_onresizeDelegate != null)) {
                    m_onresizeDelegate();
                }
            }
            
            /// <summary>
            /// ondrag.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool ondrag() {
                // ondrag returns the delegate's result, or false when none is set; ondragend below
                // only notifies.
                if ((m_ondragDelegate != null)) {
                    return m_ondragDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// ondragend.
            /// </summary>
            public void ondragend() {
                if ((m_ondragendDelegate != null)) {
                    m_ondragendDelegate();
                }
            }
            
            /// <summary>
            /// ondragenter.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool ondragenter() {
                // ondragenter and ondragover each answer with their own delegate's result, or
                // false without one.
                if ((m_ondragenterDelegate != null)) {
                    return m_ondragenterDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// ondragover.
            /// </summary>
            /// <returns>Boolean.</returns>
            public bool ondragover() {
                // This is the last event method; like the others it makes no call unless its field
                // is set.
                if ((m_ondragoverDelegate != null)) {
                    return m_ondragoverDelegate();
                }
                return false;
            }
            
            /// <summary>
            /// Constructor.
            /// </summary>
            internal HTMLAnchorEvents_SinkHelper() {
                // The constructor is internal, so only code in the same assembly can create a
                // sink; none of the event methods read m_dwCookie, and this gives it a starting
                // value of 0.
                m_dwCookie = 0;
                // Clearing every delegate makes a new sink inert: until a field is assigned, void
                // events do nothing and bool events return false. The assignments follow the same
                // order as the event methods above.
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
                // This is the last field cleared; an event method added to the class would need
                // its field cleared here to keep the same starting state.
                m_ondragoverDelegate = null;
            }
        }
}
