/*
 * First-time barrier resource for an edit. It starts with an empty reference, and once the work
 * unit registers its undo group it builds an UndoRedoBarrier and adds it to the rich-edit document
 * history on the UI thread. Its undo step is a Revert resource on the same reference, so later
 * undo and redo reuse this barrier.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing
{
    internal class UndoBarrierTransactionResource : UndoBarrierTransactionResourceBase<UndoGroup>
    {
        #region Methods

        public static UndoBarrierTransactionResource Create(WorkUnit workUnit, ITransactionClient client)
        {
            return Create(
                    workUnit.Transaction.Transaction,
                    client,
                    ResourceKey,
                    () => new UndoBarrierTransactionResource(workUnit));
        }
        #endregion

        #region Construction

        /// <summary>
        /// Each transaction gets a fresh reference whose Value stays null until UndoRedoRegistered
        /// stores the new barrier.
        /// </summary>
        private UndoBarrierTransactionResource(WorkUnit workUnit) :
                base(workUnit, new UndoRedoBarrier.Reference())
        {
        }
        #endregion

        #region Protected Members

        protected override void CreateUndoResource(WorkUnit workUnit, ITransactionClient client, UndoRedoBarrier.Reference undoRedoBarrierReference)
        {
            RevertUndoBarrierTransactionResource.Create(workUnit, client, undoRedoBarrierReference);
        }

        protected override void UndoRedoRegistered(
                ITransactionClient client, TextDocumentViewer3.CommandsImplementation owner, TextDocumentViewer3 viewer, UndoRedoBarrier.Reference undoRedoBarrierReference, UndoGroup undoRedoGroup)
        {
            // The history is changed on the viewer's dispatcher; called from that thread, Invoke
            // runs the delegate at once.
            viewer.Dispatcher.Invoke(() =>
            {
                var documentModel = owner.Viewer?.DocumentControl?.DocumentModel;
                // With no loaded document there is no history to extend, and the reference keeps a
                // null Value.
                if (documentModel != null)
                {
                    // The Modified flag is saved and restored in finally, so adding the barrier
                    // leaves it as it was, even if Add throws.
                    bool modified = documentModel.Modified;
                    try
                    {
                        // The barrier goes into the shared reference in the same expression, so
                        // undo commands registered earlier can reach it.
                        documentModel.History.Add(undoRedoBarrierReference.Value = new UndoRedoBarrier(documentModel.MainPieceTable, client, undoRedoGroup));
                    }
                    finally
                    {
                        documentModel.Modified = modified;
                    }
                }
            });
        }
        #endregion

        #region Fields

        private static readonly object ResourceKey = new object();
        #endregion
    }
}
