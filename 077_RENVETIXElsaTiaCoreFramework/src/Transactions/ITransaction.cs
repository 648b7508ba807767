namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    /// <summary>
    /// What a transaction and the scope that owns it have in common, so callers can take either.
    /// </summary>
    public interface ITransaction
    {
        /// <summary>
        /// The transaction itself: the transaction for a <see cref="Transactions.Transaction"/>, the
        /// scoped one for a <see cref="TransactionScope"/>.
        /// </summary>
        Transaction Transaction { get; }

        /// <summary>
        /// Starts a transaction nested in the ambient one, with the same isolation and conflict
        /// detection levels.
        /// </summary>
        TransactionScope NewNestedTransaction();

        /// <summary>
        /// Commits the transaction; true when it committed. A transaction that fails validation is
        /// aborted and throws <see cref="Exceptions.TransactionAbortedException"/>.
        /// </summary>
        bool Commit();

        /// <summary>
        /// Aborts the transaction, and first any active inner one.
        /// </summary>
        void Abort();
    }
}
