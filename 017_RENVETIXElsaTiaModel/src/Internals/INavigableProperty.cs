using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
	/// <summary>
	/// Defines the required methods required by the manager and other components for internal
	/// use.
	/// </summary>
	interface INavigableProperty
	{
		/// <summary>
		/// The manager identifies properties by this name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Returns the related object of propertyObject as seen inside the transaction, or null
		/// when none is set.
		/// </summary>
		ProjectLibraryObject GetReference(ProjectLibraryObject propertyObject, Transaction transaction);
	}
}
