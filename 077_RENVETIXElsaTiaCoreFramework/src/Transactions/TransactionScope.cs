/*
 * Wraps one started transaction so it can be used in a using block: commit and abort pass straight
 * through, and disposing settles whatever state the transaction was left in.
 */
using System;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Exceptions;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    public sealed class TransactionScope : IDisposable, ITransaction
    {
        public Transaction Transaction { get; }

        internal TransactionScope(Transaction transaction)
        {
            Contract.RequiresNotNull(transaction, nameof(transaction));
            Transaction = transaction;
        }

        public void Abort()
        {
            Transaction.Abort();
        }

        public bool Commit()
        {
            return Transaction.Commit();
        }

        /// <summary>
        /// Nests under the calling thread's ambient transaction, reusing this transaction's
        /// isolation and conflict levels, with no name and no undo registration.
        /// </summary>
        public TransactionScope NewNestedTransaction()
        {
            return TransactionManager.NewTransaction(Transaction.ReadIsolationLevel, Transaction.ConflictDetectionLevel, null, false);
        }

        void IDisposable.Dispose()
        {
            // Active means neither commit nor abort was called, so the transaction is aborted. One
            // stuck mid-commit or mid-abort is removed from the manager directly. Finished ones
            // need nothing, and any other state throws.
            switch (Transaction.State)
            {
                case TransactionState.Active:
                    Transaction.Abort();
                    break;

                case TransactionState.Committing:
                case TransactionState.Aborting:
                    Transaction.Manager.ForceCleanUp(Transaction);
                    break;

                case TransactionState.Committed:
                case TransactionState.Aborted:
                    break;

                default:
                    throw new InvalidTransactionException(String.Format("Disposing '{0}' transactions is not legal".NlsNeutral(), Transaction.State));
            }
        }
    }
}
