using System.Diagnostics;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    using Common;
    using Diagnostics;
    using MsHtml;
    
    using static RENVETIX.ElsaTia.Common.StringExtensions;

    /// <summary>
    /// Implements events interface for the document object.
    /// </summary>
    internal class HtmlDocumentEvents2: HtmlDocumentEventsBase, HTMLDocumentEvents2
        {
        
        #region Members

        /// <summary>
        /// Initializes the events object with its owner.
        /// </summary>
        /// <param name="owner">Owner object.</param>
        public HtmlDocumentEvents2(IHtmlDocumentEventsOwner owner, ActiveXTraceCoordinator traceCoordinator)
            : base(owner, traceCoordinator)
        {
        }

        /// <summary>
        /// Gets the interface type.
        /// </summary>
        protected override Type InterfaceType => typeof(HTMLDocumentEvents2);

        /// <summary>
        /// Fires when an object is activated.
        /// </summary>
        void HTMLDocumentEvents2.onactivate(IHTMLEventObj pEvtObj)
        {
            
            // Every handler follows this pattern: interface, member name, a message delegate, and
            // the action. The message is a delegate rather than a string, so the event info is
            // formatted only if Trace invokes it. This handler only logs.
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onactivate),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }
        
        /// <summary>
        /// Fires immediately after the data from the data source is updated.
        /// </summary>
        void HTMLDocumentEvents2.onafterupdate(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onafterupdate),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }

        /// <summary>
        /// Fires when the current element is about to become active.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event</param>
        /// <returns>S_OK to cancel the default action; S_FALSE to allow the default action.</returns>
        bool HTMLDocumentEvents2.onbeforeactivate(IHTMLEventObj pEvtObj)
        {
            
            // Returns a fixed true without consulting the owner. The same applies to the other
            // data, activation and menu handlers that return true.
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onbeforeactivate),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => true);
        }
        
        /// <summary>
        /// Fires when the activeElement object is about to be deactivated.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event</param>
        /// <returns>S_OK to cancel the default action; S_FALSE to allow the default action.</returns>
        bool HTMLDocumentEvents2.onbeforedeactivate(IHTMLEventObj pEvtObj)
        {
            
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onbeforedeactivate),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => true);
        }

        /// <summary>
        /// Fires when an element is about to become an active editing element.
        /// </summary>
        void HTMLDocumentEvents2.onbeforeeditfocus(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onbeforeeditfocus),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }
        
        /// <summary>
        /// Fires just before the data source is updated.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event.</param>
        /// <return>S_OK to allow the action to continue; S_FALSE to cancel the action.</return>
        bool HTMLDocumentEvents2.onbeforeupdate(IHTMLEventObj pEvtObj)
        {
            
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onbeforeupdate),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => true);
        }
        
        /// <summary>
        /// Fires when data changes in the data provider.
        /// </summary>
        void HTMLDocumentEvents2.oncellchange(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.oncellchange),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }
        
        /// <summary>
        /// Fires when the user clicks the left mouse button on the object.
        /// </summary>
        bool HTMLDocumentEvents2.onclick(IHTMLEventObj pEvtObj)
        {
            
            // Click is the only handler in this group whose return value comes from the owner
            // (OnHtmlClick). true is passed as the first argument to Access.
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onclick),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => OwnerReference.Access(true, owner => owner.OnHtmlClick(pEvtObj)));
        }

        /// <summary>
        /// Fires when the user clicks the right mouse button in the client area, opening the context menu.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event.</param>
        /// <returns>S_OK to cancel the event and S_FALSE to allow the browser to show the default menu.</returns>
        bool HTMLDocumentEvents2.oncontextmenu(IHTMLEventObj pEvtObj)
        {
            
            // Context menu events are logged only. The owner is never told about them, and the
            // result is a fixed true.
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.oncontextmenu),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => true);
        }
        
        /// <summary>
        /// Fires before an object contained in an editable element is about to be selected.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event</param>
        /// <returns>S_OK to cancel the selection and S_FALSE to allow the selection to proceed.</returns>
        bool HTMLDocumentEvents2.oncontrolselect(IHTMLEventObj pEvtObj)
        {
            
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.oncontrolselect),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => true);
        }
        
        /// <summary>
        /// Fires periodically as data arrives from data source objects that asynchronously transmit their data.
        /// </summary>
        void HTMLDocumentEvents2.ondataavailable(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.ondataavailable),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }
        
        /// <summary>
        /// Fires when the source object provides a new set of data.
        /// </summary>
        void HTMLDocumentEvents2.ondatasetchanged(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.ondatasetchanged),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }
        
        /// <summary>
        /// Fires to indicate that all data is available from the data source object.
        /// </summary>
        void HTMLDocumentEvents2.ondatasetcomplete(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.ondatasetcomplete),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }
        
        /// <summary>
        /// Fires when the user double-clicks the object.
        /// </summary>
        bool HTMLDocumentEvents2.ondblclick(IHTMLEventObj pEvtObj)
        {
            
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.ondblclick),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => true);
        }
        
        /// <summary>
        /// Fires when the activeElement is changed from the current object to another object in the parent document.
        /// </summary>
        void HTMLDocumentEvents2.ondeactivate(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.ondeactivate),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }

        /// <summary>
        /// Fires on the source object when the user starts to drag a text selection or selected object.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event.</param>
        /// <returns>S_OK to allow the drag operation to start; S_FALSE to cancel the drag.</returns>
        bool HTMLDocumentEvents2.ondragstart(IHTMLEventObj pEvtObj)
        {
            
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.ondragstart),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () =>
                    {
                        // Drag start only notifies the ActiveX window. The window's reaction does
                        // not change the value returned to the document.
                        OwnerReference.Access(owner =>
                            {
                                // Skipped when the owner has no ActiveX window. The owner's Host
                                // is passed along.
                                if (owner.ActiveXWindow != null) owner.ActiveXWindow.OnDragStart(owner.Host);
                            });
                        // Always returns true, whether or not the owner or its window was reached.
                        return true;
                    });
        }
        
        /// <summary>
        /// Fires when the update of the data source was canceled.
        /// </summary>
        bool HTMLDocumentEvents2.onerrorupdate(IHTMLEventObj pEvtObj)
        {
            
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onerrorupdate),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => true);
        }

        /// <summary>
        /// Fires when an object receives the focus.
        /// </summary>
        void HTMLDocumentEvents2.onfocusin(IHTMLEventObj pEvtObj)
        {
            
            // Focus in and focus out both pass the raw event object to the owner.
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onfocusin),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => OwnerReference.Access(owner => owner.OnHtmlFocusIn(pEvtObj)));
        }

        /// <summary>
        /// Fires when an object loses the focus.
        /// </summary>
        void HTMLDocumentEvents2.onfocusout(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onfocusout),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => OwnerReference.Access(owner => owner.OnHtmlFocusOut(pEvtObj)));
        }
        
        /// <summary>
        /// Fires when the user presses the F1 key while the browser is the active window.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event.</param>
        /// <returns>False to cancel the default action, which is to bring up the browser Help.</returns>
        bool HTMLDocumentEvents2.onhelp(IHTMLEventObj pEvtObj)
        {
            
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onhelp),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => true);
        }

        /// <summary>
        /// Fires when the user presses a key.
        /// </summary>
        void HTMLDocumentEvents2.onkeydown(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onkeydown),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () =>
                    {
                        // Keydown goes through OnKeyDown so the owner call and the Tab handling
                        // share one owner access.
                        OwnerReference.Access(owner => OnKeyDown(owner, pEvtObj));
                    });
        }

        /// <summary>
        /// Runs for every keydown the document raises. The owner always sees the key first. Tab
        /// handling happens after that and applies only in design mode (UserMode false) when the
        /// owner accepts tabs.
        /// </summary>
        private void OnKeyDown(IHtmlDocumentEventsOwner owner, IHTMLEventObj pEvtObj)
        {
            // The owner is notified before the Tab check. If its handler sets returnValue to
            // anything other than true, the Tab branch below is skipped, so the owner can suppress
            // tab-entry handling.
            owner.OnHtmlKeyDown(pEvtObj);
            // In user mode, or when AcceptsTab is false, Tab keeps its default behaviour and only
            // the owner notification above takes effect.
            if (!owner.AmbientProperties.UserMode && owner.AcceptsTab)
            {
                // All three tests must pass. The event type must be "keydown" (compared
                // case-insensitively and culture-invariantly), the key code must be 9, and
                // returnValue must be the boolean true. A null or non-boolean returnValue fails
                // the last test, so an event that has already been cancelled is left alone.
                if (string.Equals(pEvtObj.type, "keydown".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase) &&
                    pEvtObj.keyCode == 9 && true.Equals(pEvtObj.returnValue))
                {
                    // SimulateTabEnter decides whether the Tab was consumed. If it returns false,
                    // the key event is left untouched.
                    if (owner.SimulateTabEnter())
                    {
                        // Setting returnValue to false cancels the document's default handling of
                        // this Tab. It happens only after the owner reports that it handled the
                        // Tab, so the key is never swallowed without being handled.
                        pEvtObj.returnValue = false;
                    }
                }
            }

        }

        /// <summary>
        /// Fires when the user presses and releases a key.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event.</param>
        /// <returns>S_OK if the keypress was handled; S_FALSE otherwise.</returns>
        bool HTMLDocumentEvents2.onkeypress(IHTMLEventObj pEvtObj)
        {
            // Keypress is logged only and returns a fixed true. Key handling for the owner happens
            // in keydown and keyup.
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onkeypress),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => true);
        }
        
        /// <summary>
        /// Fires when the user releases he key.
        /// </summary>
        void HTMLDocumentEvents2.onkeyup(IHTMLEventObj pEvtObj)
        {
            
            // Keyup is forwarded directly. It has no Tab handling, so only keydown can cancel a
            // Tab.
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onkeyup),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => OwnerReference.Access(owner => owner.OnHtmlKeyUp(pEvtObj)));
        }
        
        /// <summary>
        /// Fires when the user clicks the object with either mouse button.
        /// </summary>
        void HTMLDocumentEvents2.onmousedown(IHTMLEventObj pEvtObj)
        {
            
            // Mouse down, move and up are forwarded to the owner with the event object. Mouse over
            // and out are logged only.
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onmousedown),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => OwnerReference.Access(owner => owner.OnHtmlMouseDown(pEvtObj)));
        }
        
        /// <summary>
        /// Fires when the user moves the mouse over the object.
        /// </summary>
        void HTMLDocumentEvents2.onmousemove(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onmousemove),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => OwnerReference.Access(owner => owner.OnHtmlMouseMove(pEvtObj)));
        }
        
        /// <summary>
        /// Fires when the user moves the mouse pointer outside the boundaries of the object.
        /// </summary>
        void HTMLDocumentEvents2.onmouseout(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onmouseout),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }
        
        /// <summary>
        /// Fires when the user moves the mouse pointer into the object.
        /// </summary>
        void HTMLDocumentEvents2.onmouseover(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onmouseover),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }
        
        /// <summary>
        /// Fires when the user releases a mouse button while the mouse is over the object.
        /// </summary>
        void HTMLDocumentEvents2.onmouseup(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onmouseup),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => OwnerReference.Access(owner => owner.OnHtmlMouseUp(pEvtObj)));
        }

        /// <summary>
        /// Wheel input goes to the owner as a delta plus WPF modifier flags, not as the raw event
        /// object.
        /// </summary>
        bool HTMLDocumentEvents2.onmousewheel(IHTMLEventObj pEvtObj)
        {
            // The trace message reads wheelDelta through "as" with a null-conditional, so logging
            // an event without IHTMLEventObj4 shows an empty value. The handler body casts
            // directly and relies on the event object implementing both IHTMLEventObj2 and
            // IHTMLEventObj4.
            return Trace(
                Interface.HTMLDocumentEvents2, 
                nameof(HTMLDocumentEvents2.onmousewheel),
                () => string.Format("wheel: {0}".NlsNeutral(), (pEvtObj as IHTMLEventObj4)?.wheelDelta),
                () =>
                    {
                        // altKey, ctrlKey and shiftKey are read from the IHTMLEventObj2 view of
                        // the same event object.
                        var e = (IHTMLEventObj2)pEvtObj;
                        var wheelEvent = (IHTMLEventObj4)pEvtObj;
                        // Starts from None and ORs in each pressed key. Ctrl and Shift held
                        // together give Control | Shift, and no keys held gives None.
                        var modifiers = System.Windows.Input.ModifierKeys.None;
                        if (e.altKey) modifiers |= System.Windows.Input.ModifierKeys.Alt;
                        if (e.ctrlKey) modifiers |= System.Windows.Input.ModifierKeys.Control;
                        if (e.shiftKey) modifiers |= System.Windows.Input.ModifierKeys.Shift;
                        // true is passed as the first argument, the same way onclick and
                        // onselectstart call Access, so these bool handlers share the same pattern
                        // for the value returned to the document.
                        return OwnerReference.Access(
                            true, 
                            owner => owner.OnMouseWheel(wheelEvent.wheelDelta, modifiers));
                    });
        }
        
        /// <summary>
        /// Fires immediately after one or more properties of the object changes.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event.</param>
        void HTMLDocumentEvents2.onpropertychange(IHTMLEventObj pEvtObj)
        {
            
            // For property changes the message shows the changed property name instead of the
            // general event info. It is empty when the event object lacks IHTMLEventObj2.
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onpropertychange),
                () => string.Format("prop: {0}".NlsNeutral(), (pEvtObj as IHTMLEventObj2)?.propertyName),
                () => { });
        }

        /// <summary>
        /// Fires when the ready state of the object changes.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event.</param>
        void HTMLDocumentEvents2.onreadystatechange(IHTMLEventObj pEvtObj)
        {
            
            // Ready-state changes reach the owner without the event object. The owner has to read
            // the current state itself.
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onreadystatechange),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => OwnerReference.Access(owner => owner.OnReadyStateChange()));
        }
        
        /// <summary>
        /// Fires for the object when the current row changes.
        /// </summary>
        void HTMLDocumentEvents2.onrowenter(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onrowenter),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }
        
        /// <summary>
        /// Fires just before the data source control changes the current row in the object.
        /// </summary>
        bool HTMLDocumentEvents2.onrowexit(IHTMLEventObj pEvtObj)
        {
            
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onrowexit),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => true);
        }
        
        /// <summary>
        /// Fires when rows are about to be deleted from the data source.
        /// </summary>
        void HTMLDocumentEvents2.onrowsdelete(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onrowsdelete),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }
        
        /// <summary>
        /// Fires immediately after a row has become available.
        /// </summary>
        void HTMLDocumentEvents2.onrowsinserted(IHTMLEventObj pEvtObj)
        {
            
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onrowsinserted),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => { });
        }
        
        /// <summary>
        /// Fires when the selection state of the document changes.
        /// </summary>
        void HTMLDocumentEvents2.onselectionchange(IHTMLEventObj pEvtObj)
        {
            
            // Every selection change goes to the owner with its event object, while select start
            // is handled separately below.
            Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onselectionchange),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => OwnerReference.Access(owner => owner.OnHtmlSelectionChange(pEvtObj)));
        }
        
        /// <summary>
        /// Fires when the user selects some text in an HTML page.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event.</param>
        /// <returns>S_OK to cancel the event and S_FALSE to allow the browser to show the default menu.</returns>
        bool HTMLDocumentEvents2.onselectstart(IHTMLEventObj pEvtObj)
        {
            
            // The value returned for select start comes from the owner's OnHtmlSelectStart. true
            // is passed as the first argument to Access, as in onclick.
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onselectstart),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => OwnerReference.Access(true, owner => owner.OnHtmlSelectStart(pEvtObj)));
        }

        /// <summary>
        /// Fires when the user clicks the Stop button or leaves the Web page.
        /// </summary>
        /// <param name="pEvtObj">Event object that contains everything the HTML source page knows about the event.</param>
        /// <returns>S_OK to cancel the action; S_FALSE to allow the stop or navigation.</returns>
        bool HTMLDocumentEvents2.onstop(IHTMLEventObj pEvtObj)
        {
            
            // Stop is logged only and returns a fixed true.
            return Trace(
                Interface.HTMLDocumentEvents2,
                nameof(HTMLDocumentEvents2.onstop),
                () => string.Format("evt: {0}".NlsNeutral(), Diagnostic.GetEventInfo(pEvtObj)),
                () => true);
        }

        #endregion
    }
}
