/*
 * Carries the transaction to the Prepared, Committing, Committed, Aborting and Aborted events and
 * to the manager's matching handlers.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
  public class TransactionEventArgs : EventArgs
  {
    public Transaction Transaction { get; }

    public TransactionEventArgs(Transaction transaction)
    {
      Contract.RequiresNotNull(transaction, "transaction");

      this.Transaction = transaction;
    }
  }
}
