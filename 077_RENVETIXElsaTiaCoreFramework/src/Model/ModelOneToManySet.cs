/*
 * Collection of child items owned by one owner object in a one-to-many relation, kept in step with
 * each child's many-to-one back-reference. Adding an item points that reference at Owner within
 * the transaction, after refusing items already held by another owner. Removing an item clears the
 * reference. InternalAdd and InternalRemove change contents either inside a transaction's enlisted
 * data or directly, and raise change notifications only in the direct case.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Exceptions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.CoreFramework.Model
{
  public abstract class ModelOneToManySet<TItem, TOwner> :
    ModelCollection<TItem>, IInternalModelCollection<TItem>
    where TItem : PropertyObject, IModelObject
    where TOwner : PropertyObject, IModelObject
  {
    public TOwner Owner {get;}
    public OneToManyRelationDefinition<TOwner,TItem> Definition { get;}

    protected ModelOneToManySet(TOwner owner, OneToManyRelationDefinition<TOwner, TItem> definition)
    {
      Contract.RequiresNotNull(owner, nameof(owner));
      Contract.RequiresNotNull(definition, nameof(definition));
      Definition = definition;
      Owner = owner;
    }

    protected override void AddedItem(HashSet<TItem> contents, TItem item, Transaction transaction, bool added)
    {
      Contract.RequiresNotNull(item, nameof(item));

      // Guid.Empty counts as unset on either side, so an item with no parent, or an owner whose Id
      // is empty, passes. Example: adding an item that points at owner a to owner b, with b ≠ a,
      // throws before any value is written.
      var itemRelationId = Definition.RelatedRelation.RelatedObjectIdProperty.Self.GetValue(item, transaction);
      var ownerId = Owner.Id;
      if (itemRelationId != ownerId && IsValueSet(itemRelationId) && IsValueSet(ownerId))
      {
        throw ModelInconsistencyException.AlreadyAddedToDifferentOneToManyRelationShipSet(Owner);
      }
      Definition.RelatedRelation.Self.SetValue(item, transaction, Owner);
    }

    private bool IsValueSet(Guid value) => !value.Equals(Guid.Empty);

    protected override void RemovedItem(HashSet<TItem> contents, TItem item, Transaction transaction, bool removed)
    {
      // Clears the back-reference by writing a null owner, within the same transaction.
      Definition.RelatedRelation.Self.SetValue(item, transaction, default(TOwner));
    }

    void IInternalModelCollection<TItem>.InternalAdd(TItem item, Transaction transaction)
    {
      // With a transaction, the change goes to this set's TransactionalData, created and enlisted
      // under TransactionalCollection.ResourceKey on first use. Without one, notifications fire
      // only if the contents really changed, so adding an item already present is silent.
      if (transaction != null)
        ((TransactionalData)transaction.GetOrCreateEnlistedResource(this, TransactionalCollection.ResourceKey,
          (ModelOneToManySet<TItem, TOwner> set, object na) => TransactionalData.GetTransactionalData(set, transaction))).InternalAdd(item);
      else if (ContentsForWrite.Add(item))
      {
        ContentsChanged();
        OnPropertyChanged(nameof(Count));
        OnPropertyChanged(StringExtensions.NlsNeutral("Item[]"));
        this.OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedAction.Add, item);
      }
    }

    void IInternalModelCollection<TItem>.InternalRemove(TItem item, Transaction transaction)
    {
      if (transaction != null)
        ((TransactionalData)transaction.GetOrCreateEnlistedResource(this, TransactionalCollection.ResourceKey,
          (ModelOneToManySet<TItem, TOwner> set, object na) => TransactionalData.GetTransactionalData(set, transaction))).InternalRemove(item);
      else if (ContentsForWrite.Remove(item))
      {
        ContentsChanged();
        OnPropertyChanged(nameof(Count));
        OnPropertyChanged(StringExtensions.NlsNeutral("Item[]"));
        this.OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedAction.Remove, item);
      }
    }

    protected IEnumerable<TItem> InternalGetReferences(ITransactionResource transactionalResource, Transaction transaction)
    {
      // Anything other than TransactionalData, null included, yields an empty sequence; otherwise
      // enumeration is deferred to the transactional data.
      if (!(transactionalResource is TransactionalData transactionalData))
        return Array.Empty<TItem>();
      return new TransactionalCollection.ExplicitTransactionEnumerable<TItem>(tran => transactionalData.GetEnumerator(),
        transaction);
    }
  }
}
