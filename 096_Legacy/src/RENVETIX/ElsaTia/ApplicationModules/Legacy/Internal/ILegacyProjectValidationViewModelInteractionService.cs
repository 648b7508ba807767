using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;

namespace RENVETIX.ElsaTia.ApplicationModules.Legacy.Internal
{
	using RENVETIX.ElsaTia.Legacy;

	/// <summary>
	/// Defines the interactions with the user that are required for <see cref="LegacyProjectValidationResultViewModel"/>.
	/// </summary>
	public interface ILegacyProjectValidationViewModelInteractionService
	{
		//-----------------------
		/// <summary>
		/// Validates the new project path.
		/// </summary>
		/// <returns>
		/// true = valid, false = not valid.
		/// </returns>
		/// <remarks>
		/// This is the interaction with the user to check with respect to other projects or other non-windows file system conditions.
		/// </remarks>
		bool ValidateNewProject();

		//-----------------------
		/// <summary>
		/// Browses for an existing folder.
		/// </summary>
		/// <param name="title">The title for the browse ui.</param>
		/// <param name="startPath">The start path.</param>
		/// <returns>The full path of the folder selected. Null if something went wrong.</returns>
		string BrowseExistingFolder(string title, string startPath);

		//-----------------------
		/// <summary>
		/// Exchanges a <see cref="LegacyProjectSpecialPathResource"/> resource
		/// </summary>
		/// <param name="resource">Resource to exchange.</param>
		/// <returns>True, if resource was exchanged, false otherwise.</returns>
		bool ChangeSecialPathResource(LegacyProjectSpecialPathResource resource);

		//-----------------------
		/// <summary>
		/// Exchanges a <see cref="LegacyProjectPasswordResource"/> resource.
		/// </summary>
		/// <param name="resource">Resource to exchange.</param>
		/// <returns>True, if resource was exchanged, false otherwise.</returns>
		bool ChangePasswordResource(LegacyProjectPasswordResource resource);
	}
}
