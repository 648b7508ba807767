/*
 * Adapts the framework's ITransactionResource to two hooks. Prepare runs only when the transaction
 * carries an undo context. Finalize runs when the root transaction commits. Nested commits, aborts
 * and cleanup do nothing. The static Create finds or enlists one resource per transaction, client
 * and key, so repeated calls within one transaction share an instance.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing
{
    internal abstract class TransactionResource : ITransactionResource
    {
        #region Methods

        protected abstract void Prepare(ITransactionClient client, Transaction transaction, UndoContext undoContext);

        protected abstract void Finalize(ITransactionClient client, Transaction transaction);

        protected static TTransactionResource Create<TTransactionResource>(
                Transaction transaction, ITransactionClient client, object resourceKey, System.Func<TTransactionResource> factory)
                where TTransactionResource : TransactionResource
        {
            // The cast relies on every resource under this client and key being of one type; a
            // different type would throw InvalidCastException.
            TTransactionResource resource = (TTransactionResource) transaction.GetEnlistedResourceOrNull(client, resourceKey);
            if (resource == null)
            {
                resource = factory();
                // Enlisting the new instance makes later Create calls in this transaction return
                // it instead of building a second one.
                transaction.EnlistResource(client, resourceKey, resource);
            }
            return resource;
        }
        #endregion

        #region Interface ITransactionResource Implementation

        bool ITransactionResource.Prepare(Transaction transaction, TransactionEnlistmentKey enlistmentKey, UndoContext undoContext)
        {
            // With no undo context nothing is registered, but the resource still votes to commit
            // by returning true.
            if (undoContext != null)
            {
                // The enlistment key carries the client passed to Create, so this cast holds for
                // resources made through it.
                ITransactionClient client = (ITransactionClient) enlistmentKey.Client;
                Prepare(client, transaction, undoContext);
            }
            return true;
        }

        void ITransactionResource.CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
        {
            ITransactionClient client = (ITransactionClient) enlistmentKey.Client;
            Finalize(client, transaction);
        }

        /// <summary>
        /// Commits of nested transactions are ignored; only the final root commit reaches Finalize.
        /// </summary>
        void ITransactionResource.CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
        {
        }

        void ITransactionResource.AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
        {
        }

        void ITransactionResource.AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
        {
        }

        void ITransactionResource.CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey)
        {
        }

        ITransactionResource ITransactionResource.CreateReadIsolationCopy(RootTransaction sourceTransaction, RootTransaction targetTransaction, TransactionEnlistmentKey enlistmentKey)
        {
            throw new System.NotImplementedException();
        }
        #endregion
    }
}
