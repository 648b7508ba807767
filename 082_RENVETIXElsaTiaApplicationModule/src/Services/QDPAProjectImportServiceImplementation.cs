/*
 * Imports a project file in the QDA exchange format. It validates the file through an import view
 * model. A fatal problem is shown as an error; otherwise the user must confirm a modal import
 * dialog before the import starts. After a successful import, the new project library can be
 * opened, depending on OpenAfterImport. Merit is Normal only when a filename is given and matches
 * the QDPA format.
 */
using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.ProjectImport.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    /// <summary>
    /// Service to import QDA Projects
    /// </summary>
    internal class QDPAProjectImportServiceImplementation : ProjectImportService
    {
        /// <see cref="ProjectImportService.InternalExecute(ProjectImportService.Parameters)"/>
        protected override void InternalExecute(Parameters parameters)
        {
            // Without a UI service nothing can be shown or confirmed, so the call returns quietly
            // without importing.
            if (parameters.UiService == null)
            {
                return;
            }

            ITelemetry.TrackEvent("Feature.Import.Project-QDPX");

            bool? result = null;
            // Guid.Empty marks that no import happened; it stays empty on a fatal problem or a
            // cancelled dialog, and that blocks the open step below.
            Guid newProjectLibraryId = Guid.Empty;
            
            // The using block disposes the view model on every exit, including the early return
            // after cancelling.
            using (ImportViewModel viewModel = new ImportViewModel(parameters.Session, parameters.Filename))
            {
                if (viewModel.HasFatalProblem)
                {
                    ValidationResult fatalProblem = viewModel.FirstFatalError;
                    // Only the first fatal error is reported, and no import dialog is shown.
                    parameters.UiService.Error(fatalProblem.DefaultErrorText, UiStrings.QDPAProjectImportServiceImplementation__Invalid_QDPX_Project_File.UiString());
                }
                else
                {
                    // The buttons are modal OK/Cancel with Import and Cancel labels, so OK means
                    // start the import.
                    ButtonsViewModel buttons = new ButtonsViewModel(
                        new ButtonsConfiguration()
                        {
                            IsModal = true,
                            ButtonsType = MessageButtons.OKCancel,
                            OKButtonContent = UiStrings.Global__Import,
                            CancelButtonContent = UiStrings.Global__Cancel
                        }
                    );

                    ImportQDAProjectDialog dialog = new ImportQDAProjectDialog(viewModel, parameters.UiService, parameters.Session);
                    AtlasDialog atlasDialog = AtlasDialog.ModalDialog(
                        dialog,
                        UiStrings.Global__Import_Project.UiString(),
                        (string)UiStrings.ImportQDAProjectDialog__Import_project_in_QDA〳Hyphen〵XML_exchange_standard_format.UiString(),
                        buttons
                    );

                    result = parameters.UiService.ShowDialog(atlasDialog);
                    // Anything other than an explicit true, including a null result, abandons the
                    // import.
                    if (result != true)
                    {
                        return;
                    }

                    // The library id is read after StartImport, because the imported project's
                    // library is known only then.
                    viewModel.StartImport();
                    newProjectLibraryId = viewModel.LibraryId;
                }
            }

            if (parameters.OpenAfterImport)
            {
                // The project opens only when the caller asked for it and an import produced a
                // library id.
                if (newProjectLibraryId != Guid.Empty)
                {
                    //Check if user wants to import and open QDPA file
                    parameters.Session.OpenProjectAsync(newProjectLibraryId, parameters.UiService, false);
                }
            }
        }

        /// <see cref="ProjectImportService.InternalQueryMerit(ProjectImportService.Parameters)"/>
        protected override ServiceMerit InternalQueryMerit(ProjectImportService.Parameters parameters)
        {
            // A missing parameter object or filename means this implementation cannot handle the
            // request.
            if (parameters == null || parameters.Filename == null)
            {
                return ServiceMerit.Uncapable;
            }

            // Format is decided from the filename alone; a match gives Normal merit, anything else
            // Uncapable.
            return QueryProjecImportFormatServiceImplementation.QdpaFormat.IsMatchingFormat(parameters.Filename) ?
                   ServiceMerit.Normal : ServiceMerit.Uncapable;
        }
    }
}
