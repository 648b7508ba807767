using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using System;
using RENVETIX.ElsaTia.Common;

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
	interface IProjectLibraryObjectRelationshipIdPropertyDefinition<TObject>
		where TObject : ProjectLibraryObject
	{
		/// <summary>
		/// A Guid property, in which Guid.Empty means no related object.
		/// </summary>
		PropertyDefinition<TObject, Guid> GetDefinition();
		/// <summary>
		/// Writes the id directly, without updating any peer collections; true only when the value
		/// changed.
		/// </summary>
		bool SetValue(TObject propertyObject, Transaction transaction, Guid value);
	}
}
