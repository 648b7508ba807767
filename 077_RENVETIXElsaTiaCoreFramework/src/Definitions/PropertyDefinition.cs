/*
 * Abstract base that binds a typed property definition to an owner ClassDefinition whose Type must
 * equal TObject. It adds access through the untyped IModelObject interfaces: the object-returning
 * GetValue casts to the typed interface. The typed interface checks the object's runtime type and
 * then delegates to the object's own GetProperty, passing this definition. Value storage and
 * transaction handling come from TransactionalPropertyDefinition.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions;

/// <summary>
/// Abstract Base Class for matters of fixed and dynamic properties
/// </summary>
public abstract class PropertyDefinition<TObject, TPropertyStorage, TValue> : TransactionalPropertyDefinition<TObject, TPropertyStorage, TValue>, IPropertyDefinition<TObject, TValue>
    where TObject : PropertyObject
    where TPropertyStorage : PropertyObject.Properties
{
#region Public Properties

    /// <summary>
    /// Property Owner
    /// </summary>
    public ClassDefinition Class { get; }

#endregion Public Properties

    #region Explicit Interface Accessors

    /// <summary>
    /// Untyped GetValue: no explicit transaction
    /// </summary>
    object IPropertyDefinition.GetValue(IModelObject propertyObject) => ((IPropertyDefinition<TValue>)this).GetValue(propertyObject);

    /// <summary>
    /// Untyped GetValue: explicit transaction
    /// </summary>
    object? IPropertyDefinition.GetValue(IModelObject propertyObject, Transaction? transaction) => ((IPropertyDefinition<TValue>)this).GetValue(propertyObject, transaction);

    #endregion Explicit Interface Accessors

    #region Constructor

    /// <summary>
    /// The owner class must describe exactly TObject; a class definition for a derived or base type
    /// is rejected with ArgumentOutOfRangeException.
    /// </summary>
    public PropertyDefinition(ClassDefinition @class, string name)
        : base(name)
    {
        Contract.RequiresNotNull(@class, nameof(@class));

        if (@class.Type != typeof(TObject))
            throw new ArgumentOutOfRangeException(nameof(@class));

        Class = @class;
    }

    /// <summary>
    /// Same check as above; this overload only forwards the comparer to the base constructor.
    /// </summary>
    public PropertyDefinition(ClassDefinition @class, string name, IEqualityComparer<TValue> equalityComparer)
        : base(name, equalityComparer)
    {
        Contract.RequiresNotNull(@class, nameof(@class));

        if (@class.Type != typeof(TObject))
            throw new ArgumentOutOfRangeException(nameof(@class));

        Class = @class;
    }

    #endregion Constructor

    #region Explicit Interface Implementations

    /// <summary>
    /// Typed GetValue: no explicit transaction
    /// </summary>
    TValue IPropertyDefinition<TValue>.GetValue(IModelObject propertyObject)
    {
        Contract.RequiresNotNull(propertyObject, nameof(propertyObject));

        // The pattern match rejects objects of other model types with an ArgumentException naming
        // both types, instead of failing with an invalid cast.
        if (propertyObject is not TObject objectMatch)
            throw new ArgumentException($"Expected argument to be of type {typeof(TObject).FullName} but argument was {propertyObject.GetType().FullName}");

        return objectMatch.GetProperty(this);
    }

    /// <summary>
    /// Typed GetValue: explicit transaction
    /// </summary>
    TValue? IPropertyDefinition<TValue>.GetValue(IModelObject propertyObject, Transaction? transaction)
    {
        Contract.RequiresNotNull(propertyObject, nameof(propertyObject));

        if (propertyObject is not TObject objectMatch)
            throw new ArgumentException($"Expected argument to be of type {typeof(TObject).FullName} but argument was {propertyObject.GetType().FullName}");

        // Differs from the overload above only by forwarding the explicit transaction, which may
        // be null.
        return objectMatch.GetProperty(this, transaction);
    }

    /// <summary>
    /// This definition as property definition
    /// </summary>
    PropertyDefinition<TObject, TValue> IPropertyDefinition<TObject, TValue>.Self => this;

#endregion Explicit Interface Implementations

#region Overrides of Object

    public override string ToString()
    {
        // The output is the owner class name, the property name and the value type name in
        // parentheses. If Class or ValueType is null, that part is left empty rather than
        // throwing.
        return $"{Class?.ClassName}.{Name} ({ValueType?.Name})";
    }

#endregion Overrides of Object
}
