/*
 * Untyped property access for code that knows only IModelObject: ValueType gives the Type of the
 * values and reads return object, with or without a Transaction.
 */
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using System;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
    public interface IPropertyDefinition : IMemberDefinition
    {
        Type ValueType { get; }

        object GetValue(IModelObject propertyObject);
        object GetValue(IModelObject propertyObject, Transaction transaction);
    }
}
