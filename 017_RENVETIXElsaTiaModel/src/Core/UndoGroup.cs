/*
 * Wraps a framework undo group as an undo/redo stack entry with a title that is not blank. It
 * forwards the prepare, undo and cleanup steps to that group and disposes it when the entry is
 * discarded.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.Model.Core
{
    public sealed class UndoGroup : UndoRedoStackItem
    {
        private readonly RENVETIX.ElsaTia.CoreFramework.Transactions.UndoGroup Commands;

        internal override RENVETIX.ElsaTia.CoreFramework.Transactions.UndoGroup InternalCommands { get { return this.Commands; } }

        public UndoGroup(string title, RENVETIX.ElsaTia.CoreFramework.Transactions.UndoGroup commands) :
            base(title)
        {
            Contract.RequiresNotEmptyOrWhiteSpace(title, "title");
            Contract.RequiresNotNull(commands, "commands");
            this.Commands = commands;
        }

        internal void PrepareUndo()
        {
            this.Commands.PrepareUndo();
        }

        internal void Undo(WorkUnit workUnit)
        {
            // The work unit reaches the wrapped group only inside this parameter object.
            var parms = new WorkUnitUndoParameters(workUnit);
            this.Commands.Undo(parms);
        }

        internal void CleanupUndo()
        {
            this.Commands.CleanupUndo();
        }

        protected override void DiscardOverride()
        {
            // The entry owns the wrapped group, so discarding the entry also disposes the group.
            this.Commands.Dispose();
        }
    }
}
