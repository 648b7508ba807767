/*
 * Tracks transactions per thread and for the whole process: each thread has its own innermost
 * (ambient) transaction, while one shared TransactionManager instance keeps the set of all active
 * transactions under SyncRoot. The static NewTransaction and ExecuteWithinNewTransaction helpers
 * go through Current.StartTransaction. It nests a new transaction under the thread's ambient one,
 * or starts a root when there is none, and the result is wrapped in a TransactionScope. Unscope
 * and ForceCleanUp take transactions back off the thread and out of the active set. The On*
 * methods raise the manager's events, count commits and aborts, and pass commit notices to the
 * other active transactions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.CoreFramework.Exceptions;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    public sealed class TransactionManager
    {
        /// <summary>
        /// Per-thread innermost transaction, null when the thread is outside any transaction.
        /// Because it is thread-static, a transaction started on one thread is not ambient on
        /// another, so a scope must be opened and closed on the same thread.
        /// </summary>
        [ThreadStatic]
        private static Transaction _AmbientTransaction;

        public static Transaction AmbientTransaction
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _AmbientTransaction; }
        }

        /// <summary>
        /// Guards ActiveTransactions; it is internal so other transaction types can lock on the
        /// same object.
        /// </summary>
        internal readonly object SyncRoot = new object();

        /// <summary>
        /// Holds transactions from every thread that have been started and not yet unscoped or
        /// force-cleaned; notifications read it only through snapshots.
        /// </summary>
        private readonly HashSet<Transaction> ActiveTransactions = new HashSet<Transaction>();

        private static readonly PerfCounter StartTransactionCounter =
            PerfCounter.Register("# of New Transactions".NlsNeutral(), "Counts the number of new transactions that were started".NlsNeutral());
        private static readonly PerfCounter CommitTransactionCounter =
            PerfCounter.Register("# of Committed Transactions".NlsNeutral(), "Counts the number of transactions that were committed".NlsNeutral());
        private static readonly PerfCounter AbortTransactionCounter =
            PerfCounter.Register("# of Aborted Transactions".NlsNeutral(), "Counts the number of transactions that were aborted".NlsNeutral());

        /// <summary>
        /// Private, so Current is the only instance and the one the static helpers use.
        /// </summary>
        private TransactionManager()
        {
            // empty on purpose
        }

        /// <summary>
        /// Runs action inside a fresh scope. If action returns or throws while the transaction is
        /// still active, the scope's Dispose aborts it, so action must commit explicitly to keep
        /// its work.
        /// </summary>
        public static void ExecuteWithinNewTransaction(Action<ITransaction> action)
        {
            Contract.RequiresNotNull(action, nameof(action));

            using (TransactionScope newTransaction = NewTransaction())
                action(newTransaction);
        }

        public static void ExecuteWithinNewTransaction(string name, bool registerUndoCommands, Action<ITransaction> action)
        {
            Contract.RequiresNotNull(action, nameof(action));

            using (TransactionScope newTransaction = NewTransaction(name, registerUndoCommands))
                action(newTransaction);
        }

        public static void ExecuteWithinNewTransaction(ReadIsolationLevel readIsolationLevel, ConflictDetectionLevel conflictDetectionLevel, Action<ITransaction> action)
        {
            Contract.RequiresNotNull(action, nameof(action));

            using (TransactionScope newTransaction = NewTransaction(readIsolationLevel, conflictDetectionLevel))
                action(newTransaction);
        }

        public static void ExecuteWithinNewTransaction(ReadIsolationLevel readIsolationLevel, ConflictDetectionLevel conflictDetectionLevel, string name, bool registerUndoCommands, Action<ITransaction> action)
        {
            Contract.RequiresNotNull(action, nameof(action));

            using (TransactionScope newTransaction = NewTransaction(readIsolationLevel, conflictDetectionLevel, name, registerUndoCommands))
                action(newTransaction);
        }

        /// <summary>
        /// Makes transaction ambient on this thread only while action runs, so transactions started
        /// inside nest under it. A null transaction runs action with no ambient transaction, which
        /// makes any transaction started inside a root. The previous ambient value is restored in
        /// finally even if action throws.
        /// </summary>
        public static void ExecuteWithinTransaction(ITransaction transaction, Action<ITransaction> action)
        {
            Contract.RequiresNotNull(action, nameof(action));

            // An inactive transaction is rejected before the ambient value is touched, and its
            // state is reported as the actual value.
            if (transaction is not null && !transaction.Transaction.IsActive)
                throw new ArgumentOutOfRangeException("transaction".NlsNeutral(), transaction.Transaction.State, "Transaction is not active.".NlsNeutral());

            Transaction oldTransaction = _AmbientTransaction;

            try
            {
                _AmbientTransaction = transaction is null
                    ? null
                    : transaction.Transaction;

                action(transaction);
            }
            finally
            {
                _AmbientTransaction = oldTransaction;
            }
        }

        public static TransactionScope NewTransaction()
        {
            // The defaults are ReadCommitted, no conflict detection, no name and no undo
            // registration.
            return NewTransaction(ReadIsolationLevel.ReadCommitted, ConflictDetectionLevel.None, null, false);
        }

        public static TransactionScope NewTransaction(string name, bool registerUndoCommands)
        {
            return NewTransaction(ReadIsolationLevel.ReadCommitted, ConflictDetectionLevel.None, name, registerUndoCommands);
        }

        public static TransactionScope NewTransaction(ReadIsolationLevel readIsolationLevel, ConflictDetectionLevel conflictDetectionLevel)
        {
            return NewTransaction(readIsolationLevel, conflictDetectionLevel, null, false);
        }

        public static TransactionScope NewTransaction(ReadIsolationLevel readIsolationLevel, ConflictDetectionLevel conflictDetectionLevel, string name, bool registerUndoCommands)
        {
            // Always starts through Current, so the new transaction nests under the calling
            // thread's ambient one.
            return new TransactionScope(Current.StartTransaction(readIsolationLevel, conflictDetectionLevel, name, registerUndoCommands));
        }

        public Transaction StartTransaction(ReadIsolationLevel readIsolationLevel, ConflictDetectionLevel conflictDetectionLevel, string name, bool registerUndoCommands)
        {
            // Counted before the lock is taken, so a start that throws is still counted.
            StartTransactionCounter.Increment();

            lock (SyncRoot)
            {
                // Example: with nothing ambient, the first call returns root R. A second call on
                // the same thread returns nested N under R, and N stays ambient until it is
                // unscoped.
                if (AmbientTransaction is null)
                {
                    RootTransaction newAmbient = new RootTransaction(this, readIsolationLevel, conflictDetectionLevel, name, registerUndoCommands);
                    _AmbientTransaction = newAmbient;

                    ActiveTransactions.Add(newAmbient);

                    return newAmbient;
                }

                // registerUndoCommands is not passed to nested transactions; only a root receives
                // it.
                NestedTransaction newNestedAmbient = AmbientTransaction.CreateNestedTransaction(readIsolationLevel, conflictDetectionLevel, name);
                _AmbientTransaction = newNestedAmbient;

                ActiveTransactions.Add(newNestedAmbient);

                return newNestedAmbient;
            }
        }

        /// <summary>
        /// Pops the innermost transaction: the inner one must be the ambient one on this thread, so
        /// scopes must be left in reverse order of their start. The active set is changed under SyncRoot.
        /// </summary>
        internal void Unscope(Transaction innerTransaction, Transaction outerTransaction)
        {
            Contract.RequiresNotNull(innerTransaction, nameof(innerTransaction));
            if (!ReferenceEquals(_AmbientTransaction, innerTransaction))
                throw new InvalidTransactionException("The given (inner) transaction is not the current (inner-most) transaction".NlsNeutral());

            _AmbientTransaction = outerTransaction;

            lock (SyncRoot)
                ActiveTransactions.Remove(innerTransaction);

            if (innerTransaction is RootTransaction)
                Contract.RequiresNull(outerTransaction, nameof(outerTransaction));
        }

        /// <summary>
        /// Unlike Unscope, this does not require innermost-first order. A transaction that is
        /// ambient on this thread hands ambience back to its OuterTransaction; any other
        /// transaction is only dropped from the active set. TransactionScope calls this for
        /// transactions left mid-commit or mid-abort.
        /// </summary>
        internal void ForceCleanUp(Transaction transaction)
        {
            Contract.RequiresNotNull(transaction, nameof(transaction));

            lock (SyncRoot)
            {
                if (ReferenceEquals(_AmbientTransaction, transaction))
                {
                    _AmbientTransaction = transaction.OuterTransaction;
                    ActiveTransactions.Remove(transaction);
                }
                else
                {
                    ActiveTransactions.Remove(transaction);
                }
            }
        }
        /// <summary>
        /// Copies the set under the lock, so notifications run without holding SyncRoot. They may
        /// start or end transactions, which changes the set, without disturbing the enumeration.
        /// </summary>
        private Transaction[] GetActiveTransactionsSnapshot()
        {
            lock (SyncRoot)
            {
                Transaction[] snapshot = new Transaction[ActiveTransactions.Count];
                ActiveTransactions.CopyTo(snapshot);
                return snapshot;
            }
        }

        /// <summary>
        /// Shared by all threads; the static NewTransaction overloads start every transaction
        /// through this instance.
        /// </summary>
        public static readonly TransactionManager Current = new TransactionManager();

        #region Events

        public event EventHandler<TransactionCancelEventArgs> Preparing;
        public event EventHandler<TransactionEventArgs> Prepared;
        public event EventHandler<TransactionCommitConflictEventArgs> CommitConflict;
        public event EventHandler<TransactionEventArgs> Committing;
        public event EventHandler<TransactionEventArgs> Committed;
        public event EventHandler<TransactionEventArgs> Aborting;
        public event EventHandler<TransactionEventArgs> Aborted;

        internal void OnPreparing(TransactionCancelEventArgs eventArguments)
        {
            // The delegate is read once, so a handler removed on another thread between the null
            // check and the call cannot cause a null invocation.
            EventHandler<TransactionCancelEventArgs> handler = Volatile.Read(ref Preparing);
            if (handler is not null)
                handler(this, eventArguments);
        }

        internal void OnPrepared(TransactionEventArgs eventArguments)
        {
            EventHandler<TransactionEventArgs> handler = Volatile.Read(ref Prepared);
            if (handler is not null)
                handler(this, eventArguments);
        }

        internal void OnCommitConflict(TransactionCommitConflictEventArgs eventArguments)
        {
            EventHandler<TransactionCommitConflictEventArgs> handler = Volatile.Read(ref CommitConflict);
            if (handler is not null)
                handler(this, eventArguments);
        }

        internal void OnCommitting(TransactionEventArgs eventArguments)
        {
            EventHandler<TransactionEventArgs> handler = Volatile.Read(ref Committing);
            if (handler is not null)
                handler(this, eventArguments);

            // Every other active transaction, on any thread, is told about the commit.
            // A snapshot of ActiveTransactions is taken under SyncRoot and enumerated.
            foreach (Transaction transaction in GetActiveTransactionsSnapshot())
            {
                if (!ReferenceEquals(transaction, eventArguments.Transaction))
                    transaction.OnConcurrentTransactionCommitting(eventArguments.Transaction);
            }
        }

        internal void OnCommitted(TransactionEventArgs eventArguments)
        {
            EventHandler<TransactionEventArgs> handler = Volatile.Read(ref Committed);
            if (handler is not null)
                handler(this, eventArguments);

            foreach (Transaction transaction in GetActiveTransactionsSnapshot())
            {
                if (!ReferenceEquals(transaction, eventArguments.Transaction))
                    transaction.OnConcurrentTransactionCommitting(eventArguments.Transaction);
            }

            // Counted only after handlers and notifications return, so a throwing handler leaves
            // the commit uncounted.
            CommitTransactionCounter.Increment();
        }

        internal void OnAborting(TransactionEventArgs eventArguments)
        {
            EventHandler<TransactionEventArgs> handler = Volatile.Read(ref Aborting);
            if (handler is not null)
                handler(this, eventArguments);
        }

        internal void OnAborted(TransactionEventArgs eventArguments)
        {
            EventHandler<TransactionEventArgs> handler = Volatile.Read(ref Aborted);
            if (handler is not null)
                handler(this, eventArguments);

            // As with commits, an abort is counted only after the handler returns.
            AbortTransactionCounter.Increment();
        }
        #endregion
    }
}
