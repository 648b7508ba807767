using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Definitions;

namespace RENVETIX.ElsaTia.CoreFramework
{
    /// <summary>
    /// A transaction's view of one object's transactional properties, as enlisted in the
    /// transaction: which properties the transaction changed.
    /// </summary>
    public interface ITransactionalPropertyTransactionResource
    {
        /// <summary>
        /// The properties changed in the transaction; empty when none.
        /// </summary>
        IEnumerable<IPropertyDefinition> GetChangedProperties();

        /// <summary>
        /// True when the transaction changed <paramref name="property"/>.
        /// </summary>
        bool HasPropertyChanged(IPropertyDefinition property);

        /// <summary>
        /// True when the transaction changed any property of the object.
        /// </summary>
        bool HasChanges { get; }
    }
}
