/*
 * Stores the Guid of a referenced object as an ordinary property value and exposes it through the
 * internal id-definition interface, so relationship code can read and write the id without knowing
 * the storage type.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
	/// <summary>
	/// Defines the id stored in the database for an object's relationship with another single object.
	/// </summary>
	/// <typeparam name="TObject"></typeparam>
	public class ProjectLibraryObjectRelationshipIdPropertyDefinition<TObject, TPropertyStorage> : ProjectLibraryObjectPropertyDefinition<TObject, TPropertyStorage, Guid>,
		IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject>
		where TObject : ProjectLibraryObject
		where TPropertyStorage : PropertyObject.Properties
	{
		#region Constructor(s)
		/// <summary>
		/// Ids are compared with EqualityComparer&lt;Guid&gt;.Default, so two Guids with the same
		/// value count as equal when the base definition checks for a change.
		/// </summary>
		public ProjectLibraryObjectRelationshipIdPropertyDefinition(string name,
			ProjectLibraryGetPropertyDelegate getPropertyFunction,
			ProjectLibrarySetPropertyDelegate setPropertyFunction)
			: base(name, getPropertyFunction, setPropertyFunction, EqualityComparer<Guid>.Default)
		{
		}
		#endregion

		#region IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject> Members

		/// <summary>
		/// Returns this instance, because the class is itself the PropertyDefinition over Guid that
		/// callers of the interface need.
		/// </summary>
		PropertyDefinition<TObject, Guid> IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject>.GetDefinition()
		{
			return this;
		}

		bool IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject>.SetValue(TObject propertyObject, Transaction transaction, Guid value)
		{
			// The explicit implementation is not reachable through this, so the call binds to the
			// inherited SetValue rather than recursing back into itself.
			return this.SetValue(propertyObject, transaction, value);
		}

		#endregion
	}
}
