/*
 * Raises collection and property change notifications for transactional collections, either at
 * once or deferred through a Transaction until its final commit. Each raise method first takes a
 * snapshot of the current handler delegate with Volatile.Read. A subscriber removed on another
 * thread between the null check and the call therefore cannot cause a null invocation. The
 * transactional overloads queue a closure on the transaction instead of invoking the handler. The
 * nested enumerable lets a derived collection hand out a foreach-able object bound to a chosen
 * transaction.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;

namespace RENVETIX.ElsaTia.CoreFramework.Collections;

/// <summary>
/// Base for collection implementations with transaction support.
/// </summary>
public class TransactionalCollection :
    INotifyCollectionChanged,
    INotifyPropertyChanged
{
    #region Protected Class: ExplicitTransactionEnumerable<T>

    /// <summary>
    /// Proxy class to allow e.g. ModelSet.GetEnumerable for enumeration with explicit transaction while retaining normal for-each support
    /// </summary>
    protected class ExplicitTransactionEnumerable<TItem> : IEnumerable<TItem>
    {
        /// <summary>
        /// Each GetEnumerator call invokes the delegate again with the stored transaction, so the
        /// same object can be enumerated repeatedly, each time with a fresh enumerator. A null
        /// transaction is passed through as is.
        /// </summary>
        public ExplicitTransactionEnumerable(Func<Transaction?, IEnumerator<TItem>> getEnumeratorDelegate, Transaction? transaction)
        {
            Contract.RequiresNotNull(getEnumeratorDelegate, nameof(getEnumeratorDelegate));

            GetEnumeratorDelegate = getEnumeratorDelegate;
            Transaction = transaction;
        }

        private Transaction? Transaction { get; }
        private Func<Transaction?, IEnumerator<TItem>> GetEnumeratorDelegate { get; }

        #region Implementation of IEnumerable

        public IEnumerator<TItem> GetEnumerator()
        {
            return GetEnumeratorDelegate(Transaction);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion Implementation of IEnumerable
    }

    #endregion ExplicitTransactionEnumerable

#region Public Events

    /// <summary>
    /// Static, so one key object is shared by every instance and subclass of this collection type.
    /// </summary>
    protected static readonly object ResourceKey = new UniqueNamedKey($"{nameof(TransactionalCollection)}");

    /// <summary>
    /// Implements <see cref="INotifyCollectionChanged.CollectionChanged"/>
    /// </summary>
    public virtual event NotifyCollectionChangedEventHandler? CollectionChanged;

#endregion Public Events

    #region Public Events

    public event PropertyChangedEventHandler? PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
        var evt = Volatile.Read(ref PropertyChanged);
        evt?.Invoke(this, new(propertyName));
    }

    protected void OnPropertyChanged(Transaction transaction, string propertyName)
    {
        Contract.RequiresNotNull(transaction, nameof(transaction));

        var evt = Volatile.Read(ref PropertyChanged);
        if (evt != null)
        {
            // The handler list is captured now, so subscribers added later are not notified and
            // ones removed later still are. If no one is subscribed at this call, nothing is
            // queued on the transaction.
            transaction.RegisterDeferredEvent(DeferredEventMode.AfterCommitFinal,
                                              delegate
            {
                evt(this, new(propertyName));
            });
        }
    }

    /// <summary>
    /// The action-only NotifyCollectionChangedEventArgs constructor accepts only Reset; any other
    /// action throws ArgumentException.
    /// </summary>
    protected void OnCollectionChanged(NotifyCollectionChangedAction action)
    {
        var evt = Volatile.Read(ref CollectionChanged);
        evt?.Invoke(this, new(action));
    }

    protected void OnCollectionChanged(Transaction transaction, NotifyCollectionChangedAction action)
    {
        Contract.RequiresNotNull(transaction, nameof(transaction));

        var evt = Volatile.Read(ref CollectionChanged);
        if (evt is not null)
        {
            transaction.RegisterDeferredEvent(DeferredEventMode.AfterCommitFinal,
                                              delegate
            {
                evt(this, new(action));
            });
        }
    }

    protected void OnCollectionChanged<TItem>(NotifyCollectionChangedAction action, TItem item)
    {
        var evt = Volatile.Read(ref CollectionChanged);
        evt?.Invoke(this, new(action, item));
    }

    protected void OnCollectionChanged<TItem>(NotifyCollectionChangedAction action, TItem item, Int32 index)
    {
        var evt = Volatile.Read(ref CollectionChanged);
        evt?.Invoke(this, new(action, item, index));
    }

    protected void OnCollectionChanged<TItem>(NotifyCollectionChangedAction action, TItem oldItem, TItem newItem)
    {
        var evt = Volatile.Read(ref CollectionChanged);
        // The event-args constructor takes the new item before the old one, hence the swapped
        // order here. That constructor also requires the Replace action.
        evt?.Invoke(this, new(action, newItem, oldItem));
    }

    protected void OnCollectionChanged<TItem>(NotifyCollectionChangedAction action, TItem oldItem, TItem newItem, Int32 index)
    {
        var evt = Volatile.Read(ref CollectionChanged);
        evt?.Invoke(this, new(action, newItem, oldItem, index));
    }

#endregion Public Events
}
