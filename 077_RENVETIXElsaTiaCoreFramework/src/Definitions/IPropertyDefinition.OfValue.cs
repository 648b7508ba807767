/*
 * Typed property reads: both overloads return TValue, one of them reading within a given
 * Transaction.
 */
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
    public interface IPropertyDefinition<TValue> : IPropertyDefinition
    {
        TValue GetValue(IModelObject propertyObject);
        TValue GetValue(IModelObject propertyObject, Transaction transaction);
    }
}
