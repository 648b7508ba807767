using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using System;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions;

/// <summary>
/// Abstract Base Class for all N-to-1 relations
/// </summary>
public abstract class ManyToOneRelationDefinition<TObject, TPropertyStorage, TRelatedObject> :
    TransactionalPropertyDefinition<TObject, TPropertyStorage, TRelatedObject>,
    IManyToOneRelationDefinition<TObject, TRelatedObject>
    where TObject : PropertyObject, IModelObject
    where TPropertyStorage : PropertyObject.Properties
    where TRelatedObject : PropertyObject, IModelObject
{
    #region Public Abstract Properties

    /// <summary>
    /// Property Definition for the (foreign) related object ID
    /// </summary>
    public abstract ManyToOneIdPropertyDefinition<TObject, TPropertyStorage> RelatedObjectIdProperty { get; }

    /// <summary>
    /// Inverse Link Object
    /// </summary>
    public abstract IOneToManyRelationDefinition<TRelatedObject, TObject> RelatedRelation { get; }

    #endregion Public Abstract Properties

    #region Protected Abstract Methods

    /// <summary>
    /// Get Link Object (lazily initialized)
    /// </summary>
    /// <param name="propertyObject">property object</param>
    /// <param name="propertyStorage">property storage</param>
    /// <param name="transaction">transaction context or <see langword="null"/> to access the value outside of any transaction</param>
    protected abstract ObjectReference<TRelatedObject>? GetObjectReference(TObject propertyObject, TPropertyStorage propertyStorage, Transaction? transaction);

    /// <summary>
    /// Set Link Object (lazily initialized)
    /// </summary>
    /// <param name="propertyObject">property object</param>
    /// <param name="propertyStorage">property storage</param>
    /// <param name="transaction">transaction context or <see langword="null"/> to access the value outside of any transaction</param>
    /// <param name="objectReference">new link value or <see langword="null"/> to unset the value</param>
    protected abstract ObjectReference<TRelatedObject>? SetObjectReference(TObject propertyObject, TPropertyStorage propertyStorage, Transaction? transaction, ObjectReference<TRelatedObject>? objectReference);

    /// <summary>
    /// Returns the "related" object <paramref name="id"/> (dangling pointer/element). Returns <see langword="null"/> if the related object cannot be located.
    /// </summary>
    protected abstract TRelatedObject? GetRelatedObject(TObject propertyObject, Guid id);

    #endregion Protected Abstract Methods

#region Public Properties

    /// <summary>
    /// Property Owner
    /// </summary>
    public ClassDefinition Class { get; }

    /// <summary>
    /// Related Object (Class)
    /// </summary>
    public ClassDefinition RelatedClass { get; }

#endregion Public Properties

    #region Explicit Interface Accessors

    /// <summary>
    /// Untyped access to the related object id property
    /// </summary>
    IManyToOneIdPropertyDefinition IManyToOneRelationDefinition.RelatedObjectIdProperty => RelatedObjectIdProperty;

    /// <summary>
    /// Typed access to the related object id property
    /// </summary>
    IManyToOneIdPropertyDefinition<TObject> IManyToOneRelationDefinition<TObject, TRelatedObject>.RelatedObjectIdProperty => RelatedObjectIdProperty;

    /// <summary>
    /// Untyped access to the inverse relation
    /// </summary>
    IOneToManyRelationDefinition IManyToOneRelationDefinition.RelatedRelation => RelatedRelation;

    #endregion Explicit Interface Accessors

    #region Constructor

    /// <summary>
    /// Initializes a new instance of a many-to-one property definition.
    /// </summary>
    /// <param name="class">"property owner" class object</param>
    /// <param name="name">name of the property</param>
    /// <param name="relatedClass">"related" class object</param>
    protected ManyToOneRelationDefinition(ClassDefinition @class, string name, ClassDefinition relatedClass)
        : base(name, IdentityComparer<TRelatedObject>.Default)
    {
        // Both class definitions must be given and bound to exactly the generic types. A class
        // whose Type is a subclass or a base of TObject or TRelatedObject is rejected.
        Contract.RequiresNotNull(@class, nameof(@class));
        Contract.RequiresNotNull(relatedClass, nameof(relatedClass));

        // Type equality, not assignability: a definition for a derived class throws
        // ArgumentOutOfRangeException here.
        if (@class.Type != typeof(TObject))
            throw new ArgumentOutOfRangeException(nameof(@class));

        if (relatedClass.Type != typeof(TRelatedObject))
            throw new ArgumentOutOfRangeException(nameof(relatedClass));

        Class = @class;
        RelatedClass = relatedClass;
    }

    #endregion Constructor

    #region Explicit Interface Implementations

    /// <summary>
    /// This relation as property definition
    /// </summary>
    PropertyDefinition<TObject, TRelatedObject> IManyToOneRelationDefinition<TObject, TRelatedObject>.Self => this;

#endregion Explicit Interface Implementations

#region Public Methods

    /// <summary>
    /// Get Related Object: ambient transaction
    /// </summary>
    public IModelObject? GetRelatedObject(IModelObject propertyObject) => GetRelatedObject(propertyObject, TransactionManager.AmbientTransaction);

    /// <summary>
    /// Get Related Object: explicit transaction
    /// </summary>
    public IModelObject? GetRelatedObject(IModelObject propertyObject, Transaction? transaction)
    {
        Contract.RequiresNotNull(propertyObject, nameof(propertyObject));

        // The untyped overload rejects owners of another type with an ArgumentException naming
        // both types, instead of letting a cast fail.
        if (propertyObject is not TObject objectMatch)
            throw new ArgumentException($"Expected argument to be of type {typeof(TObject).FullName} but argument was {propertyObject.GetType().FullName}");

        return GetRelatedObject(objectMatch, transaction);
    }

    /// <summary>
    /// Get Related Object: ambient transaction
    /// </summary>
    public TRelatedObject? GetRelatedObject(TObject propertyObject) => GetRelatedObject(propertyObject, TransactionManager.AmbientTransaction);

    /// <summary>
    /// Get Related Object: explicit transaction
    /// </summary>
    public TRelatedObject? GetRelatedObject(TObject propertyObject, Transaction? transaction)
    {
        Contract.RequiresNotNull(propertyObject, nameof(propertyObject));

        return GetValue(propertyObject, transaction);
    }

    /// <summary>
    /// Set Related Object: ambient transaction
    /// </summary>
    public void SetRelatedObject(IModelObject propertyObject, TRelatedObject relatedObject) => SetRelatedObject(propertyObject, relatedObject, TransactionManager.AmbientTransaction);

    /// <summary>
    /// Set Related Object: explicit transaction
    /// </summary>
    public void SetRelatedObject(IModelObject propertyObject, TRelatedObject relatedObject, Transaction? transaction)
    {
        Contract.RequiresNotNull(propertyObject, nameof(propertyObject));

        if (propertyObject is not TObject objectMatch)
            throw new ArgumentException($"Expected argument to be of type {typeof(TObject).FullName} but argument was {propertyObject.GetType().FullName}");

        SetValue(objectMatch, transaction, relatedObject);
    }

    /// <summary>
    /// Set Related Object: ambient transaction
    /// </summary>
    public void SetRelatedObject(TObject propertyObject, TRelatedObject relatedObject) => SetRelatedObject(propertyObject, relatedObject, TransactionManager.AmbientTransaction);

    /// <summary>
    /// Set Related Object: explicit transaction
    /// </summary>
    public void SetRelatedObject(TObject propertyObject, TRelatedObject relatedObject, Transaction? transaction)
    {
        Contract.RequiresNotNull(propertyObject, nameof(propertyObject));

        SetValue(propertyObject, transaction, relatedObject);
    }

#endregion Public Methods

    #region Property Getters and Setters

    /// <summary>
    /// Get Property Value,
    /// given property object, storage and optional transaction
    /// </summary>
    protected override TRelatedObject? GetPropertyValue(TObject propertyObject, TPropertyStorage propertyStorage, Transaction? transaction)
    {
        // A non-null reference means the id was already resolved, even if its Value is null. An
        // empty or dangling id is therefore looked up only once and its null result is kept.
        var objectReference = GetObjectReference(propertyObject, propertyStorage, transaction);

        if (objectReference != null)
            return objectReference.Value;

        // Resolve related object

        var relatedObject = ResolveReference(propertyObject, propertyStorage, transaction);

        // Update Lazily Initialized Property

        // Note: during the call to "SetObjectReference", the supplied transaction
        // may change, but we return the result based on the initially supplied transaction.
        objectReference = new();
        objectReference.Value = relatedObject;
        // Use the reference handed back by SetObjectReference, not the local one. The caller then
        // gets the value that is actually kept in storage, which may differ from the one just
        // built.
        objectReference = SetObjectReference(propertyObject, propertyStorage, transaction, objectReference);

        // This read assumes SetObjectReference returns non-null once it is given a non-null
        // reference.
        return objectReference.Value;
    }

    /// <summary>
    /// Set Property Value,
    /// given property object, storage, optional transaction and new value
    /// </summary>
    protected override void SetPropertyValue(TObject propertyObject, TPropertyStorage propertyStorage, Transaction? transaction, TRelatedObject? value)
    {
        // A fresh reference is stored even for a null value. A later read then returns null
        // directly and never resolves the stale id.
        ObjectReference<TRelatedObject> objectReference = new();
        objectReference.Value = value;

        SetObjectReference(propertyObject, propertyStorage, transaction, objectReference);
    }

    /// <summary>
    /// Resolve Object Reference:
    /// Look-up the related object referenced by the id in "related object id" property.
    /// </summary>
    private TRelatedObject? ResolveReference(TObject propertyObject, TPropertyStorage propertyStorage, Transaction? transaction)
    {
        var idProperty = RelatedObjectIdProperty;
        var relatedObjectId = propertyObject.GetProperty(idProperty, transaction);

        // Guid.Empty stands for "no related object", so no lookup is made.
        if (relatedObjectId.Equals(Guid.Empty))
            return default;

        // This may return null when no object with this id can be located. The caller caches that
        // null like any other result.
        return GetRelatedObject(propertyObject, relatedObjectId);
    }

    #endregion Property Getters and Setters

    #region Overrides of Object

    protected override bool OnChanging(TObject propertyObject, Transaction? transaction, TRelatedObject? oldValue, TRelatedObject? value)
    {
        // If the base vetoes the change, neither the inverse collections nor the id property are
        // touched.
        if (!base.OnChanging(propertyObject, transaction, oldValue, value))
            return false;

        // remove from old value's 1-N relation

        if (oldValue != null)
        {
            // The owner is removed from the old parent's collection first, in the same
            // transaction, so both sides of the link change together. Without an inverse relation
            // only the id property is kept in step.
            IInternalModelCollection<TObject>? relatedObjects1N = RelatedRelation?.GetRelatedObjects(oldValue);

            relatedObjects1N?.InternalRemove(propertyObject, transaction);
        }

        // update "relatedObjectId" id property

        Guid relatedId = (value == null) ? Guid.Empty : value.Id;
        // Id and reference stay consistent. Clearing the link writes Guid.Empty, which
        // ResolveReference reads as "no related object".
        RelatedObjectIdProperty.SetValue(propertyObject, transaction, relatedId);

        // add to new value's 1-N relation

        if (value != null)
        {
            IInternalModelCollection<TObject>? relatedObjects1N = RelatedRelation?.GetRelatedObjects(value);

            // The owner is added to the new parent last, after the id already names that parent.
            relatedObjects1N?.InternalAdd(propertyObject, transaction);
        }

        return true;
    }

    public override string ToString()
    {
        return $"{Class?.ClassName}.{Name} ---> {typeof(TRelatedObject).Name}";
    }

    #endregion Overrides of Object
}
