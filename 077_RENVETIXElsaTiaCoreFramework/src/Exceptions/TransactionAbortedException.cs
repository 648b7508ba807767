/*
 * Exception that can carry a Transaction.TransactionConflictStatus. Only the constructor taking
 * one records it; the others leave ConflictStatus at its default value.
 */
using System;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.CoreFramework.Exceptions
{
  public class TransactionAbortedException : Exception
  {
    public TransactionAbortedException()
    {
    }

    public TransactionAbortedException(string message)
      : base(message)
    {
    }

    public TransactionAbortedException(string message, Exception inner)
      : base(message, inner)
    {
    }

    public TransactionAbortedException(string message, Transaction.TransactionConflictStatus conflictStatus)
      :base(message)
    {
      ConflictStatus = conflictStatus;
    }

    public Transaction.TransactionConflictStatus ConflictStatus { get; }
  }
}
