/*
 * Holds one object's property storage for one transaction. Reads share the storage of the object
 * or of a previously enlisted resource, and the first write clones it, so the changes stay private
 * until commit. The set of changed property definitions drives the later phases. Prepare registers
 * an undo command for them, CommitToOuter hands each one to the enclosing transaction's resource,
 * and CommitFinal writes each one into the object and raises notifications. GetStorage finds or
 * creates the resource and caches it on the object, and both CommitToOuter and CleanUp clear that
 * cache and the storage reference.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;

namespace RENVETIX.ElsaTia.CoreFramework
{
    [SuppressMessage("ReSharper", "CollectionNeverUpdated.Local")]
    internal sealed class TransactionalPropertyTransactionResource : ITransactionResource, ITransactionalPropertyTransactionResource
    {
        private readonly object SyncLock = new object();

        /// <summary>
        /// One shared key instance marks every enlistment of this resource type; GetChanges matches
        /// enlistments against it by reference.
        /// </summary>
        [SuppressMessage("ReSharper", "StaticMemberInGenericType")]
        internal static readonly object ResourceKey = new UniqueNamedKey("TransactionalPropertyTransactionResource");


        private TransactionalPropertyTransactionResource(Transaction transaction, PropertyObject.Properties propertyStorage)
        {
            Transaction = transaction;
            PropertyStorage = propertyStorage;
            LocalCopy = false;
        }


        /// <summary>
        /// Finds or creates this transaction's resource for the object, then caches it on the
        /// object so that repeated reads and writes skip the enlistment lookup.
        /// </summary>
        internal static TransactionalPropertyTransactionResource GetStorage(PropertyObject propertyObject, Transaction transaction)
        {
            Contract.RequiresNotNull(propertyObject, nameof(propertyObject));
            Contract.RequiresNotNull(transaction, nameof(transaction));

            var cachedResource = Volatile.Read(ref propertyObject.CachedTransactionResource);
            // A cached resource is reused only if it belongs to this exact transaction; a cache
            // left over from another transaction falls through to the lookup.
            if (cachedResource != null && cachedResource.Transaction == transaction)
            {
                return cachedResource;
            }

            var resource = (TransactionalPropertyTransactionResource)transaction.GetEnlistedResourceOrNull(propertyObject, ResourceKey);

            // A resource found for a different transaction is not reused. The new one starts from
            // that resource's current storage, so this transaction reads whatever values it held,
            // including its uncommitted writes.
            if (resource == null || resource.Transaction != transaction)
            {
                if (resource == null)
                {
                    resource = new TransactionalPropertyTransactionResource(transaction, propertyObject.PropertyStorage);
                }
                else
                {
                    resource = new TransactionalPropertyTransactionResource(transaction, resource.PropertyStorage);
                }
                
                // The resource is enlisted before it is cached, so the transaction's commit, abort
                // and cleanup calls reach it.
                transaction.EnlistResource(propertyObject, ResourceKey, resource);
            }

            propertyObject.CachedTransactionResource = resource;

            return resource;
        }


        internal Transaction Transaction { get; }
        /// <summary>
        /// Stays null until the first registered change; the HashSet keeps each definition once
        /// however often it is written.
        /// </summary>
        private volatile HashSet<ITransactionalPropertyDefinition> ChangedProperties;
        /// <summary>
        /// Shared with the object or another resource until LocalCopy becomes true; after that it
        /// is this transaction's private clone.
        /// </summary>
        private volatile PropertyObject.Properties PropertyStorage;
        private volatile bool LocalCopy;


        internal void RegisterChangedProperty(ITransactionalPropertyDefinition property)
        {
            Contract.RequiresNotNull(property, nameof(property));

            // The set is created and written under the lock, so two threads writing the first
            // change do not each create a set and lose one another's entries.
            lock (SyncLock)
            {
                if (ChangedProperties == null)
                {
                    ChangedProperties = new HashSet<ITransactionalPropertyDefinition>();
                }
                ChangedProperties.Add(property);
            }
        }


        /// <summary>
        /// Returns the current storage without copying; before the first write this is the shared
        /// instance.
        /// </summary>
        internal TPropertyStorage GetPropertyStorageForRead<TPropertyStorage>() where TPropertyStorage : PropertyObject.Properties
        {
            return (TPropertyStorage)PropertyStorage;
        }


        internal TPropertyStorage GetPropertyStorageForWrite<TPropertyStorage>() where TPropertyStorage : PropertyObject.Properties
        {
            // Checked before locking: a private copy is returned without taking the lock.
            if (LocalCopy)
            {
                return (TPropertyStorage)PropertyStorage;
            }

            // The check is repeated under the lock so that two first writers do not each clone.
            // PropertyStorage is assigned before LocalCopy is set, so a thread that sees LocalCopy
            // true without the lock also sees the clone.
            lock (SyncLock)
            {
                if (LocalCopy)
                {
                    return (TPropertyStorage)PropertyStorage;
                }

                PropertyStorage = PropertyStorage.Clone<TPropertyStorage>();
                LocalCopy = true;
            }

            return (TPropertyStorage)PropertyStorage;
        }

        internal IEnumerable<ITransactionalPropertyDefinition> GetChangedProperties()
        {
            // Never returns null; with no changes the shared empty array is returned.
            return (IEnumerable<ITransactionalPropertyDefinition>)ChangedProperties ?? EmptyChangedPropertySetInstance;
        }


        internal bool HasPropertyChanged(ITransactionalPropertyDefinition property)
        {
            return ChangedProperties?.Contains(property) ?? false;
        }


        /// <summary>
        /// The undo command is built before CommitFinal, while the object's storage still holds the
        /// old values. It holds the same ChangedProperties set by reference. This method always
        /// returns true.
        /// </summary>
        bool ITransactionResource.Prepare(Transaction transaction, TransactionEnlistmentKey enlistmentKey, UndoContext undoContext)
        {
            if (undoContext != null)
            {
                if (ChangedProperties != null && ChangedProperties.Count > 0)
                {
                    var propertyObject = (PropertyObject)enlistmentKey.Client;

                    undoContext.RegisterUndoCommand(propertyObject, new UndoCommand(propertyObject, transaction, PropertyStorage, ChangedProperties));
                }
            }

            return true;
        }


        void ITransactionResource.CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
        {
            var propertyObject = (PropertyObject)enlistmentKey.Client;

            if (ChangedProperties != null)
            {
                // For each property: the value is written into the object, the commit events are
                // queued, and then the object is notified.
                foreach (var changedProperty in ChangedProperties)
                {
                    changedProperty.CommitFinal(this, propertyObject, transaction);
                    changedProperty.OnTransactionCommitted(transaction);
                    propertyObject.OnPropertyChanged(transaction, changedProperty.Name);
                }
            }
        }


        void ITransactionResource.CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
        {
            Contract.RequiresNotNull(transaction, nameof(transaction));

            var propertyObject = (PropertyObject)enlistmentKey.Client;

            if (ChangedProperties != null)
            {
                // GetStorage creates and enlists a resource in the outer transaction if it has
                // none yet.
                var outerStorage = GetStorage(propertyObject, transaction.OuterTransaction);

                foreach (var changedProperty in ChangedProperties)
                {
                    // Dispatch to property to move the property change into the target (transaction) privat data space
                    changedProperty.CommitToOuter(this, outerStorage, propertyObject, transaction);

                    // The outer transaction doesn't know that the transaction was committed, so we have to raise that event, too
                    changedProperty.OnTransactionCommitted(transaction);
                }
            }

            // Release resources
            propertyObject.CachedTransactionResource = null;
            // Clearing the cache above also drops the outer resource that GetStorage just cached,
            // so the next access looks it up again. From here on, reads through this resource
            // return null.
            PropertyStorage = null;
        }


        /// <summary>
        /// Writes only ever reached this resource's cloned storage, so aborting leaves no object or
        /// outer storage to revert; CleanUp drops the references.
        /// </summary>
        void ITransactionResource.AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
        {
        }


        void ITransactionResource.AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
        {
        }


        void ITransactionResource.CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey)
        {
            var propertyObject = (PropertyObject)enlistmentKey.Client;
            propertyObject.CachedTransactionResource = null;
            PropertyStorage = null;
        }


        ITransactionResource ITransactionResource.CreateReadIsolationCopy(RootTransaction sourceTransaction, RootTransaction targetTransaction, TransactionEnlistmentKey enlistmentKey)
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// True only when the set exists and holds at least one property.
        /// </summary>
        bool ITransactionResource.HasChanges => ChangedProperties != null && ChangedProperties.Count > 0;


        IEnumerable<IPropertyDefinition> ITransactionalPropertyTransactionResource.GetChangedProperties()
        {
            return GetChangedProperties().Cast<IPropertyDefinition>();
        }


        bool ITransactionalPropertyTransactionResource.HasPropertyChanged(IPropertyDefinition property)
        {
            return property is ITransactionalPropertyDefinition transactionalProperty && HasPropertyChanged(transactionalProperty);
        }


        bool ITransactionalPropertyTransactionResource.HasChanges => ChangedProperties?.Count > 0;


        private static readonly ITransactionalPropertyDefinition[] EmptyChangedPropertySetInstance = {};


        /// <summary>
        /// Restores, for one object, the values its changed properties had before the transaction
        /// committed.
        /// </summary>
        private class UndoCommand : IUndoCommand
        {
            private readonly PropertyObject PropertyObject;
            private readonly HashSet<ITransactionalPropertyDefinition> ChangedProperties;
            private readonly PropertyObject.Properties UndoPropertyStorage;


            public UndoCommand(
                [NotNull] PropertyObject propertyObject,
                [NotNull] Transaction transaction,
                [NotNull] PropertyObject.Properties propertyStorage,
                [NotNull] HashSet<ITransactionalPropertyDefinition> changedProperties)
            {
                PropertyObject = propertyObject;
                ChangedProperties = changedProperties;
                // The clone starts with the transaction's new values. SaveUndoState then
                // overwrites each changed property with the value still in the object's live
                // storage.
                UndoPropertyStorage = propertyStorage.Clone<PropertyObject.Properties>();

                foreach (ITransactionalPropertyDefinition changedProperty in ChangedProperties)
                {
                    changedProperty.SaveUndoState(propertyObject, transaction, UndoPropertyStorage);
                }
            }


            void IUndoCommand.Undo(UndoParameters parameters, UndoGroup undoGroup)
            {
                foreach (var transPropertyDefinition in ChangedProperties)
                {
                    // Objects the undo group is about to delete from the database get no values
                    // restored.
                    if (undoGroup is IProjectLibraryUndoGroup pup && pup.IsObjectToBeDeletedFromDatabase(PropertyObject))
                    {
                        continue;
                    }

                    transPropertyDefinition.Undo(PropertyObject, UndoPropertyStorage, parameters.Transaction);
                }

                // Clears the cached resource so the next access does not reuse a resource from
                // before the undo.
                PropertyObject.CachedTransactionResource = null;
            }

            void IDisposable.Dispose()
            {
            }
        }
    }
}
