using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
	/// <summary>
	/// Defines a collection that is aware of the ProjectLibraryObjectRelationshipManager
	/// </summary>
	/// <typeparam name="TItem"></typeparam>
	interface INavigableCollection<TItem>
		where TItem : ProjectLibraryObject
	{
		/// <summary>
		/// Changes only the collection's own contents; the owning relationship property is left as
		/// it is.
		/// </summary>
		void InternalAdd(TItem item, Transaction transaction);
		void InternalRemove(TItem item, Transaction transaction);
	}
}
