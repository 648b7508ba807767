/*
 * Enlists a resource that, once the work unit registers an undo group, points an existing barrier
 * at that group and clears its redo link. Its own undo step enlists a Revert resource on the same
 * reference, so the two classes take turns on each undo.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing
{
    internal class RecreateUndoBarrierTransactionResource : UndoBarrierTransactionResourceBase<UndoGroup>
    {
        #region Methods

        public static RecreateUndoBarrierTransactionResource Create(WorkUnit workUnit, ITransactionClient client, UndoRedoBarrier.Reference undoRedoBarrierReference)
        {
            return Create(
                    workUnit.Transaction.Transaction,
                    client,
                    ResourceKey,
                    () => new RecreateUndoBarrierTransactionResource(workUnit, undoRedoBarrierReference));
        }
        #endregion

        #region Protected Members

        /// <summary>
        /// Reuses the caller's reference so the barrier already in the editor history is updated
        /// rather than a new one created.
        /// </summary>
        protected RecreateUndoBarrierTransactionResource(WorkUnit workUnit, UndoRedoBarrier.Reference undoRedoBarrierReference) :
                base(workUnit, undoRedoBarrierReference)
        {
        }

        protected override void CreateUndoResource(WorkUnit workUnit, ITransactionClient client, UndoRedoBarrier.Reference undoRedoBarrierReference)
        {
            // Undoing this transaction enlists a Revert resource, which later links the same
            // barrier to the resulting redo group.
            RevertUndoBarrierTransactionResource.Create(workUnit, client, undoRedoBarrierReference);
        }

        protected override void UndoRedoRegistered(
                ITransactionClient client, TextDocumentViewer3.CommandsImplementation owner, TextDocumentViewer3 viewer, UndoRedoBarrier.Reference undoRedoBarrierReference, UndoGroup undoRedoGroup)
        {
            // The redo link is cleared first so the barrier holds only the new undo group; both
            // calls are skipped while the reference has no barrier.
            undoRedoBarrierReference.Value?.SetRedoGroup(null);
            undoRedoBarrierReference.Value?.SetUndoGroup(undoRedoGroup);
        }
        #endregion

        #region Fields

        /// <summary>
        /// A separate key per class lets a Recreate, a Revert and a first-time resource each enlist
        /// once in the same transaction.
        /// </summary>
        private static readonly object ResourceKey = new object();

        #endregion
    }
}
