/*
 * Carries the transaction being prepared to Preparing handlers; setting Cancel to true makes its
 * commit fail.
 */
using System.ComponentModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
  public class TransactionCancelEventArgs : CancelEventArgs
  {
    public Transaction Transaction { get; }

    public TransactionCancelEventArgs(Transaction transaction)
    {
      Contract.RequiresNotNull(transaction, "transaction");

      this.Transaction = transaction;
    }
  }
}
