/*
 * Adapts a one-to-many relationship set for loading, navigation and WPF binding, and adds a Reset
 * change notification that can be deferred into a transaction. RaiseCollectionChanged fires Reset
 * at once when no transaction is given. Otherwise it enlists an EventTransactionalData resource,
 * whose Prepare raises Reset through the transaction and records an undo command. Undoing calls
 * RaiseCollectionChanged again in the undo's transaction, so listeners refresh both when a change
 * is made and when it is undone. The resource holds no data, and every other transaction phase
 * does nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Data;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using UndoGroup = RENVETIX.ElsaTia.CoreFramework.Transactions.UndoGroup;

namespace RENVETIX.ElsaTia.Model.Internals;

public sealed class
    ProjectLibraryObjectRelationshipSet<TItem, TOwner> : ModelOneToManySet<TItem, TOwner>, INavigableCollection, IProjectLibraryRelatedObject, ICollectionViewFactory, ILoadableCollection<HashSet<TItem>>
    where TItem : ProjectLibraryObject where TOwner : ProjectLibraryObject
{
    internal ProjectLibraryObjectRelationshipSet(TOwner owner, OneToManyRelationDefinition<TOwner, TItem> definition)
        : base(owner, definition)
    {
    }

    void ILoadableCollection<HashSet<TItem>>.LoadCollection(HashSet<TItem> contents) => LoadContents(contents);
    /// <summary>
    /// Without an explicit resource, references are the set's contents as seen inside the given
    /// transaction.
    /// </summary>
    IEnumerable<ProjectLibraryObject> INavigableCollection.GetReferences(Transaction transaction) => AsEnumerableInTransaction(transaction);
    IEnumerable<ProjectLibraryObject> INavigableCollection.GetReferences(ITransactionResource transactionalResource, Transaction transaction) => InternalGetReferences(transactionalResource, transaction);
    string INavigableCollection.Name => Definition.Name;
    ProjectLibraryObject INavigableCollection.Owner => (ProjectLibraryObject)Owner;

    ProjectLibrary IProjectLibraryRelatedObject.Library => ((ProjectLibraryObject)Owner).Library;

    ProjectLibrary IProjectLibraryRelatedObject.LastLibrary => ((ProjectLibraryObject)Owner).LastLibrary;

    private readonly object SyncLock = new();
    private bool IsCollectionSynchronizationEnabled;
    /// <summary>
    /// Registers SyncLock with WPF only on the first call, then returns a new
    /// SafeListCollectionView each time; same pattern as the many-to-many set.
    /// </summary>
    ICollectionView ICollectionViewFactory.CreateView()
    {
        if (!IsCollectionSynchronizationEnabled)
        {
            BindingOperations.EnableCollectionSynchronization(this, SyncLock);
            IsCollectionSynchronizationEnabled = true;
        }
        return new SafeListCollectionView(this);
    }

    /// <summary>
    /// With a transaction the notification is deferred to that transaction's Prepare; with null it
    /// is raised immediately.
    /// </summary>
    internal void RaiseCollectionChanged(Transaction transaction = null)
    {
        if (transaction != null)
        {
            // Get-or-create under one key means repeated calls within the same transaction reuse a
            // single resource, so Prepare raises one Reset rather than one per call.
            transaction.GetOrCreateEnlistedResource(this, EventTransactionalData.ResourceKey,
                (self, _) => new EventTransactionalData(self));
        }
        else
        {
            // Reset tells listeners to re-read the whole set, since no individual added or removed
            // items are reported.
            OnCollectionChanged(NotifyCollectionChangedAction.Reset);
        }
    }

    private class EventTransactionalData : ITransactionResource
    {
        /// <summary>
        /// Static in a nested class of a generic type, so each closed TItem/TOwner combination has
        /// its own key object, shared by all of its instances.
        /// </summary>
        public static readonly object ResourceKey = new UniqueNamedKey(nameof(EventTransactionalData));
        private readonly ProjectLibraryObjectRelationshipSet<TItem, TOwner> Collection;

        public EventTransactionalData(ProjectLibraryObjectRelationshipSet<TItem, TOwner> collection)
        {
            Collection = collection;
        }

        /// <summary>
        /// Always returns true. When an undo context is supplied, the undo command is registered
        /// under the enlisting client's key.
        /// </summary>
        public bool Prepare(Transaction transaction, TransactionEnlistmentKey enlistmentKey, UndoContext undoContext)
        {
            Collection.OnCollectionChanged(transaction, NotifyCollectionChangedAction.Reset);
            if (undoContext != null)
            {
                undoContext.RegisterUndoCommand(enlistmentKey.Client, new UndoCommand(Collection));
            }
            return true;
        }

        public void CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey) { }
        public void CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey) { }

        public void AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey) { }
        public void AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey) { }
        public void CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey) { }

        /// <summary>
        /// Returns the same instance because the resource carries no per-transaction state to copy.
        /// </summary>
        public ITransactionResource CreateReadIsolationCopy(RootTransaction sourceTransaction,
            RootTransaction targetTransaction, TransactionEnlistmentKey enlistmentKey)
        {
            return this;
        }

        /// <summary>
        /// Reports no changes because the resource only triggers a notification and stores nothing.
        /// </summary>
        public bool HasChanges => false;

        private class UndoCommand : IUndoCommand
        {
            private readonly ProjectLibraryObjectRelationshipSet<TItem, TOwner> Collection;

            public UndoCommand(ProjectLibraryObjectRelationshipSet<TItem, TOwner> collection)
            {
                Collection = collection;
            }

            /// <summary>
            /// Re-enters RaiseCollectionChanged with the undo's transaction, which enlists a fresh
            /// resource so the Reset is raised again as that transaction prepares.
            /// </summary>
            public void Undo(UndoParameters parameters, UndoGroup undoGroup)
            {
                Collection.RaiseCollectionChanged(parameters.Transaction);
            }

            public void Dispose() { }
        }
    }

    public override string ToString()
    {
        return $"Relationship Set for {base.Owner?.GetType().Name} #{((ProjectLibraryObject)base.Owner)?.Id} : {Definition}";
    }
}
