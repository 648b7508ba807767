using System;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    /// <summary>
    /// One step of an undo record, registered by a resource in <see cref="UndoContext"/> while its
    /// transaction prepares. Disposing releases it without undoing.
    /// </summary>
    public interface IUndoCommand : IDisposable
    {
        /// <summary>
        /// Reverts the change; <paramref name="parameters"/> carries the transaction the undo runs
        /// in.
        /// </summary>
        void Undo(UndoParameters parameters, UndoGroup undoGroup);
    }
}
