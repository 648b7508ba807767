/*
 * Adapts a many-to-many relation set, whose contents are junction entities keyed by Guid, so it
 * can be loaded, navigated and bound to WPF views. Loading passes the dictionary straight to the
 * base set. Name, owner, library and reference lookups are all taken from the relation definition
 * or the owning object. The first view request registers a per-instance lock for cross-thread
 * binding, and each request then returns a new SafeListCollectionView over the set.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Windows.Data;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.Internals;

public sealed class ProjectLibraryObjectManyToManySet<TItem, TJunction, TOwner>
    : ModelManyToManySet<TItem, TJunction, TOwner>, INavigableCollection, IProjectLibraryRelatedObject, ICollectionViewFactory, ILoadableCollection<Dictionary<Guid, TJunction>>
    where TItem : ProjectLibraryObject
    where TJunction : JunctionEntity
    where TOwner : ProjectLibraryObject
{
    internal ProjectLibraryObjectManyToManySet(TOwner owner, ManyToManyRelationDefinition<TOwner, TJunction, TItem> definition)
        : base(owner, definition)
    { }

    /// <summary>
    /// The dictionary goes to LoadContents unchanged, so its Guid keys and junction values are
    /// whatever the loader built.
    /// </summary>
    void ILoadableCollection<Dictionary<Guid, TJunction>>.LoadCollection(Dictionary<Guid, TJunction> contents)
    {
        base.LoadContents(contents);
    }

    string INavigableCollection.Name => Definition.Name;

    /// <summary>
    /// The cast cannot fail for a non-null owner, because TOwner is constrained to
    /// ProjectLibraryObject.
    /// </summary>
    ProjectLibraryObject INavigableCollection.Owner => (ProjectLibraryObject)Owner;

    IEnumerable<ProjectLibraryObject> INavigableCollection.GetReferences(Transaction transaction) => InternalGetReferences(transaction);
    IEnumerable<ProjectLibraryObject> INavigableCollection.GetReferences(ITransactionResource transactionalResource, Transaction transaction)
        => InternalGetReferences(transactionalResource, transaction);

    ProjectLibrary IProjectLibraryRelatedObject.Library => ((ProjectLibraryObject)Owner).Library;

    ProjectLibrary IProjectLibraryRelatedObject.LastLibrary => ((ProjectLibraryObject)Owner).LastLibrary;

    private readonly object SyncLock = new();
    private bool IsCollectionSynchronizationEnabled;
    /// <summary>
    /// The flag is read and set without a lock, so only the first call registers SyncLock. After
    /// that, WPF takes SyncLock whenever the binding system reads this set or handles its change
    /// events.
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

    public override string ToString()
    {
        // If Owner is null, both the type name and the Id collapse to empty text instead of
        // throwing.
        return $"Many-2-Many Set for {Owner?.GetType().Name} #{((ProjectLibraryObject)Owner)?.Id} : {Definition}";
    }
}
