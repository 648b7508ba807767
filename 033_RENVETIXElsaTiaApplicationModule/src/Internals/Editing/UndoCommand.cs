/*
 * Undo command registered with the transaction framework. When undone, it fetches the barrier's
 * client and, for work-unit undos only, calls the stored action. That action enlists the opposite
 * barrier resource in the undoing work unit.
 */
using System;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using UndoGroup = RENVETIX.ElsaTia.CoreFramework.Transactions.UndoGroup;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing
{
    internal class UndoCommand : IUndoCommand
    {
        #region Methods

        public void Undo(UndoParameters parameters, UndoGroup undoGroup)
        {
            // Returns quietly if no barrier was ever stored or its client has been collected,
            // since the barrier holds the client only weakly.
            var client = UndoRedoBarrierReference?.Value?.GetClient();
            if (client == null)
                return;

            // Only work-unit undos supply the WorkUnit needed to enlist a resource; other
            // parameter types are ignored.
            var wuUndoParameters = parameters as WorkUnitUndoParameters;
            if (wuUndoParameters == null)
                return;

            CreateResourceAction(wuUndoParameters.WorkUnit, client, UndoRedoBarrierReference);
        }

        #endregion

        #region Construction
        public UndoCommand(UndoRedoBarrier.Reference undoRedoBarrierReference, Action<WorkUnit, ITransactionClient, UndoRedoBarrier.Reference> createResourceAction)
        {
            UndoRedoBarrierReference = undoRedoBarrierReference;
            CreateResourceAction = createResourceAction;
        }

        #endregion

        #region Fields
        private readonly UndoRedoBarrier.Reference UndoRedoBarrierReference;
        private readonly Action<WorkUnit, ITransactionClient, UndoRedoBarrier.Reference> CreateResourceAction;
        #endregion

        #region Interface IDisposable Implementation

        /// <summary>
        /// Nothing to release: the command holds only a reference holder and a delegate.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
