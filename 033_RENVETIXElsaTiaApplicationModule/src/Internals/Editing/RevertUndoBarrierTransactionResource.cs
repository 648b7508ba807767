/*
 * Enlists a resource that, once the work unit registers a redo group, points an existing barrier
 * at that group and clears its undo link. Its own undo step enlists a Recreate resource on the
 * same reference, so the two classes take turns on each undo.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing
{
    internal class RevertUndoBarrierTransactionResource : UndoBarrierTransactionResourceBase<RedoGroup>
    {
        #region Methods

        public static RevertUndoBarrierTransactionResource Create(WorkUnit workUnit, ITransactionClient client, UndoRedoBarrier.Reference undoRedoBarrierReference)
        {
            return Create(
                    workUnit.Transaction.Transaction,
                    client,
                    ResourceKey,
                    () => new RevertUndoBarrierTransactionResource(workUnit, undoRedoBarrierReference));
        }
        #endregion

        #region Protected Members

        /// <summary>
        /// Shares the caller's reference, so the barrier found in the editor history is the one
        /// updated here.
        /// </summary>
        protected RevertUndoBarrierTransactionResource(WorkUnit workUnit, UndoRedoBarrier.Reference undoRedoBarrierReference) :
                base(workUnit, undoRedoBarrierReference)
        {
        }

        protected override void CreateUndoResource(WorkUnit workUnit, ITransactionClient client, UndoRedoBarrier.Reference undoRedoBarrierReference)
        {
            // Undoing this step enlists a Recreate resource, which later links the barrier back to
            // a fresh undo group.
            RecreateUndoBarrierTransactionResource.Create(workUnit, client, undoRedoBarrierReference);
        }

        protected override void UndoRedoRegistered(
                ITransactionClient client, TextDocumentViewer3.CommandsImplementation owner, TextDocumentViewer3 viewer, UndoRedoBarrier.Reference undoRedoBarrierReference, RedoGroup undoRedoGroup)
        {
            // The undo link is dropped first, which also unhooks its Discarded handler, before the
            // redo group is attached.
            undoRedoBarrierReference.Value?.SetUndoGroup(null);
            undoRedoBarrierReference.Value?.SetRedoGroup(undoRedoGroup);
        }
        #endregion

        #region Fields

        /// <summary>
        /// Per-class key, so this resource never collides with a Recreate or first-time resource
        /// enlisted in the same transaction.
        /// </summary>
        private static readonly object ResourceKey = new object();

        #endregion
    }
}
