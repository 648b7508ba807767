/*
 * Holds an undo group recorded as a redo entry and replays it by running that group's undo steps.
 * Prepare, Redo and Cleanup pass straight through to PrepareUndo, Undo and CleanupUndo, and
 * discarding the entry disposes the group.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Core
{
    public sealed class RedoGroup : UndoRedoStackItem
    {
        private readonly CoreFramework.Transactions.UndoGroup Commands;

        internal override CoreFramework.Transactions.UndoGroup InternalCommands { get { return Commands; } }

        public RedoGroup(string title, CoreFramework.Transactions.UndoGroup commands)
            : base (title)
        {
            Contract.RequiresNotEmptyOrWhiteSpace(title, "title");
            Contract.RequiresNotNull(commands, "commands");
            Commands = commands;
        }

        internal void PrepareRedo()
        {
            Commands.PrepareUndo();
        }

        internal void Redo(WorkUnit workUnit)
        {
            // The group's Undo takes its parameters wrapped around the given work unit.
            var undoParameters = new WorkUnitUndoParameters(workUnit);
            Commands.Undo(undoParameters);
        }

        internal void CleanupRedo()
        {
            Commands.CleanupUndo();
        }

        protected override void DiscardOverride()
        {
            Commands.Dispose();
        }
    }
}
