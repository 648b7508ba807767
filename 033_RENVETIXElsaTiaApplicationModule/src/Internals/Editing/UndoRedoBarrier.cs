/*
 * Rich-edit history item that marks where a project transaction sits in the editor's undo stack.
 * It holds its client, undo group and redo group weakly and listens for each group's Discarded
 * event. When the undo group is discarded, clearing of the editor's undo history is queued on the
 * dispatcher. Undo and redo are passed to the client's commands. If the undo is declined and this
 * is the current history item, the editor's own Undo is queued at Loaded priority.
 */
using System;
using System.Windows.Threading;
using DevExpress.Office.History;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Model.History;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing
{
    internal class UndoRedoBarrier : RichEditHistoryItem
    {
        #region Methods

        public ITransactionClient GetClient()
        {
            return ClientReference.GetTarget();
        }

        public UndoGroup GetUndoGroup()
        {
            return UndoGroupReference.GetTarget();
        }
        public void SetUndoGroup(UndoGroup undoGroup)
        {
            // The old group is unhooked before the new one is stored, so at most one undo group is
            // subscribed and a stale group's discard cannot reach this barrier.
            var oldUndoGroup = GetUndoGroup();
            if (oldUndoGroup != null)
                oldUndoGroup.Discarded -= UndoGroup_Discarded;
            UndoGroupReference.SetTarget(undoGroup);
            if (undoGroup != null)
                undoGroup.Discarded += UndoGroup_Discarded;
        }
        /// <summary>
        /// Drops the link, then queues the history clear at Loaded priority, after the current
        /// dispatcher work; nothing is queued if the client was collected.
        /// </summary>
        private void UndoGroup_Discarded(object sender, EventArgs e)
        {
            SetUndoGroup(null);
            GetClient()?.Viewer.Dispatcher.InvokeAsync(DiscardPreceedingUndoStack, DispatcherPriority.Loaded);
        }

        public RedoGroup GetRedoGroup()
        {
            return RedoGroupReference.GetTarget();
        }

        public void SetRedoGroup(RedoGroup redoGroup)
        {
            var oldRedoGroup = GetRedoGroup();
            if (oldRedoGroup != null)
                oldRedoGroup.Discarded -= RedoGroup_Discarded;
            RedoGroupReference.SetTarget(redoGroup);
            if (redoGroup != null)
                redoGroup.Discarded += RedoGroup_Discarded;
        }
        /// <summary>
        /// Only the link is dropped; a discarded redo group leaves the editor history untouched.
        /// </summary>
        private void RedoGroup_Discarded(object sender, EventArgs e)
        {
            SetRedoGroup(null);
        }

        private void DiscardPreceedingUndoStack()
        {
            // With developer tools on, errors from the worker propagate; otherwise they are
            // swallowed.
            if (RENVETIX.ElsaTia.Common.Diagnostics.Developer.ShowDeveloperTools)
            {
                DiscardPreceedingUndoStackWorker();
            }
            else
            {
                try
                {
                    DiscardPreceedingUndoStackWorker();
                }
                catch (Exception)
                {
                }
            }
        }

        private void DiscardPreceedingUndoStackWorker()
        {
            var items = DocumentModel.History.Items;
            // If the editor has already removed this barrier from its history, the clear is
            // skipped.
            if (!items.Contains(this))
                return;

            var owner = GetClient()?.Commands;
            if (owner == null)
                return;

            // Clears the whole editor undo history, then refreshes the commands so their state
            // matches the emptied history.
            owner.Viewer.DocumentControl.ClearUndo();
            owner.UpdateCommands();
        }

        #endregion

        #region Construction

        public UndoRedoBarrier(PieceTable pieceTable, ITransactionClient client, UndoGroup undoGroup)
            : base(pieceTable)
        {
            Contract.RequiresNotNull(client, "client");
            Contract.RequiresNotNull(undoGroup, "undoGroup");

            // Weak references keep this history item from holding the client, the viewer or the
            // groups alive.
            ClientReference = new System.WeakReference<ITransactionClient>(client);
            UndoGroupReference = new System.WeakReference<UndoGroup>(null);
            RedoGroupReference = new System.WeakReference<RedoGroup>(null);
            // Routed through SetUndoGroup so the Discarded handler is attached at once.
            SetUndoGroup(undoGroup);
        }
        #endregion

        #region DevExpress Editor History Stack Event Handlers

        protected override void UndoCore()
        {
            // With no client, null == false evaluates to false, so nothing happens; only an
            // explicit false reply leads to the fallback.
            if (GetClient()?.Commands.UndoBarrier(this) == false)
            {
                var currentHistoryItem = DocumentModel?.History?.Current;
                // The fallback applies only while this barrier is the history's current item.
                if (this != currentHistoryItem)
                    return;

                var owner = GetClient()?.Commands;
                if (owner == null)
                    return;

                // Queued at Loaded priority, so the editor's Undo runs after the current undo call
                // has returned rather than inside it.
                owner.Viewer.Dispatcher.InvokeAsync(() => owner.Viewer.DocumentControl?.Undo(), DispatcherPriority.Loaded);
            }
        }

        protected override void RedoCore()
        {
            // Redo has no fallback; it does nothing when the client is gone.
            GetClient()?.Commands.RedoBarrier(this);
        }
        #endregion

        #region Overrides of RichEditHistoryItem
        /// <summary>
        /// Unhooks both groups' Discarded handlers, so a later discard no longer calls back into a
        /// disposed item.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            SetUndoGroup(null);
            SetRedoGroup(null);
        }
        #endregion

        #region Fields

        private readonly WeakReference<ITransactionClient> ClientReference;
        private readonly WeakReference<UndoGroup> UndoGroupReference;
        private readonly WeakReference<RedoGroup> RedoGroupReference;
        #endregion

        #region Nested type: Reference
        /// <summary>
        /// Mutable holder shared by a transaction resource and its undo commands, so a barrier
        /// created after commit is visible to commands registered before it.
        /// </summary>
        public class Reference
        {
            #region Properties

            public UndoRedoBarrier Value { get; set; }
            #endregion
        }
        #endregion
    }
}
