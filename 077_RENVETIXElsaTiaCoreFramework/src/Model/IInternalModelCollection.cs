/*
 * Add and remove operations that always require a Transaction and return no result, separate from
 * the public set interfaces.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.CoreFramework.Model
{
    public interface IInternalModelCollection<TItem> where TItem : IModelObject
    {
        void InternalAdd(TItem item, Transaction transaction);
        void InternalRemove(TItem item, Transaction transaction);
    }
}
