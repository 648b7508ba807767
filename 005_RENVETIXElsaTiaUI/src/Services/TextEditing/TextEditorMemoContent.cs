/*
 * Editor content that wraps a single Memo, captured together with the memo's Medium at creation
 * and titled from the memo's name and change log. Identity is the memo reference, so two instances
 * for the same memo count as the same content whatever their Medium. An optional ChangeTracker
 * watches the memo and raises Changed when its Medium no longer matches the captured one, offering
 * a factory for fresh content. RegisterDeleteEvents watches the project's memo collection and
 * raises DeletedContent once the memo is gone. Dispose removes the collection handler, the base
 * undo/redo subscriptions and the tracker.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.UI.Services.TextEditing {
    public class TextEditorMemoContent : TextEditorContent {
        public Memo Memo { get; }

        /// <summary>
        /// Null when the content was created with trackChanges false, and then Medium changes go
        /// unnoticed.
        /// </summary>
        private readonly ChangeTracker CurrentChangeTracker;

        public static TextEditorMemoContent FromMemo(ProjectUiSession session, Memo memo) {
            // The short overload always tracks changes.
            return FromMemo(session, memo, true);
        } // TextEditorMemoContent

        public static TextEditorMemoContent FromMemo(ProjectUiSession session, Memo memo, bool trackChanges) {
            Contract.RequiresNotNull(session, "session");
            Contract.RequiresNotNull(memo, "memo");
            return new TextEditorMemoContent(session, memo, memo.Medium, trackChanges);
        } // TextEditorMemoContent

        /// <summary>
        /// The Medium is taken once from the memo and kept; the tracker later compares the memo's
        /// current Medium against it.
        /// </summary>
        private TextEditorMemoContent(ProjectUiSession session, Memo memo, Medium medium, bool trackChanges) : base(session, medium, GetTitle(memo), GetSubtitle(memo)) {
            Memo = memo;
            if (trackChanges) {
                CurrentChangeTracker = new(this);
            }
        } // TextEditorMemoContent

        private static UiString GetTitle(Entity entity) {
            // The format call has no format provider, so the current culture applies; a null
            // entity or name formats as empty.
            return string.Format(UiStrings.Global__Memo〳Colon〵_〳0〵, entity?.Name).UiString();
        } // GetTitle

        /// <summary>
        /// Keeps this instance's captured Medium rather than the memo's current one, and tracks
        /// changes only if this instance does. Delete events are not carried over;
        /// RegisterDeleteEvents must be called again on the clone.
        /// </summary>
        public TextEditorMemoContent Clone() {
            return new(Session, Memo, Medium, CurrentChangeTracker != null);
        } // Clone

        public override int GetContentHashCode() {
            // Hashes the memo, or 0 without one; the same memo reference always gives the same
            // hash, in line with ContentEquals.
            if (Memo != null) {
                return Memo.GetHashCode();
            }
            else {
                return 0;
            } // if
        } // GetContentHashCode

        public override bool ContentEquals(TextEditorContent other) {
            var memoContent = other as TextEditorMemoContent;
            if (memoContent == null)
                return false;
            // Any other content type is never equal. Medium is ignored, so content holding an
            // outdated Medium still equals fresh content for the same memo.
            return ReferenceEquals(Memo, memoContent.Memo);
        } // ContentEquals

        protected override bool IsAffectedByUndoOrRedoOverride(UndoRedoManager.IUndoRedoEventArgs e) {
            // Adds the deletion of the memo itself to the base check on its Medium.
            return Memo != null && e.IsObjectToBeDeletedFromDatabase(Memo);
        } // IsAffectedByUndoOrRedoOverride

        protected override void Dispose(bool disposing) {
            // The collection handler goes first, then the base undo/redo handlers, then the
            // tracker's PropertyChanged handler.
            if (RegisteredMemos != null) RegisteredMemos.CollectionChanged -= Memos_CollectionChanged;
            base.Dispose(disposing);
            CurrentChangeTracker?.Dispose();
        } // Dispose

        private INotifyCollectionChanged RegisteredMemos;

        public override void RegisterDeleteEvents() {
            // Keeps the collection it subscribed to, so that Dispose unsubscribes from that same
            // collection.
            RegisteredMemos = Session.Project.Memos;
            RegisteredMemos.CollectionChanged += Memos_CollectionChanged;
        } // RegisterDeleteEvents

        private void Memos_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            // Runs on every kind of collection change and tests only whether this memo is still
            // present, so DeletedContent fires again on each later change once the memo is gone.
            if (!Session.Project.Memos.Contains(Memo)) {
                RaiseDeletedEvent();
            } // if
        } // Memos_CollectionChanged

        /// <summary>
        /// Reacts only to Medium property changes; when the memo's Medium differs from the captured
        /// one (compared with !=), it raises Changed with a factory that builds new tracked content
        /// for the same memo.
        /// </summary>
        private class ChangeTracker {
            private readonly TextEditorMemoContent Owner;
            public ChangeTracker(TextEditorMemoContent owner) {
                Owner = owner;
                Owner.Memo.PropertyChanged += Memo_PropertyChanged;
            } // ChangeTracker
            private void Memo_PropertyChanged(object sender, PropertyChangedEventArgs e) {
                if (e.PropertyName == nameof(Memo.Medium)) {
                    if (Owner.Memo.Medium != Owner.Medium) {
                        Owner.OnChanged(() => FromMemo(Owner.Session, Owner.Memo, true));
                    } // if
                } // if
            } // Memo_PropertyChanged
            public void Dispose() {
                // Removes the only subscription the tracker makes on the memo.
                Owner.Memo.PropertyChanged -= Memo_PropertyChanged;
            } // Dispose
        } // ChangeTracker
    } // TextEditorMemoContent
} // RENVETIX.ATLASti.UI.Services.TextEditing
