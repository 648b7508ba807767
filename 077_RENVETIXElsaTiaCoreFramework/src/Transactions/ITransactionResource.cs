namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    /// <summary>
    /// A resource enlisted in a transaction under a <see cref="TransactionEnlistmentKey"/>. The
    /// transaction calls it through its life cycle: <see cref="Prepare"/> before the commit, then
    /// <see cref="CommitFinal"/> (root) or <see cref="CommitToOuter"/> (nested), or on abort
    /// <see cref="AbortFinal"/> or <see cref="AbortToOuter"/>, and <see cref="CleanUp"/> last in
    /// every case.
    /// </summary>
    public interface ITransactionResource
    {
        /// <summary>
        /// Votes on the commit; false makes the transaction abort. <paramref name="undoContext"/> is
        /// the root transaction's undo record (null for nested transactions and when no undo is
        /// recorded); undo commands are registered there.
        /// </summary>
        bool Prepare(Transaction transaction, TransactionEnlistmentKey enlistmentKey, UndoContext undoContext);

        /// <summary>
        /// Makes the changes of the root transaction final.
        /// </summary>
        void CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey);

        /// <summary>
        /// Hands the changes of a nested transaction on to its outer transaction.
        /// </summary>
        void CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey);

        /// <summary>
        /// Drops the changes of the aborted root transaction.
        /// </summary>
        void AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey);

        /// <summary>
        /// Drops the changes of an aborted nested transaction; the outer transaction keeps its own.
        /// </summary>
        void AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey);

        /// <summary>
        /// Runs after commit or abort, once every event handler has run.
        /// </summary>
        void CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey);

        /// <summary>
        /// Under <see cref="ReadIsolationLevel.ReadSerialized"/>: a copy of this resource that
        /// <paramref name="targetTransaction"/> enlists before <paramref name="sourceTransaction"/>
        /// commits, so its reads stay stable.
        /// </summary>
        ITransactionResource CreateReadIsolationCopy(RootTransaction sourceTransaction, RootTransaction targetTransaction, TransactionEnlistmentKey enlistmentKey);

        /// <summary>
        /// Whether the resource holds data changes of the transaction. A resource that carries no
        /// data (only notifications or barriers) reports none.
        /// </summary>
        bool HasChanges => false;
    }
}
