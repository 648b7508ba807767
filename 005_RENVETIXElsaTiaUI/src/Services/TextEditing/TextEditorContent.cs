/*
 * Base class for the content shown in a text editor, tying it to a session, an optional Medium and
 * a title and subtitle for display. On construction it subscribes to the session's undo/redo
 * events: the before-phase events set a sticky flag when the Medium or subclass-specific state is
 * affected, and the after-phase events then raise AffectedByUndoOrRedo. That event and Changed are
 * always raised on the dispatcher thread that owns the object, queued asynchronously when raised
 * from elsewhere. Subclasses supply identity through GetContentHashCode and ContentEquals, may
 * hook deletion sources in RegisterDeleteEvents, and must call the base Dispose to drop the
 * undo/redo subscriptions.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Globalization;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.UI.Services.TextEditing {
    public abstract class TextEditorContent : DispatcherObject {
        /// <summary>
        /// Only session is checked; medium and both strings may be null. The four subscriptions
        /// made here keep this object reachable from the UndoRedoManager until Dispose removes
        /// them.
        /// </summary>
        protected TextEditorContent(ProjectUiSession session, Medium medium, UiString descriptionTitle, UiString descriptionSubtitle) {
            Contract.RequiresNotNull(session, "session");
            Session = session;
            Medium = medium;
            DescriptionTitle = descriptionTitle;
            DescriptionSubtitle = descriptionSubtitle;
            session.UndoRedoManager.Undoing += OnUndoing;
            session.UndoRedoManager.Redoing += OnRedoing;
            session.UndoRedoManager.Undone += OnUndone;
            session.UndoRedoManager.Redone += OnRedone;
        } // TextEditorContent

        public event EventHandler AffectedByUndoOrRedo;

        public ProjectUiSession Session { get; }

        public Medium Medium { get; }

        /// <summary>
        /// GetContentHashCode and ContentEquals define when two instances show the same content;
        /// the coordinator matches registrations and locks through ContentEquals.
        /// </summary>
        public abstract int GetContentHashCode();

        public abstract bool ContentEquals(TextEditorContent other);

        public UiString DescriptionTitle { get; }
        public UiString DescriptionSubtitle { get; }

        protected static UiString GetSubtitle(Entity entity) {
            // Prefers the last modification entry and falls back to the creation entry; a null
            // entity or change log leaves the entry null, which yields UiString.Null.
            var logEntry = entity?.ChangeLog?.LastModificationEntry;
            logEntry ??= entity?.ChangeLog?.CreationEntry;
            return GetSubtitle(logEntry);
        } // GetSubtitle

        protected static UiString GetSubtitle(ChangeLogEntry logEntry) {
            if (logEntry == null)
                return UiString.Null;
            // A timestamp equal to DateTime.MinValue or reported as default by IsDefaultDateTime
            // has no usable time, so only the author's name is shown; otherwise the timestamp is
            // formatted with the current culture.
            if (logEntry.Timestamp == DateTime.MinValue || logEntry.Timestamp.IsDefaultDateTime()) {
                return string.Format(CultureInfo.CurrentCulture, UiStrings.TextEditorContent__Edited_by_〳0〵, ((Entity)logEntry.Author)?.Name).UiString();
            } // if 
            return string.Format(CultureInfo.CurrentCulture, UiStrings.TextEditorContent__Edited_〳0〳Colon〵g〵_by_〳1〵, logEntry.Timestamp, ((Entity)logEntry.Author)?.Name).UiString();
        } // GetSubtitle

        /// <summary>
        /// Sticky: OnUndoingOrRedoing only ever sets it to true, and nothing in this class clears
        /// it, so callers reset it through the public setter.
        /// </summary>
        public bool WasAffectedByUndoOrRedo { get; set; }

        private void OnRedoing(object sender, UndoRedoManager.UndoRedoEventArgs<RedoGroup> e) {
            this.OnUndoingOrRedoing(e);
        } // OnRedoing
        private void OnUndoing(object sender, UndoRedoManager.UndoRedoEventArgs<UndoGroup> e) {
            this.OnUndoingOrRedoing(e);
        } // OnUndoing
        private void OnRedone(object sender, UndoRedoManager.UndoRedoEventArgs<RedoGroup> e) {
            this.OnUndoneOrRedone(e);
        } // OnRedone
        private void OnUndone(object sender, UndoRedoManager.UndoRedoEventArgs<UndoGroup> e) {
            this.OnUndoneOrRedone(e);
        } // OnUndone

        private bool OnUndoingOrRedoing(UndoRedoManager.IUndoRedoEventArgs e) {
            // Once the flag is true, the short-circuit skips both checks. A null Medium skips the
            // deletion test and leaves the decision to the subclass override.
            WasAffectedByUndoOrRedo = WasAffectedByUndoOrRedo || (Medium != null && e.IsObjectToBeDeletedFromDatabase(Medium)) || IsAffectedByUndoOrRedoOverride(e);
            return WasAffectedByUndoOrRedo;
        } // OnUndoingOrRedoing
        private bool OnUndoneOrRedone(UndoRedoManager.IUndoRedoEventArgs e) {
            // Raises the event on the owning dispatcher thread: directly when already on it,
            // otherwise through InvokeAsync, in which case handlers run later than this method
            // returns.
            if (WasAffectedByUndoOrRedo) {
                if (CheckAccess()) {
                    AffectedByUndoOrRedo?.Invoke(this, EventArgs.Empty);
                }
                else {
                    Dispatcher.InvokeAsync(() => {
                        AffectedByUndoOrRedo?.Invoke(this, EventArgs.Empty);
                    });
                }
            }
            return WasAffectedByUndoOrRedo;
        } // OnUndoneOrRedone

        /// <summary>
        /// Subclass hook for checks beyond the Medium; it is called during the before-phase events.
        /// </summary>
        protected abstract bool IsAffectedByUndoOrRedoOverride(UndoRedoManager.IUndoRedoEventArgs e);

        public void Dispose() {
            // Do not change this code. Put cleanup code in Dispose(ByVal disposing As Boolean) method
            Dispose(true);
            // Stops the finalizer from running Dispose(false) and unsubscribing a second time.
            GC.SuppressFinalize(this);
        } // Dispose

        /// <summary>
        /// While the undo/redo subscriptions exist, the manager's delegates keep this object
        /// reachable, so this finalizer can only run after Dispose or once the manager itself is
        /// unreachable.
        /// </summary>
        ~TextEditorContent() {
            Dispose(false);
        } // Finalize

        protected virtual void Dispose(bool disposing) {
            // Both the disposing and the finalizer paths unsubscribe; overrides must call this
            // base method or the undo/redo handlers stay attached.
            Session.UndoRedoManager.Undoing -= OnUndoing;
            Session.UndoRedoManager.Redoing -= OnRedoing;
            Session.UndoRedoManager.Undone -= OnUndone;
            Session.UndoRedoManager.Redone -= OnRedone;
        } // Dispose
        public delegate void DeletedContentHandler();

        /// <summary>
        /// Raised through RaiseDeletedEvent; subclasses decide when, using what they hook in
        /// RegisterDeleteEvents.
        /// </summary>
        public event DeletedContentHandler DeletedContent;

        /// <summary>
        /// Does nothing by default; a subclass overrides it to watch the source that tells it its
        /// content was removed.
        /// </summary>
        public virtual void RegisterDeleteEvents() {
        } // RegisterDeleteEvents

        /// <summary>
        /// Unlike Changed and AffectedByUndoOrRedo, this runs handlers on the caller's thread with
        /// no dispatcher marshalling.
        /// </summary>
        protected void RaiseDeletedEvent() {
            if (DeletedContent != null) {
                DeletedContent();
            }
        } // RaiseDeleteEvent

        public event EventHandler<ChangedEventArgs> Changed;
        /// <summary>
        /// The factory is not invoked here; it travels in the event args so that handlers can build
        /// replacement content only if they want it.
        /// </summary>
        protected void OnChanged(Func<TextEditorContent> contentFactory) {
            if (CheckAccess()) {
                Changed?.Invoke(this, new ChangedEventArgs(contentFactory));
            }
            else {
                Dispatcher.InvokeAsync(() => {
                    Changed?.Invoke(this, new ChangedEventArgs(contentFactory));
                });
            }
        } // OnChanged

        /// <summary>
        /// Each GetContent call invokes the factory again, so repeated calls may return separate
        /// instances.
        /// </summary>
        public class ChangedEventArgs : EventArgs {
            private readonly Func<TextEditorContent> ContentFactory;
            internal ChangedEventArgs(Func<TextEditorContent> factory) {
                Contract.RequiresNotNull(factory, "factory");
                ContentFactory = factory;
            }

            public TextEditorContent GetContent() {
                return ContentFactory();
            }
        } // ChangedEventArgs

        /// <summary>
        /// Diagnostic text: title, subtitle, then the Medium after '#', empty when there is none.
        /// </summary>
        public override string ToString() {
            return $"{DescriptionTitle} {DescriptionSubtitle} #{Medium?.ToString()}";
        } // ToString
    } // TextEditorContent
} // RENVETIX.ATLASti.UI.Services.TextEditing
