/*
 * Carries a transaction and its conflict status to CommitConflict handlers, which choose the
 * outcome through the settable Resolution.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
  public class TransactionCommitConflictEventArgs : EventArgs
  {
    public Transaction Transaction { get; }
    public Transaction.TransactionConflictStatus ConflictStatus { get; }

    public CommitConflictResolution Resolution { get; set; }

    public TransactionCommitConflictEventArgs(Transaction transaction, Transaction.TransactionConflictStatus conflictStatus)
    {
      Contract.RequiresNotNull(transaction, "transaction");
      Contract.RequiresNotNull(conflictStatus, "conflictStatus");

      this.Transaction = transaction;
      this.ConflictStatus = conflictStatus;
      // Defaults to Abort, so the commit fails unless a handler sets ForceCommit.
      this.Resolution = CommitConflictResolution.Abort;
    }
  }
}
