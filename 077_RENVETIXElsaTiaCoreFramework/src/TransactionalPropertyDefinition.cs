/*
 * Reads and writes a property value either directly on an object's own property storage or, inside
 * a transaction, on a per-object, per-transaction storage kept by
 * TransactionalPropertyTransactionResource, which clones that storage on the first write. A
 * transactional write only marks the property as changed. The resource later calls CommitToOuter
 * to move the value into the enclosing transaction's storage, or CommitFinal to write it into the
 * object, and then OnTransactionCommitted to queue the change events for after commit. Outside a
 * transaction, change events are raised right after the write. SaveUndoState and Undo let an undo
 * command capture the pre-commit values and write them back through a later transaction.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

namespace RENVETIX.ElsaTia.CoreFramework
{
    /// <summary>
    /// Subclasses supply GetPropertyValue and SetPropertyValue for their TPropertyStorage type; the
    /// members here only decide which storage instance, and which transaction, those two methods
    /// are handed.
    /// </summary>
    public abstract class TransactionalPropertyDefinition<TObject, TPropertyStorage, TValue> : PropertyDefinition<TObject, TValue>
       , ITransactionalPropertyDefinition
          where TObject : PropertyObject
          where TPropertyStorage : PropertyObject.Properties
    {
        public TransactionalPropertyDefinition(string name) : this(name, EqualityComparer<TValue>.Default)
        {
        }


        public TransactionalPropertyDefinition(string name, IEqualityComparer<TValue> equalityComparer) : base(name, equalityComparer)
        {
        }


        public override TValue GetValue(TObject propertyObject, Transaction transaction)
        {
            Contract.RequiresNotNull(propertyObject, nameof(propertyObject));

            // Inside a transaction the value comes from that transaction's resource, whose storage
            // starts out shared with the object's storage or with a previously enlisted resource's
            // storage, until the first write clones it.
            if (transaction != null)
            {
                // Register read operation.
                if (transaction.ConflictDetectionLevel == ConflictDetectionLevel.WriteDependency)
                {
                    transaction.RegisterDependentResource(propertyObject, TransactionalPropertyTransactionResource.ResourceKey);
                }

                var storage = TransactionalPropertyTransactionResource.GetStorage(propertyObject, transaction);

                return GetPropertyValue(propertyObject, storage.GetPropertyStorageForRead<TPropertyStorage>(), transaction);
            }

            // Without a transaction the object's live storage is read directly; the cast throws if
            // the object's storage is not a TPropertyStorage.
            return GetPropertyValue(propertyObject, (TPropertyStorage)propertyObject.PropertyStorage, null);
        }


        public override bool SetValue(TObject propertyObject, Transaction transaction, TValue value)
        {
            Contract.RequiresNotNull(propertyObject, nameof(propertyObject));

            if (transaction != null)
            {
                var storage = TransactionalPropertyTransactionResource.GetStorage(propertyObject, transaction);
                // The old value comes from the transaction's own view, so OnChanging sees this
                // transaction's earlier writes, not the committed value.
                var oldValue = GetPropertyValue(propertyObject, storage.GetPropertyStorageForRead<TPropertyStorage>(), transaction);

                // OnChanging can veto the write; on false nothing is written and the property is
                // not marked changed.
                if (!OnChanging(propertyObject, transaction, oldValue, value))
                {
                    return false;
                }

                // The first write in this transaction clones the shared storage, so the object and
                // any outer transaction keep their values until commit. Registering the property
                // is what lets the commit paths and GetChanges find it. No event fires here;
                // events are queued when the transaction commits.
                SetPropertyValue(propertyObject, storage.GetPropertyStorageForWrite<TPropertyStorage>(), transaction, value);
                storage.RegisterChangedProperty(this);
            }
            else
            {
                // Direct path: the object's storage is changed at once and there is nothing to
                // commit later.
                var storage = (TPropertyStorage)propertyObject.PropertyStorage;
                var oldValue = GetPropertyValue(propertyObject, storage, null);

                if (!OnChanging(propertyObject, null, oldValue, value))
                {
                    return false;
                }

                SetPropertyValue(propertyObject, storage, null, value);

                // The change event and propertyObject.OnPropertyChanged event is delivered after the change to let other
                // objects react to the new state through the events.

                var changedEventHandler = ChangedEventHandler;

                if (changedEventHandler != null)
                {
                    // The event carries exactly one change, the object and its new value.
                    changedEventHandler(this, new PropertyChangedEventArgs(this, new[] { new PropertyChange(propertyObject, value) }));
                }

                propertyObject.OnPropertyChanged(Name);
            }

            return true;
        }


        protected abstract TValue GetPropertyValue(TObject propertyObject, TPropertyStorage propertyStorage, Transaction transaction);


        protected abstract void SetPropertyValue(TObject propertyObject, TPropertyStorage propertyStorage, Transaction transaction, TValue value);


        /// <summary>
        /// Walks every resource enlisted in the transaction, keeps those under ResourceKey whose
        /// changed set holds this property, and reports each object with the value that transaction
        /// sees. Enlistments under other keys are skipped.
        /// </summary>
        protected override IEnumerable<PropertyChange> GetChanges(Transaction transaction)
        {
            var changes = new List<PropertyChange>();

            transaction.ForEachEnlistment(pair =>
            {
                if (pair.Key.ResourceKey == TransactionalPropertyTransactionResource.ResourceKey)
                {
                    var transResource = (TransactionalPropertyTransactionResource)pair.Value;

                    if (transResource.HasPropertyChanged(this))
                    {
                        var propertyObject = (TObject)pair.Key.Client;
                        var value = GetPropertyValue(propertyObject, transResource.GetPropertyStorageForRead<TPropertyStorage>(), transaction);
                        changes.Add(new PropertyChange(propertyObject, value));
                    }
                }
            });

            return changes;
        }


        /// <summary>
        /// Queued at the commit of both nested and root transactions, whereas the change event is
        /// queued only at a root commit.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs> TransactionCommitted;


        /// <summary>
        /// Keys the deferred change event, kept apart from this, which keys the
        /// TransactionCommitted registration, so the two registrations do not share a key.
        /// </summary>
        private readonly object changedEventKey = new object();


        void ITransactionalPropertyDefinition.CommitToOuter(
              TransactionalPropertyTransactionResource source,
              TransactionalPropertyTransactionResource target,
              PropertyObject propertyObject,
              NestedTransaction transaction)
        {
            Contract.RequiresNotNull(source, nameof(source));
            Contract.RequiresNotNull(target, nameof(target));

            // Copies the value seen in the nested transaction into the outer resource's writable
            // copy and marks it changed there, so the outer transaction carries it on to its own
            // commit.
            SetPropertyValue((TObject)propertyObject, target.GetPropertyStorageForWrite<TPropertyStorage>(), transaction, GetPropertyValue((TObject)propertyObject, source.GetPropertyStorageForRead<TPropertyStorage>(), transaction));
            target.RegisterChangedProperty(this);
        }


        void ITransactionalPropertyDefinition.CommitFinal(TransactionalPropertyTransactionResource source, PropertyObject propertyObject, RootTransaction transaction)
        {
            Contract.RequiresNotNull(source, nameof(source));
            Contract.RequiresNotNull(propertyObject, nameof(propertyObject));

            // Here a root commit finally writes the transaction's value into the object's live
            // storage.
            SetPropertyValue((TObject)propertyObject, (TPropertyStorage)propertyObject.PropertyStorage, transaction, GetPropertyValue((TObject)propertyObject, source.GetPropertyStorageForRead<TPropertyStorage>(), transaction));
        }


        void ITransactionalPropertyDefinition.OnTransactionCommitted(Transaction transaction)
        {
            // Takes one snapshot of the subscribers; the deferred lambda calls that snapshot, so
            // handlers added after this point are not called for this commit.
            var transactionCommittedEventHandler = Volatile.Read(ref TransactionCommitted);

            if (transactionCommittedEventHandler != null)
            {
                transaction.RegisterUniqueDeferredEvent(
                    this,
                    DeferredEventMode.AfterCommit,
                    t => transactionCommittedEventHandler(this, new PropertyChangedEventArgs(this, t)));
            }

            // Only a root commit has written values into the object's storage, so the change event
            // is queued only then.
            if (transaction is RootTransaction)
            {
                var changedEventHandler = ChangedEventHandler;

                if (changedEventHandler != null)
                {
                    transaction.RegisterUniqueDeferredEvent(
                        changedEventKey,
                        DeferredEventMode.AfterCommit,
                        t => changedEventHandler(this, new PropertyChangedEventArgs(this, t)));
                }
            }
        }


        void ITransactionalPropertyDefinition.SaveUndoState(
            [NotNull] PropertyObject propertyObject,
            [NotNull] Transaction transaction,
            [NotNull] PropertyObject.Properties undoPropertyStorage)
        {
            Contract.RequiresNotNull(propertyObject, nameof(propertyObject));
            Contract.RequiresNotNull(transaction, nameof(transaction));
            Contract.RequiresNotNull(undoPropertyStorage, nameof(undoPropertyStorage));
            Contract.RequiresType<PropertyObject.Properties, TPropertyStorage>(undoPropertyStorage, nameof(undoPropertyStorage));

            // Runs during Prepare, before CommitFinal, so the object's live storage still holds
            // the pre-transaction value. That value overwrites the new value that the undo storage
            // cloned from the transaction storage.
            SetPropertyValue((TObject)propertyObject, (TPropertyStorage)undoPropertyStorage, transaction.OuterTransaction, GetPropertyValue((TObject)propertyObject, (TPropertyStorage)propertyObject.PropertyStorage, transaction.OuterTransaction));
        }


        void ITransactionalPropertyDefinition.Undo(
            [NotNull] PropertyObject propertyObject,
            [NotNull] PropertyObject.Properties undoPropertyStorage,
            [NotNull] Transaction transaction)
        {
            Contract.RequiresNotNull(propertyObject, nameof(propertyObject));
            Contract.RequiresNotNull(undoPropertyStorage, nameof(undoPropertyStorage));
            Contract.RequiresNotNull(transaction, nameof(transaction));
            Contract.RequiresType<PropertyObject.Properties, TPropertyStorage>(undoPropertyStorage, nameof(undoPropertyStorage));

          
            var value = GetPropertyValue((TObject)propertyObject, (TPropertyStorage)undoPropertyStorage, transaction);
            // The saved value is applied through the object's SetProperty in the undo transaction
            // rather than written into storage directly.
            propertyObject.SetProperty(this, transaction, value);
        }
    }
}
