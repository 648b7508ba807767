/*
 * Callbacks the legacy project validation view model uses: validating the new project, browsing
 * for a folder, changing special path or password resources, and reporting import validity.
 */
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Legacy.Dialog;

public interface ILegacyProjectValidationViewModelInteractionService
{
    bool ValidateNewProject();
    string BrowseExistingFolder(string title, string startPath);
    bool ChangeSecialPathResource(LegacyProjectSpecialPathResource resource);
    bool ChangePasswordResource(LegacyProjectPasswordResource resource);
    void SetImportIsValid(bool isValid);
}
