/*
 * Shared logic for barrier resources. Prepare registers an UndoCommand that holds the barrier
 * reference and the subclass's CreateUndoResource. Finalize subscribes to the work unit's
 * UndoRedoRegistered event. When that event reports a registration for this client's session, the
 * registered item is cast to TUndoRedoGroup and handed to the subclass's UndoRedoRegistered on the
 * viewer's dispatcher. Each subclass decides there how the barrier is linked to that group.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing
{
    internal abstract class UndoBarrierTransactionResourceBase<TUndoRedoGroup> : TransactionResource
            where TUndoRedoGroup : UndoRedoStackItem
    {
        #region Methods

        protected abstract void CreateUndoResource(WorkUnit workUnit, ITransactionClient client, UndoRedoBarrier.Reference undoRedoBarrierReference);

        protected abstract void UndoRedoRegistered(ITransactionClient client, TextDocumentViewer3.CommandsImplementation owner, TextDocumentViewer3 viewer, UndoRedoBarrier.Reference undoRedoBarrierReference, TUndoRedoGroup undoRedoGroup);
        #endregion

        #region Construction

        protected UndoBarrierTransactionResourceBase(WorkUnit workUnit, UndoRedoBarrier.Reference undoRedoBarrierReference)
        {
            WorkUnit = workUnit;
            UndoRedoBarrierReference = undoRedoBarrierReference;
        }

        #endregion

        #region Protected Members

        protected override void Prepare(ITransactionClient client, Transaction transaction, UndoContext undoContext)
        {
            // The method group binds this instance's CreateUndoResource; undoing later enlists the
            // opposite resource in the undoing work unit.
            undoContext.RegisterUndoCommand(client, new UndoCommand(UndoRedoBarrierReference, CreateUndoResource));
        }

        protected override void Finalize(ITransactionClient client, Transaction transaction)
        {
            // Subscribing only on final commit means an aborted transaction never reaches the
            // barrier; the lambda captures the reference and the client.
            WorkUnit.UndoRedoRegistered += (s, e) => WorkUnit_UndoRedoRegistered(UndoRedoBarrierReference, client, e);
        }
        #endregion

        #region WorkUnit Event Handlers

        private void WorkUnit_UndoRedoRegistered(UndoRedoBarrier.Reference undoRedoBarrierReference, ITransactionClient client, WorkUnit.UndoRedoRegisteredEventArgs e)
        {
            // The cast requires the client's session to be a ProjectUiSession; anything else
            // throws InvalidCastException.
            var session = (ProjectUiSession) client.Session;
            // SingleOrDefault gives null when no registration matches this session, which ends the
            // handler, and throws if more than one matches.
            var reg = e.Registrations.SingleOrDefault(r => r.ProjectSession == session);
            if (reg == null)
                return;

            // By now the reference must exist; its Value may still be empty on the first edit and
            // is set by the override. A null reference throws InvalidOperationException.
            Contract.RequiresNot<InvalidOperationException>(
                    undoRedoBarrierReference != null,
                    "The undoRedoBarrierReference must not be null when the UndoRedoRegistered event was triggered.");

            // The cast expects UndoGroup for first-time and Recreate resources and RedoGroup for
            // Revert; a mismatch throws InvalidCastException.
            client.Viewer.Dispatcher.Invoke(() => UndoRedoRegistered(
                    client: client,
                    owner: client.Commands,
                    viewer: client.Viewer,
                    undoRedoBarrierReference: undoRedoBarrierReference,
                    undoRedoGroup: (TUndoRedoGroup) reg.UndoRedoItem));
        }
        #endregion

        #region Fields

        protected readonly WorkUnit WorkUnit;
        protected readonly UndoRedoBarrier.Reference UndoRedoBarrierReference;
        #endregion
    }
}
