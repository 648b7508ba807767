/*
 * Coordinates text editor controls within one session so that content being edited in one control
 * is shown as locked in every other control displaying equal content. FromSession stores a single
 * coordinator per session in its custom properties. Each control has at most one registration,
 * pairing it with its content and the control that currently holds the lock. LockContent,
 * UnlockContent and UnregisterContent set or clear LockedBy on the matching registrations. Each
 * change goes through ContentRegistration.Lock and Unlock, which call back to the affected control
 * unless that control is the locker itself, and raise PropertyChanged for bound views.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace RENVETIX.ElsaTia.UI.Services.TextEditing {
    public class TextEditorCoordinator {
        /// <summary>
        /// Controls are matched with Equals, so an implementation's equality decides which
        /// registration belongs to which control.
        /// </summary>
        public interface ITextEditorControl : IEquatable<ITextEditorControl> {
            void ContentLocked(TextEditorContent content, ITextEditorControl lockingControl);
            void ContentUnlocked(TextEditorContent content, ITextEditorControl lockingControl);
        }

        /// <summary>
        /// One control and the content it shows, plus the control holding the lock on that content,
        /// or null when the content is unlocked.
        /// </summary>
        public class ContentRegistration : INotifyPropertyChanged {
            public TextEditorContent Content { get; }
            public ITextEditorControl Control { get; }
            private ITextEditorControl _LockedBy;

            public ITextEditorControl LockedBy { // Notifies parent when the editor has been locked or unlocked
                get {
                    return _LockedBy;
                    
                }

                set {
                    // Compares by reference, so PropertyChanged fires only on a real change,
                    // including a change to or from null.
                    var Changed = !ReferenceEquals(_LockedBy, value);
                    _LockedBy = value;
                    if (Changed)
                        OnPropertyChanged("LockedBy");
                }
            } // LockedBy

            internal ContentRegistration(ITextEditorControl control, TextEditorContent content) {
                Contract.RequiresNotNull(control, "control");
                Contract.RequiresNotNull(content, "content");
                Content = content;
                Control = control;
            }

            /// <summary>
            /// The locking control is not called back about its own lock; that test is by
            /// reference, while the coordinator finds controls with Equals.
            /// </summary>
            internal void Lock(ITextEditorControl lockingControl) {
                Contract.RequiresNotNull(lockingControl, "lockingControl");
                LockedBy = lockingControl;
                if (!ReferenceEquals(Control, LockedBy)) {
                    Control.ContentLocked(Content, LockedBy);
                }
            } // Lock

            /// <summary>
            /// A no-op when unlocked. The callback runs before LockedBy is cleared, so a handler
            /// still sees the former locker on the registration.
            /// </summary>
            internal void Unlock() {
                if (LockedBy == null)
                    return;
                if (!ReferenceEquals(Control, LockedBy)) {
                    Control.ContentUnlocked(Content, LockedBy);
                }

                LockedBy = null;
            } // Unlock

            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string propertyName) {
                if (PropertyChanged != null) {
                    PropertyChanged.Invoke(this, new(propertyName));
                }
            } // OnPropertyChanged
        } // ContentRegistration

        /// <summary>
        /// A private key object unique to this class, so the session's custom properties hold at
        /// most one coordinator, created on the first FromSession call.
        /// </summary>
        private static readonly object CustomPropertyKey = new();

        public static TextEditorCoordinator FromSession(ProjectUiSession session) {
            Contract.RequiresNotNull(session, "session");
            var Instance = (TextEditorCoordinator)session.CustomProperties.GetOrAdd(CustomPropertyKey, na => new TextEditorCoordinator());
            return Instance;
        } // FromSession
        /// <summary>
        /// Private, so FromSession is the only way to obtain a coordinator.
        /// </summary>
        private TextEditorCoordinator() {
            Registrations = new ObservableCollection<ContentRegistration>();
        } // TextEditorCoordinator

        public ObservableCollection<ContentRegistration> Registrations { get; }

        /// <summary>
        /// Keeps one registration per control. If the control already shows equal content, nothing
        /// changes and any lock stays; other content is unregistered first. The new registration
        /// takes the lock of the first registration with equal content. Example: control A holds
        /// memo M locked by A, and control B registers M; B's registration is locked by A and B
        /// gets ContentLocked(M, A).
        /// </summary>
        public void RegisterContent(ITextEditorControl control, TextEditorContent content) {
            Contract.RequiresNotNull(control, "control");
            Contract.RequiresNotNull(content, "content");
            var ExistingRegistration = Registrations.FirstOrDefault(reg => reg.Control.Equals(control));
            if (ExistingRegistration != null) {
                if (ExistingRegistration.Content.ContentEquals(content)) {
                    return;
                }
                UnregisterContent(control);
            }
            var Registration = new ContentRegistration(control, content);
            Registrations.Add(Registration);
            // Add appends, so an earlier registration with equal content is found before the new
            // one; if none exists, the new unlocked registration is found and null is returned.
            var Lock = GetContentLockingControl(content);
            if (Lock != null) {
                Registration.Lock(Lock);
            }
        } // RegisterContent

        public void UnregisterContent(ITextEditorControl control) {
            Contract.RequiresNotNull(control, "control");

            // This local shadows the Registrations property, which is why the property is reached
            // through this below. The control's registrations are collected first and removed
            // after the loop, because removing items from an ObservableCollection while
            // enumerating it throws.
            var Registrations = new List<ContentRegistration>();

            // First releases every lock this control holds on other controls' registrations,
            // notifying those controls.
            foreach (ContentRegistration Registration in this.Registrations) { // Release any lock the control may have
                if (Registration.LockedBy != null && Registration.LockedBy.Equals(control)) {
                    Registration.Unlock();
                } // if 
                if (Registration.Control.Equals(control)) {
                    Registrations.Add(Registration);
                } // if 
            } // foreach

            this.Registrations.RemoveRange(Registrations); // Remove controls
            // A removed registration may still be locked by another control; unlocking it tells
            // its own, now unregistered, control that the content was unlocked.
            foreach (ContentRegistration ContentRegistration in Registrations) {
                ContentRegistration.Unlock();
            }
        } // UnregisterContent

        /// <summary>
        /// Returns silently unless the control is registered, its registration shows equal content
        /// and is not already locked. Every registration with equal content, including the caller's
        /// own, is then locked; only the other controls get ContentLocked. Example: A and B both
        /// show memo M and A locks it; both registrations get LockedBy = A and only B is called
        /// back.
        /// </summary>
        public void LockContent(ITextEditorControl control, TextEditorContent content) {
            Contract.RequiresNotNull(control, "control");
            Contract.RequiresNotNull(content, "content");

            var Registration = Registrations.FirstOrDefault(reg => reg.Control.Equals(control));

            if (Registration == null)
                return; // The control is not registered
            if (!Registration.Content.ContentEquals(content))
                return; // The control does not show this content
            if (Registration.LockedBy != null)
                return; // The content is already locked
            // Notify other registrations that a control is locked
            foreach (ContentRegistration otherRegistration in Registrations) {
                if (otherRegistration.Content.ContentEquals(content)) {
                    otherRegistration.Lock(control);
                }
            } // foreach 
        } // LockContent

        /// <summary>
        /// Only registrations with equal content whose locker Equals this control are released; a
        /// lock held by another control is left in place.
        /// </summary>
        public void UnlockContent(ITextEditorControl control, TextEditorContent content) {
            Contract.RequiresNotNull(content, "content");
            Contract.RequiresNotNull(control, "control");
            foreach (ContentRegistration registration in Registrations) {
                if (registration.Content.ContentEquals(content)) {
                    if (registration.LockedBy != null && registration.LockedBy.Equals(control)) {
                        registration.Unlock();
                    }
                }
            } // foreach
        } // UnlockContent

        /// <summary>
        /// Reads the lock from the first registration with equal content and relies on that one to
        /// stand for all of them.
        /// </summary>
        private ITextEditorControl GetContentLockingControl(TextEditorContent content) {
            Contract.RequiresNotNull(content, "content");
            var ExistingRegistration = Registrations.FirstOrDefault(reg => reg.Content.ContentEquals(content));
            if (ExistingRegistration == null)
                return null;
            return ExistingRegistration.LockedBy;
        } // GetContentLockingControl

    } // TextEditorCoordinator
} // RENVETIX.ATLASti.UI.Services.TextEditing
