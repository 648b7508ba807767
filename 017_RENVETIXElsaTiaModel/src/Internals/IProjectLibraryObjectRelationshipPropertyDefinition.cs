using System;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
	/// <summary>
	/// This is a place-holder definition used by the repository and the relationship manager to 
	/// optimize their behavior.  Because the relationship is managed through the id of the foreign
	/// object, and must be saved as such, in cases where a property is referenced by TObject, a
	/// back-reference to the id must exist in TObject as well.
	/// 
	/// This is so when referencing TObject by TValue, changes to TValue that affect TObject can
	/// be retrieved in bulk later.
	/// </summary>
	/// <typeparam name="TObject"></typeparam>
	/// <typeparam name="TValue"></typeparam>
	interface IProjectLibraryObjectRelationshipPropertyDefinition<TObject, TValue> : INavigableProperty
		where TObject : ProjectLibraryObject
		where TValue : ProjectLibraryObject
	{
		/// <summary>
		/// The value definition and the id definition describe one relationship: setting the value
		/// also stores the related object's id.
		/// </summary>
		PropertyDefinition<TObject, TValue> GetDefinition();
		IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject> GetIdPropertyDefinition();
		/// <summary>
		/// The accessor may return null for a peer that has no such collection. A name that is
		/// already registered keeps its first accessor.
		/// </summary>
		void RegisterColection(string name, Func<TValue, INavigableCollection<TObject>> accessor);
		/// <summary>
		/// Returns the delegate itself, so callers can resolve the id definition later on.
		/// </summary>
		Func<IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject>> GetRelationshipIdPropertyDefinitionFunction();
	}
}
