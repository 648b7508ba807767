/*
 * Manages a lazily loaded reference from one object to a single peer, backed by a separate Guid id
 * property. On first read the value is resolved from the stored id through the repository cache.
 * On change it keeps both sides in step: the owner leaves every registered collection of the old
 * peer, the id is rewritten, and the owner joins the matching collections of the new peer. Each
 * instance registers with the navigable relationship manager when constructed, and peer
 * collections register through RegisterColection.
 */
using System;
using System.Collections.Concurrent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
	/// <summary>
	/// Defines an object's relationship with a single object.
	/// </summary>
	/// <typeparam name="TObject"></typeparam>
	/// <typeparam name="TPropertyStorage"></typeparam>
	/// <typeparam name="TValue"></typeparam>
	public class ProjectLibraryObjectRelationshipPropertyDefinition<TObject, TPropertyStorage, TValue> :
		LazyLoadingPropertyDefinition<TObject, TPropertyStorage, TValue>,
		IProjectLibraryObjectRelationshipPropertyDefinition<TObject, TValue>,
		INavigableProperty
		where TObject : ProjectLibraryObject
		where TPropertyStorage : PropertyObject.Properties
		where TValue : ProjectLibraryObject
	{
		/// <summary>
		/// Holds a factory, not the id definition itself; it is invoked each time the id definition
		/// is needed, in InitializeValue, OnChanging and GetIdPropertyDefinition.
		/// </summary>
		internal readonly Func<IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject>> GetRelationshipIdPropertyDefinitionFunction;

		/// <summary>
		/// Keyed by collection name; each accessor maps a peer to the collection on that peer which
		/// should contain the owning object.
		/// </summary>
		private readonly ConcurrentDictionary<string, Func<TValue, INavigableCollection<TObject>>> PeerCollectionAccessors =
			new ConcurrentDictionary<string, Func<TValue, INavigableCollection<TObject>>>();

		#region Constructor(s)
		internal ProjectLibraryObjectRelationshipPropertyDefinition(string name,
			GetPropertyValueHolderDelegate getPropertyValueHolderFunction,
			SetPropertyValueHolderDelegate setPropertyValueHolderFunction,
			Func<IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject>> getRelationshipIdPropertyDefinitionFunction)
			: base(name, getPropertyValueHolderFunction, setPropertyValueHolderFunction,
				 (TObject obj, TPropertyStorage storage, Transaction tran) => InitializeValue(getRelationshipIdPropertyDefinitionFunction, obj, storage, tran))
		{
			Contract.RequiresNotNull(getRelationshipIdPropertyDefinitionFunction, nameof(getRelationshipIdPropertyDefinitionFunction));

			GetRelationshipIdPropertyDefinitionFunction = getRelationshipIdPropertyDefinitionFunction;

			// Register the Property with the Relationship Manager so it can track the necessary information.
			ProjectLibraryObjectNavigableRelationshipManager.Current.RegisterProperty<TObject, TValue>(this);
		}
		#endregion

		#region Private method(s)
		/// <summary>
		/// Runs as the lazy initializer; for example, a stored id of Guid.Empty returns null
		/// without touching the repository, while any other id is looked up in the repository cache
		/// for TValue.
		/// </summary>
		private static TValue InitializeValue(Func<IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject>> getRelationshipIdPropertyDefinitionFunction,
			TObject propertyObject, TPropertyStorage propertyStorage, Transaction transaction)
		{
			PropertyDefinition<TObject, Guid> idPropertyDefinition = getRelationshipIdPropertyDefinitionFunction().GetDefinition();
			Guid id = propertyObject.GetProperty(idPropertyDefinition, transaction);

			if (id.Equals(Guid.Empty))
				return default(TValue);

			TValue item = propertyObject.Library.Repository.GetCache<TValue>().GetItem(id);

			return item;
		}
		#endregion

		#region Virtual method(s)
		#region OnChanging
		/// <summary>
		/// The work runs only when the base reports a real change, in this order: leave the old
		/// peer's collections, write the new id, then join the new peer's collections. Moving A
		/// from P1 to P2 removes A from P1's collections, sets A's id to P2.Id and adds A to P2's
		/// collections; setting it to null removes A and stores Guid.Empty.
		/// </summary>
		protected override bool OnChanging(TObject propertyObject, Transaction transaction, TValue oldValue, TValue value)
		{
			bool changed = base.OnChanging(propertyObject, transaction, oldValue, value);

			if (!changed)
				return changed;

			// Remove from peer's current collection.
			if (oldValue != null)
			{
				// Every registered accessor is applied to the old peer; a null result is skipped,
				// so a peer need not expose every registered collection.
				foreach (Func<TValue, INavigableCollection<TObject>> accessorDelegate in PeerCollectionAccessors.Values)
				{
					INavigableCollection<TObject> peerCollection = accessorDelegate(oldValue);
					if (peerCollection != null)
					{
						peerCollection.InternalRemove(propertyObject, transaction);
					}
				}
			}

			IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject> idPropertyDefinition = GetRelationshipIdPropertyDefinitionFunction();
			// A null value is stored as Guid.Empty, matching InitializeValue, which reads
			// Guid.Empty back as no reference.
			Guid id = value == null ? Guid.Empty : value.Id;
			// The result of writing the id is ignored; the method returns the base change flag
			// whatever this call reports.
			idPropertyDefinition.SetValue(propertyObject, transaction, id);

			// Add to peer's current collection.
			if (value != null)
			{
				foreach (Func<TValue, INavigableCollection<TObject>> accessorDelegate in PeerCollectionAccessors.Values)
				{
					INavigableCollection<TObject> peerCollection = accessorDelegate(value);
					if (peerCollection != null)
					{
						peerCollection.InternalAdd(propertyObject, transaction);
					}
				}
			}

			return changed;
		}
		#endregion
		#endregion

		#region IProjectLibraryObjectRelationshipPropertyDefinition<TObject,TValue> Members
		PropertyDefinition<TObject, TValue> IProjectLibraryObjectRelationshipPropertyDefinition<TObject, TValue>.GetDefinition()
		{
			return this;
		}

		IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject> IProjectLibraryObjectRelationshipPropertyDefinition<TObject, TValue>.GetIdPropertyDefinition()
		{
			return GetRelationshipIdPropertyDefinitionFunction();
		}

		/// <summary>
		/// Reads the typed value and upcasts it, so the relationship manager can follow the
		/// reference without knowing TObject or TValue.
		/// </summary>
		ProjectLibraryObject INavigableProperty.GetReference(ProjectLibraryObject propertyObject, Transaction transaction)
		{
			return (ProjectLibraryObject)propertyObject.GetProperty<TObject, TValue>(this, transaction);
		}

		/// <summary>
		/// Both arguments must be non-null; because TryAdd is used, the first accessor registered
		/// under a name wins and a later one with the same name is silently ignored.
		/// </summary>
		void IProjectLibraryObjectRelationshipPropertyDefinition<TObject, TValue>.RegisterColection(string name, Func<TValue, INavigableCollection<TObject>> accessor)
		{
			Contract.RequiresNotNull(name, nameof(name));
			Contract.RequiresNotNull(accessor, nameof(accessor));

			PeerCollectionAccessors.TryAdd(name, accessor);
		}

		/// <summary>
		/// Returns the factory itself rather than its result, so callers can resolve the id
		/// definition when they need it.
		/// </summary>
		Func<IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject>> IProjectLibraryObjectRelationshipPropertyDefinition<TObject, TValue>.GetRelationshipIdPropertyDefinitionFunction()
		{
			return GetRelationshipIdPropertyDefinitionFunction;
		}
		#endregion
	}
}
