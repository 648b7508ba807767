/*
 * Imports files that match the QDPX format published by
 * QueryProjecImportFormatServiceImplementation. The merit query claims only file names matching
 * that shared format. Execution shows a modal import dialog built around a new ImportViewModel and
 * can then open the imported library.
 */
using RENVETIX.ElsaTia.ApplicationModules.Developer.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Developer.ProjectImport.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.ProjectTransfer;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.ProjectImport.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Services
{
    internal class QDPAProjectImportServiceImplementation : ProjectImportService
    {
        #region Overrides of ProjectImportService

        protected override void InternalExecute(Parameters parameters)
        {
            // Without a UI service the import cannot show its dialog, so it returns silently and
            // imports nothing.
            if (parameters.UiService == null)
            {
                return;
            }

            var vm = new ImportViewModel(parameters.Session, parameters.Filename);
            var dialog = new ImportQDAProjectDialog(vm, parameters.Session);
            var result = parameters.UiService.ShowDialog(dialog);

            // ShowDialog returns a nullable bool, and GetValueOrDefault turns null into false. The
            // project therefore opens only when OpenAfterImport is set and the dialog closed with
            // true.
            if (parameters.OpenAfterImport && result.GetValueOrDefault())
            {
                // Opens the library whose id the view model holds after the dialog has closed.
                parameters.Session.OpenProjectAsync(vm.LibraryId, parameters.UiService, false);
            }
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Without a file name there is nothing to match, so the service declares itself unable
            // to handle the request.
            if (parameters == null || parameters.Filename == null)
            {
                return ServiceMerit.Uncapable;
            }

            return QueryProjecImportFormatServiceImplementation.QdpaFormat.IsMatchingFormat(parameters.Filename)
                ? ServiceMerit.Normal
                : ServiceMerit.Uncapable;
        }
        #endregion

    }
}
