using RENVETIX.ElsaTia.Model.BusinessModel.Management.LibraryLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
	/// <summary>
	/// What the library location wizard is to do: open, move or create a library, and where.
	/// The pages of the wizard fill it in turn.
	/// </summary>
	public class LibraryLocationConfiguration
	{
		/// <summary>
		/// Open, move or create a library.
		/// </summary>
		public LocationActionType ActionType { get; set; }

		/// <summary>
		/// The folder of the library in use.
		/// </summary>
		public string CurrentBaseLocation { get; set; }

		/// <summary>
		/// The folder of the library at its default place.
		/// </summary>
		public string DefaultBaseLocation { get; set; }

		/// <summary>
		/// Whether the new library goes to the default place.
		/// </summary>
		public UseDefaultLibrary UseDefaultLocation { get; set; }

		/// <summary>
		/// The folder chosen for a new or moved library.
		/// </summary>
		public string LocationForNewLibrary { get; set; }

		/// <summary>
		/// The folder the folder dialog last showed.
		/// </summary>
		public string LastUsedPath { get; set; }

		/// <summary>
		/// Whether a moved library is removed from its old place.
		/// </summary>
		public bool DeleteLibrary { get; set; }

		/// <summary>
		/// The wizard runs to recover a library that could not be opened; moving is then not
		/// offered.
		/// </summary>
		public bool RecoveryMode { get; set; }

		/// <summary>
		/// Set when the wizard finished with switching to an existing library.
		/// </summary>
		public SwitchLibraryLocationAction SwitchLibraryLocationAction { get; set; }

		/// <summary>
		/// Set when the wizard finished with creating a new library or moving the current one.
		/// </summary>
		public EstablishNewLibraryLocationAction EstablishNewLibraryLocationAction { get; set; }
	}
}
