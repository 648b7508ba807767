/*
 * Implements the life cycle shared by all transaction kinds. Resources are enlisted under a
 * (client, resource key) pair. Commit then runs preparation, optional conflict detection and
 * either the commit or the abort sequence, all under the manager's SyncRoot lock. Each stage moves
 * State forward and raises the instance event before the manager's matching handler, while
 * subclasses supply InternalCommit, InternalAbort and Unscope. Committing root transactions are
 * reported to peers through OnConcurrentTransactionCommitting, whose recorded keys later feed
 * TransactionConflictStatus. Deferred actions queued during the transaction run, or are handed to
 * the outer transaction, in RaiseEvents once the outcome is known.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.CoreFramework.Exceptions;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
  /// <summary>
  /// Base class for transactions.
  /// </summary>
  /// <remarks>
  /// Instances of classes derived from <see cref="Transaction"/> are created by <see cref="TransactionManager"/>.
  /// That way the instance of common types that derived from <see cref="TransactionManager"/> know of specific
  /// implementations of <see cref="Transaction"/>.
  /// </remarks>
  public abstract class Transaction : ITransaction
  {
    /// <summary>
    /// Enlistments keyed by client and resource key; the lookups and additions in this class lock
    /// on the dictionary itself.
    /// </summary>
    private readonly TransactionResourceDictionary EnlistedResources;
    /// <summary>
    /// Keys this transaction depends on without enlisting them; they are checked against external
    /// modifications only at the WriteDependency level.
    /// </summary>
    private readonly HashSet<TransactionEnlistmentKey> DependentResources;
    /// <summary>
    /// Keys enlisted by root transactions that committed while this one was open, filled by
    /// OnConcurrentTransactionCommitting and read during conflict detection.
    /// </summary>
    private readonly HashSet<TransactionEnlistmentKey> ExternallyModifiedResources;
    /// <summary>
    /// Deferred actions in registration order, drained by RaiseEvents.
    /// </summary>
    private ConcurrentQueue<DeferredEvent> DeferredEvents;
    /// <summary>
    /// Deferred actions keyed by reference identity, so two distinct key objects that compare equal
    /// still register separately.
    /// </summary>
    private ConcurrentDictionary<object, DeferredEvent> DeferredUniqueEvents;

    public TransactionState State { get; protected set; }

    public TransactionManager Manager { get; }

    public NestedTransaction InnerTransaction { get; protected internal set; }

    public abstract Transaction OuterTransaction { get; }

    public ReadIsolationLevel ReadIsolationLevel { get; }
    public ConflictDetectionLevel ConflictDetectionLevel { get; }
    public string Name { get; }

    public bool IsActive => this.State == TransactionState.Active;

    /// <summary>
    /// Same condition as IsActive: modifications are refused once preparation has started, not only
    /// after the transaction ends.
    /// </summary>
    public bool AcceptsModifications => this.State == TransactionState.Active;

    protected Transaction(TransactionManager manager, ReadIsolationLevel readIsolationLevel, ConflictDetectionLevel conflictDetectionLevel, string name)
    {
      this.EnlistedResources = new TransactionResourceDictionary();
      this.DependentResources = new HashSet<TransactionEnlistmentKey>();
      this.ExternallyModifiedResources = new HashSet<TransactionEnlistmentKey>();
      this.DeferredEvents = new ConcurrentQueue<DeferredEvent>();
      this.DeferredUniqueEvents = new ConcurrentDictionary<object, DeferredEvent>(IdentityComparer<object>.Default);

      Contract.RequiresNotNull(manager, "manager");

      this.Manager = manager;
      this.ReadIsolationLevel = readIsolationLevel;
      this.ConflictDetectionLevel = conflictDetectionLevel;
      this.Name = name;
      // Commit and Abort both require this Active state to start, so each transaction can end only
      // once.
      this.State = TransactionState.Active;
    }

    internal NestedTransaction CreateNestedTransaction(ReadIsolationLevel readIsolationLevel, ConflictDetectionLevel conflictDetectionLevel, string name)
    {
      // Only one nested transaction may hang off a transaction at a time; while InnerTransaction
      // is non-null, any further request throws.
      if (this.InnerTransaction != null)
      {
        throw new InvalidOperationException("A nested transaction is already active. Cannot start new nested transaction while another inner transactions exists.".NlsNeutral());
      }

      NestedTransaction nested = new NestedTransaction(this.Manager, this, readIsolationLevel, conflictDetectionLevel, name);
      this.InnerTransaction = nested;
      return nested;
    }

    Transaction ITransaction.Transaction => this;

    TransactionScope ITransaction.NewNestedTransaction()
    {
      // The new scope takes this transaction's read isolation and conflict detection levels and
      // has no name.
      return TransactionManager.NewTransaction(this.ReadIsolationLevel, this.ConflictDetectionLevel, null, false);
    }

    public ITransactionResource GetLocalEnlistedResourceOrNull(object client, object resourceKey)
    {
      Contract.RequiresNotNull(client, "client");
      Contract.RequiresNotNull(resourceKey, "resourceKey");

      lock (this.EnlistedResources)
      {
        // A missing key leaves resource at its default null, which is what the caller gets back.
        this.EnlistedResources.TryGetValue(new TransactionEnlistmentKey(client, resourceKey), out var resource);
        return resource;
      }
    }

    public abstract ITransactionResource GetEnlistedResourceOrNull(object client, object resourceKey);

    public ITransactionResource GetOrCreateEnlistedResource<TClient, TKey>(TClient client, TKey resourceKey, Func<TClient, TKey, ITransactionResource> resourceFactory)
    {
      Contract.RequiresNotNull(client, "client");
      Contract.RequiresNotNull(resourceKey, "resourceKey");
      Contract.RequiresNotNull(resourceFactory, "resourceFactory");

      // The lookup, factory call and insert all happen under one lock, so concurrent callers with
      // the same key get one factory call and share the same resource.
      lock (this.EnlistedResources)
      {
        TransactionEnlistmentKey key = new TransactionEnlistmentKey(client, resourceKey);
        this.EnlistedResources.TryGetValue(key, out var sourceEntry);

        if (sourceEntry == null)
        {
          sourceEntry = resourceFactory(client, resourceKey);
          if (sourceEntry == null)
          {
            // Nothing is added when the factory yields null, so a later call for the same key runs
            // the factory again.
            throw new InvalidTransactionException("Resource factory returned null for transaction resource enlistment.".NlsNeutral());
          }

          this.EnlistedResources.Add(key, sourceEntry);
        }


        return sourceEntry;
      }
    }

    public void EnlistResource(object client, object resourceKey, ITransactionResource resourceEnlistment)
    {
      Contract.RequiresNotNull(client, "client");
      Contract.RequiresNotNull(resourceKey, "resourceKey");
      Contract.RequiresNotNull(resourceEnlistment, "resourceEnlistment");

      lock (this.EnlistedResources)
      {
        // The indexer replaces any enlistment already stored for this client and key instead of
        // throwing.
        this.EnlistedResources[new TransactionEnlistmentKey(client, resourceKey)] = resourceEnlistment;
      }
    }

    public void ForEachEnlistment(Action<KeyValuePair<TransactionEnlistmentKey, ITransactionResource>> action)
    {
      this.EnlistedResources.ForEachEnlistment(action);
    }

    public bool ContainsEnlistment(Predicate<KeyValuePair<TransactionEnlistmentKey, ITransactionResource>> predicate)
    {
      return this.EnlistedResources.ContainsEnlistment(predicate);
    }

    public void RegisterDependentResource(object client, object resourceKey)
    {
      Contract.RequiresNotNull(client, "client");
      Contract.RequiresNotNull(resourceKey, "resourceKey");

      lock (this.DependentResources)
      {
        // Registering the same pair twice has no effect, since the set holds each key once.
        this.DependentResources.Add(new TransactionEnlistmentKey(client, resourceKey));
      }
    }

    public bool Commit()
    {
      return this.Commit(true);
    }

    public bool Commit(bool throwExceptionOnFailedCommit)
    {
      // Commit and Abort both hold the manager's SyncRoot, so these sequences of transactions
      // sharing a manager never interleave.
      lock (this.Manager.SyncRoot)
      {
        if (this.State != TransactionState.Active)
          throw new InvalidTransactionException("Only active transactions can be committed".NlsNeutral());

        // An active nested transaction is committed first through the throwing overload, so its
        // failure propagates out before this transaction is prepared.
        if (this.InnerTransaction != null && this.InnerTransaction.IsActive)
        {
          this.InnerTransaction.Commit();
        }

        // Prepare returns false when a Preparing handler cancels, the conflict resolution is not
        // ForceCommit, or an enlistment refuses to prepare; an exception inside Prepare has
        // already run the abort sequence before it reaches here.
        if (!this.Prepare(out var conflictStatus))
        {
          // roll back
          this.State = TransactionState.Aborting;
          // In the abort sequence, listeners see Aborting before resources roll back, while
          // Aborted, deferred events and cleanup follow Unscope.
          this.OnAborting();

          this.InternalAbort();

          this.State = TransactionState.Aborted;
          this.Unscope();

          this.OnAborted();
          this.RaiseEvents(false);

          this.InternalCleanUp();

          if (throwExceptionOnFailedCommit)
          {
            // conflictStatus is null when the level does no conflict detection or a Preparing
            // handler cancelled before detection ran.
            throw new TransactionAbortedException("The transaction failed to pass validation and was aborted.".NlsNeutral(), conflictStatus);
          }
          else
          {
            return false;
          }
        }

        this.State = TransactionState.Committing;

        try
        {
          // We have to get serialized at this point to give "unobservable" resources the chance to plug their commit catches.
          // Those resources are allowed to throw an exception which indicates that the commit could not be completed.
          // Afterwards, we commit into the next transaction level, which might (rightly) throw another exception when it
          // fails validation.
          this.OnCommitting();
        }
        catch (Exception)
        {
          // A throwing Committing handler aborts the already prepared transaction and rethrows the
          // original exception.
          this.State = TransactionState.Aborting;
          this.OnAborting();
          this.InternalAbort();
          this.State = TransactionState.Aborted;
          this.Unscope();
          this.OnAborted();
          this.RaiseEvents(false);
          this.InternalCleanUp();
          throw;
        }

        // Resources commit only after every Committing handler has returned without throwing.
        this.InternalCommit();

        this.State = TransactionState.Committed;
        this.Unscope();
        this.OnCommitted();
        // Deferred events run after Committed listeners and before cleanup, with commit set to
        // true.
        this.RaiseEvents(true);
        this.InternalCleanUp();

        return true;
      }
    }

    private bool Prepare(out TransactionConflictStatus status)
    {
      if (this.State != TransactionState.Active)
        throw new InvalidTransactionException("Only active transactions can be committed".NlsNeutral());

      this.State = TransactionState.Preparing;

      try
      {
        status = null;

        // Call OnPreparing before carrying out any conflict checks.
        // E.g. a local transaction might gobble up invisible read and write accesses which lead to read-only enlistments.
        if (!this.OnPreparing())
          return false;

        // Conflicts are computed only at the two levels that record external modifications; at any
        // other level status stays null.
        if (this.ConflictDetectionLevel == ConflictDetectionLevel.WriteDependency
            || this.ConflictDetectionLevel == ConflictDetectionLevel.WriteWrite)
        {
          // Determine transaction conflict because the resources in this transaction 
          // have been modified independently by concurrent transactions. It is
          // crucial to call this method within the Preparing event because within
          // there chance is that write-only invisible write access in local transaction 
          // descriptors are upgraded to read-write access whenever applicable.
          status = TransactionConflictStatus.DetermineConflicts(this, this.ConflictDetectionLevel);

          // The event args start with Resolution Abort, so preparation goes on only if an instance
          // handler or the manager sets ForceCommit; this holds whatever status.Conflict contains.
          if (!this.OnCommitConflict(status))
            return false;

          // The commit might still fail in InternalPrepare if the resources can sense
          // conflicts on commit, but cannot be detected by resources managers that
          // operate on an abstraction which is higher than the resource itself. 
        }

        if (!this.InternalPrepare())
          return false;

        this.State = TransactionState.Prepared;
        this.OnPrepared();

        return true;
      }
      catch (Exception)
      {
        // Any exception during preparation, including one from handlers or enlistments, runs the
        // full abort sequence here and is rethrown to Commit's caller.
        this.State = TransactionState.Aborting;
        this.OnAborting();
        this.InternalAbort();
        this.State = TransactionState.Aborted;
        this.Unscope();
        this.OnAborted();
        this.RaiseEvents(false);
        this.InternalCleanUp();
        throw;
      }
    }

    public void Abort()
    {
      lock (this.Manager.SyncRoot)
      {
        // Only an Active transaction can be aborted, so aborting a committed or already aborted
        // transaction throws.
        if (this.State != TransactionState.Active)
          throw new InvalidTransactionException("Only active transactions can be committed".NlsNeutral());

        // An active nested transaction is rolled back before this one.
        if (this.InnerTransaction != null && this.InnerTransaction.IsActive)
        {
          this.InnerTransaction.Abort();
        }

        this.State = TransactionState.Aborting;
        this.OnAborting();
        this.InternalAbort();
        this.State = TransactionState.Aborted;
        this.Unscope();
        this.OnAborted();
        this.RaiseEvents(false);

        this.InternalCleanUp();
      }
    }

    private bool InternalPrepare()
    {
      // Apparently no defined order of preparation is required:
      //  "You must ensure that the success of a prepare is not dependent on the order of invocation, and yet you must 
      //   also be prepared to receive prepares before you have done the optimistic calculations, which may entail 
      //   waiting some short period of time for the Prepares from dependent resources to arrive."

      UndoContext undoContext = null;

      // Only root transactions supply an undo context; enlistments of nested transactions receive
      // null.
      if (this is RootTransaction)
        undoContext = ((RootTransaction)this).UndoContext;

      // The result is false once ContainsEnlistment reports an enlistment whose Prepare returned
      // false.
      if (this.ContainsEnlistment(pair => !pair.Value.Prepare(this, pair.Key, undoContext)))
        return false;
      else
        return true;
    }

    protected void InternalCleanUp()
    {
      // Every enlistment is cleaned up whatever the outcome, as the last step of both the commit
      // and the abort sequence.
      this.ForEachEnlistment(pair => pair.Value.CleanUp(this, pair.Key));
    }

    protected abstract void InternalCommit();
    protected abstract void InternalAbort();
    /// <summary>
    /// Unscope is called on both outcomes, right after State reaches Committed or Aborted and
    /// before the final event.
    /// </summary>
    protected abstract void Unscope();

    internal virtual void OnConcurrentTransactionCommitting(Transaction transaction)
    {
      Contract.RequiresNotNull(transaction, "transaction");

      // External modifications only apply to root transactions (i.e. outmost transactions).
      if (!(transaction is RootTransaction))
        return;

      // A transaction that does not detect conflicts has no use for the record, so nothing is
      // stored.
      if (this.ConflictDetectionLevel != ConflictDetectionLevel.WriteDependency
          && this.ConflictDetectionLevel != ConflictDetectionLevel.WriteWrite)
        return;

      // Every key the committing root enlisted is recorded, whether or not this transaction
      // enlisted it; HasWriteConflicts later intersects the two sets.
      transaction.ForEachEnlistment(
          pair =>
          {
            this.ExternallyModifiedResources.Add(pair.Key);
          });
    }

    // ITransaction
    public event EventHandler<TransactionCancelEventArgs> Preparing;
    public event EventHandler<TransactionEventArgs> Prepared;
    public event EventHandler<TransactionCommitConflictEventArgs> CommitConflict;
    public event EventHandler<TransactionEventArgs> Committing;
    public event EventHandler<TransactionEventArgs> Committed;
    public event EventHandler<TransactionEventArgs> Aborting;
    public event EventHandler<TransactionEventArgs> Aborted;

    protected virtual bool OnPreparing()
    {
      TransactionCancelEventArgs e = new TransactionCancelEventArgs(this);

      // Reading the delegate once into a local keeps a concurrent unsubscribe from nulling it
      // between the check and the call; the other On methods follow the same pattern.
      var eh = Volatile.Read(ref this.Preparing);

      eh?.Invoke(this, e);

      // The manager's handler runs after the instance handlers, so it sees their Cancel value and
      // can still change it.
      this.Manager.OnPreparing(e);

      return !e.Cancel;
    }

    protected virtual void OnPrepared()
    {
      TransactionEventArgs e = new TransactionEventArgs(this);

      var eh = Volatile.Read(ref this.Prepared);

      eh?.Invoke(this, e);

      this.Manager.OnPrepared(e);
    }

    protected virtual bool OnCommitConflict(TransactionConflictStatus status)
    {
      TransactionCommitConflictEventArgs e = new TransactionCommitConflictEventArgs(this, status);

      var eh = Volatile.Read(ref this.CommitConflict);

      eh?.Invoke(this, e);

      this.Manager.OnCommitConflict(e);

      // Any other resolution, including the default Abort, makes Prepare return false.
      return e.Resolution == CommitConflictResolution.ForceCommit;
    }

    protected virtual void OnCommitting()
    {
      TransactionEventArgs e = new TransactionEventArgs(this);

      var eh = Volatile.Read(ref this.Committing);

      eh?.Invoke(this, e);

      this.Manager.OnCommitting(e);
    }

    protected virtual void OnCommitted()
    {
      TransactionEventArgs e = new TransactionEventArgs(this);

      var eh = Volatile.Read(ref this.Committed);

      eh?.Invoke(this, e);

      this.Manager.OnCommitted(e);
    }

    protected virtual void OnAborting()
    {
      TransactionEventArgs e = new TransactionEventArgs(this);

      var eh = Volatile.Read(ref this.Aborting);

      eh?.Invoke(this, e);

      this.Manager.OnAborting(e);
    }

    protected virtual void OnAborted()
    {
      TransactionEventArgs e = new TransactionEventArgs(this);

      var eh = Volatile.Read(ref this.Aborted);

      eh?.Invoke(this, e);

      this.Manager.OnAborted(e);
    }

    public void RegisterDeferredEvent(DeferredEventMode mode, Action<Transaction> action)
    {
      Contract.RequiresNotNull(action, "action");

      this.DeferredEvents.Enqueue(new DeferredEvent(action, mode));
    }

    public void RegisterUniqueDeferredEvent(object key, DeferredEventMode mode, Action<Transaction> action)
    {
      Contract.RequiresNotNull(key, "key");
      Contract.RequiresNotNull(action, "action");

      // GetOrAdd keeps the first registration for each key: a second call with the same key object
      // is ignored, even with a different mode or action.
      this.DeferredUniqueEvents.GetOrAdd(key, k => new DeferredEvent(action, mode));
    }

    private void RaiseEvents(bool commit)
    {
      // Only a root transaction is final, which decides whether the Final and ToOuter modes run
      // here or are forwarded.
      bool final = this is RootTransaction;
      Transaction outer = this.OuterTransaction;

      // Each queued event runs or is dropped according to its mode; when Execute returns true, the
      // event is queued again on the outer transaction and decided when that one ends.
      while (this.DeferredEvents.TryDequeue(out var deferredEvent))
      {
        if (deferredEvent.Execute(this, commit, final) && outer != null)
        {
          outer.RegisterDeferredEvent(deferredEvent.Mode, deferredEvent.EventAction);
        }
      }

      // Forwarded unique events go through RegisterUniqueDeferredEvent on the outer transaction,
      // so a key the outer already holds keeps the outer's action.
      foreach (KeyValuePair<object, DeferredEvent> pair in this.DeferredUniqueEvents)
      {
        if (pair.Value.Execute(this, commit, final) && outer != null)
        {
          outer.RegisterUniqueDeferredEvent(pair.Key, pair.Value.Mode, pair.Value.EventAction);
        }
      }

      // The dictionary is enumerated rather than drained, so it is emptied after the loop.
      this.DeferredUniqueEvents.Clear();
    }

    public override string ToString()
    {
      // Unnamed transactions are told apart by hash code, e.g. "RootTransaction #12345".
      if (string.IsNullOrWhiteSpace(this.Name))
        return string.Format("{0} #{1}".NlsNeutral(), this.GetType().Name, this.GetHashCode());

      return string.Format("{0} ({1})".NlsNeutral(), this.GetType().Name, this.Name);
    }

    /// <summary>Represents the registration of a deferred event which may or may not ought to be queued depending
    /// on the transaction life cycle and the specified mode.</summary>
    private struct DeferredEvent
    {
      public Action<Transaction> EventAction { get; }
      public DeferredEventMode Mode { get; }

      public DeferredEvent(Action<Transaction> action, DeferredEventMode mode)
      {
        Contract.RequiresNotNull(action, "action");

        this.EventAction = action;
        this.Mode = mode;
      }

      /// <remarks>Returns whether the event is to be passed on to the outer transaction.</remarks>
      internal bool Execute(Transaction transaction, bool commit, bool final)
      {
        // Instant events run on either outcome at the level where they were registered.
        if (this.Mode == DeferredEventMode.Instant)
        {
          return this.InternalExecute(transaction);
        }

        // Flags are tested in order, so a mode with several commit flags takes the first matching
        // branch; a mode with no flag for the actual outcome is dropped.
        if (commit)
        {
          if ((this.Mode & (DeferredEventMode.AfterCommit)) != 0)
          {
            return this.InternalExecute(transaction);
          }
          else if ((this.Mode & (DeferredEventMode.AfterCommitFinal)) != 0)
          {
            // Final variants are forwarded unrun from nested transactions and run only at the
            // root: AfterCommitFinal returns true on a nested commit, and the root's commit later
            // runs it.
            return !final || this.InternalExecute(transaction);
          }
          else if ((this.Mode & (DeferredEventMode.AfterCommitToOuter)) != 0)
          {
            // ToOuter variants run only when a nested transaction ends and are dropped unrun at
            // the root.
            if (final)
              return false;
            else
              return this.InternalExecute(transaction);
          }
        }
        else
        {
          if ((this.Mode & (DeferredEventMode.AfterAbort)) != 0)
          {
            return this.InternalExecute(transaction);
          }
          else if ((this.Mode & (DeferredEventMode.AfterAbortFinal)) != 0)
          {
            return !final || this.InternalExecute(transaction);
          }
          else if ((this.Mode & (DeferredEventMode.AfterAbortToOuter)) != 0)
          {
            if (final)
              return false;
            else
              return this.InternalExecute(transaction);
          }
        }

        return false;
      }

      // Invokes the event action; an invoked event is not passed on.
      private bool InternalExecute(Transaction transaction)
      {
        this.EventAction(transaction);
        return false;
      }
    }

    public class TransactionConflictStatus
    {
      /// <summary>
      /// Shared empty list, preset for any conflict kind that was not detected.
      /// </summary>
      private static readonly IReadOnlyList<TransactionEnlistmentKey> EmptyConflictSet = new List<TransactionEnlistmentKey>().AsReadOnly();

      private IReadOnlyList<TransactionEnlistmentKey> _WriteConflicts;
      private IReadOnlyList<TransactionEnlistmentKey> _DependencyConflicts;

      internal static TransactionConflictStatus DetermineConflicts(Transaction transaction, ConflictDetectionLevel conflictDetectionLevel)
      {
        Contract.RequiresNotNull(transaction, "transaction");

        CommitConflicts commitConflict = DetermineCommitConflict(transaction, conflictDetectionLevel);

        return new TransactionConflictStatus(transaction, commitConflict);
      }

      private static CommitConflicts DetermineCommitConflict(Transaction transaction, ConflictDetectionLevel conflictDetectionLevel)
      {
        CommitConflicts status = CommitConflicts.None;

        // WriteWrite checks only enlisted keys; WriteDependency also checks dependent keys. For
        // example, at WriteDependency an externally modified dependent key sets DependencyConflict
        // even when no enlisted key collided.
        if (conflictDetectionLevel == ConflictDetectionLevel.WriteWrite
            && HasWriteConflicts(transaction))
        {
          status |= CommitConflicts.WriteConflict;
        }

        if (conflictDetectionLevel == ConflictDetectionLevel.WriteDependency)
        {
          if (HasWriteConflicts(transaction))
          {
            status |= CommitConflicts.WriteConflict;
          }

          if (HasDependencyConflicts(transaction))
          {
            status |= CommitConflicts.DependencyConflict;
          }
        }

        return status;
      }

      private static bool HasWriteConflicts(Transaction transaction)
      {
        // A write conflict is any enlistment of this transaction whose key a concurrent root
        // transaction committed.
        if (transaction.ContainsEnlistment(pair => transaction.ExternallyModifiedResources.Contains(pair.Key)))
          return true;

        return false;
      }

      private static bool HasDependencyConflicts(Transaction transaction)
      {
        foreach (TransactionEnlistmentKey key in transaction.DependentResources)
        {
          if (transaction.ExternallyModifiedResources.Contains(key))
            return true;
        }

        return false;
      }

      private static IReadOnlyList<TransactionEnlistmentKey> GetWriteConflicts(Transaction transaction)
      {
        List<TransactionEnlistmentKey> list = new List<TransactionEnlistmentKey>();

        transaction.ForEachEnlistment(
            pair =>
            {
              if (transaction.ExternallyModifiedResources.Contains(pair.Key))
              {
                list.Add(pair.Key);
              }
            });

        return list.AsReadOnly();
      }

      private static IReadOnlyList<TransactionEnlistmentKey> GetDependencyConflicts(Transaction transaction)
      {
        List<TransactionEnlistmentKey> list = new List<TransactionEnlistmentKey>();

        foreach (TransactionEnlistmentKey key in transaction.DependentResources)
        {
          if (transaction.ExternallyModifiedResources.Contains(key))
            list.Add(key);
        }

        return list.AsReadOnly();
      }

      public Transaction Transaction { get; }
      public CommitConflicts Conflict { get; }
      /// <summary>
      /// Built on first read and then cached; the constructor presets the empty list when the flag
      /// is absent, so the scan runs only for the kinds that were detected.
      /// </summary>
      public IReadOnlyList<TransactionEnlistmentKey> WriteConflicts => this._WriteConflicts ?? (this._WriteConflicts = Transaction.TransactionConflictStatus.GetWriteConflicts(this.Transaction));
      public IReadOnlyList<TransactionEnlistmentKey> DependencyConflicts => this._DependencyConflicts ?? (this._DependencyConflicts = Transaction.TransactionConflictStatus.GetDependencyConflicts(this.Transaction));

      private TransactionConflictStatus(Transaction transaction, CommitConflicts conflict)
      {
        this.Transaction = transaction;
        this.Conflict = conflict;

        if ((conflict & CommitConflicts.DependencyConflict) == 0)
          this._DependencyConflicts = EmptyConflictSet;

        if ((conflict & CommitConflicts.WriteConflict) == 0)
          this._WriteConflicts = EmptyConflictSet;
      }
    }
  }
}
