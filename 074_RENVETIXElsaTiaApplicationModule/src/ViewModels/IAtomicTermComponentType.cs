using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
	/// <summary>
	/// The kind of an atomic term component view model: the type of the entity it stands for and,
	/// for a group, the type of the group's entries.
	/// </summary>
	public interface IAtomicTermComponentType : ITermComponentType
	{
		/// <summary>
		/// The type of the term's entity.
		/// </summary>
		EntityType EntityType { get; }

		/// <summary>
		/// The type of the entries when the entity is a group; otherwise <c>None</c>.
		/// </summary>
		EntityType EntryType { get; }
	}
}
