using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions;

/// <summary>
/// Abstract Base Class for all 1-to-N relations
/// </summary>
public abstract class OneToManyRelationDefinition<TObject, TRelatedObject> :
    IOneToManyRelationDefinition<TObject, TRelatedObject>
    where TObject : PropertyObject, IModelObject
    where TRelatedObject : PropertyObject, IModelObject
{
    #region Public Abstract Properties

    /// <summary>
    /// Inverse Link Object
    /// </summary>
    public abstract IManyToOneRelationDefinition<TRelatedObject, TObject> RelatedRelation { get; }

    #endregion Public Abstract Properties

    #region Public Abstract Methods

    /// <summary>
    /// Get Link Object (transactional or detached)
    /// </summary>
    public abstract ModelOneToManySet<TRelatedObject, TObject> GetRelatedObjects(TObject @object);

    #endregion Public Abstract Methods

    #region Public Properties

    /// <summary>
    /// Name of Relation
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Owner of Relation
    /// </summary>
    public ClassDefinition Class { get; }

    /// <summary>
    /// Related Object (Class)
    /// </summary>
    public ClassDefinition RelatedClass { get; }

    #endregion Public Properties

    #region Explicit Interface Accessors

    /// <summary>
    /// Untyped access to the inverse relation
    /// </summary>
    IManyToOneRelationDefinition IOneToManyRelationDefinition.RelatedRelation => RelatedRelation;

    #endregion Explicit Interface Accessors

    #region Constructor

    /// <summary>
    /// Unlike the many-to-one definition, this checks the name itself. It rejects empty or
    /// whitespace-only names.
    /// </summary>
    public OneToManyRelationDefinition(ClassDefinition @class, string name, ClassDefinition relatedClass)
    {
        Contract.RequiresNotEmptyOrWhiteSpace(name, nameof(name));
        Contract.RequiresNotNull(@class, nameof(@class));
        Contract.RequiresNotNull(relatedClass, nameof(relatedClass));

        // Both classes must be bound to exactly TObject and TRelatedObject; subclasses are
        // rejected.
        if (@class.Type != typeof(TObject))
            throw new ArgumentOutOfRangeException(nameof(@class));

        if (relatedClass.Type != typeof(TRelatedObject))
            throw new ArgumentOutOfRangeException(nameof(relatedClass));

        Name = name;
        Class = @class;
        RelatedClass = relatedClass;
    }

    #endregion Constructor

    #region Explicit Interface Implementations

    /// <summary>
    /// Untyped enumeration of the related objects
    /// </summary>
    IEnumerable<IModelObject> IOneToManyRelationDefinition.GetRelatedObjects(IModelObject @object)
    {
        // Goes through the type-checked overload, so an owner of the wrong type throws
        // ArgumentException here too.
        return GetRelatedObjects(@object);
    }

    /// <summary>
    /// Get related objects of a model object of the owner class
    /// </summary>
    public IModelSet<TRelatedObject> GetRelatedObjects(IModelObject @object)
    {
        Contract.RequiresNotNull(@object, nameof(@object));

        // Owners of another type get an ArgumentException naming both types, rather than a failed
        // cast.
        if (@object is not TObject objectMatch)
            throw new ArgumentException($"Expected argument to be of type {typeof(TObject).FullName} but argument was {@object.GetType().FullName}");

        // The transactional or detached set is returned through its IModelSet view.
        return GetRelatedObjects(objectMatch);
    }

    #endregion Explicit Interface Implementations

    #region Overrides of Object

    public override string ToString()
    {
        // The form is "OwnerClass.Relation -->> RelatedType". The double arrowhead marks the 1-N
        // side; the many-to-one form uses "--->".
        return $"{Class?.ClassName}.{Name} -->> {typeof(TRelatedObject).Name}";
    }

    #endregion Overrides of Object
}
