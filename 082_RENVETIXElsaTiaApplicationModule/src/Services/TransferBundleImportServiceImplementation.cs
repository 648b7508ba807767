/*
 * Imports a project transfer bundle. The service claims filenames that match the bundle import
 * format and asks the user for import options in a modal dialog. It then migrates the bundle into
 * a new project inside a transactionless work unit and, if requested, deletes local projects with
 * the same name. Finally it opens the new library. ImportProject returns the new library id, or
 * Guid.Empty on cancel or failure, and only a non-empty id triggers the open. Bundle info loaded
 * by the dialog is disposed when the user cancels or gives no project name.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.TransferBundle;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    internal class TransferBundleImportServiceImplementation : ProjectImportService
    {
        /// <inheritdoc/>
        protected override void CheckParameters(Parameters parameters)
        {
            // Only Session is required here. A null UiService is tolerated, and InternalExecute
            // then returns without doing anything.
            if (parameters.Session == null)
            {
                throw new ArgumentNullException(nameof(parameters.Session));
            }
        }

        /// <inheritdoc/>
        protected override void InternalExecute(Parameters parameters)
        {
            if (parameters.UiService == null)
            {
                return;
            }

            // The event is tracked before the dialog is shown, so it is counted even when the user
            // cancels.
            ITelemetry.TrackEvent("Feature.Import.Project-Atlproj", null, null);

            // Stays Empty unless ImportProject succeeds. Empty suppresses opening a project at the
            // end.
            Guid libraryId = Guid.Empty;

            var buttonsVM = new ButtonsViewModel(new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OkCancel,
                OKButtonContent = Global__Import.UiString(),
                CancelButtonContent = Global__Cancel.UiString()
            });

            var dialogBox = new ImportTransferBundleDialog(parameters.UiService, parameters.Session);
            dialogBox.SetFilename(parameters.Filename);
            var atlasDialogWindow = AtlasDialog.ModalDialog(dialogBox, Global__Project_Import.UiString(), buttonsVM);
            var retVal = parameters.UiService.ShowDialog(atlasDialogWindow);
            // Only a result equal to true imports. Any other result goes to the else branch, which
            // releases whatever bundle the dialog loaded.
            if (retVal == true)
            {
                var bundleInfo = dialogBox.ProjectBundleInfo;
                var linkingRule = dialogBox.DesiredLinkingRule;
                var existingProjectDeletion = dialogBox.OverwriteExistingProject;
                var desiredProjectName = dialogBox.DesiredProjectName;

                if (bundleInfo == null)
                {
                    return;
                }
                // An empty project name imports nothing. The bundle is released and libraryId
                // stays Empty.
                if (string.IsNullOrEmpty(desiredProjectName))
                {
                    ReleaseProjectInfo(bundleInfo);
                }
                else
                {
                    libraryId = ImportProject(parameters.Session, parameters.UiService, desiredProjectName, bundleInfo, linkingRule, existingProjectDeletion);
                }
            }
            else
            {
                var disposableBundleInfo = dialogBox.ProjectBundleInfo;
                if (disposableBundleInfo != null)
                {
                    ReleaseProjectInfo(disposableBundleInfo);
                }
            }

            //open project in previously selected library
            if (libraryId != Guid.Empty)
            {
                parameters.Session.OpenProjectAsync(libraryId, parameters.UiService, false);
            }
        }

        /// <inheritdoc/>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // A null parameters object or a null filename yields Uncapable. Otherwise, a filename
            // that the bundle format matches yields Normal.
            if (parameters == null || parameters.Filename == null)
            {
                return ServiceMerit.Uncapable;
            }

            if (QueryProjecImportFormatServiceImplementation.TransfereBundleFormat.IsMatchingFormat(parameters.Filename))
            {
                return ServiceMerit.Normal;
            }
            return ServiceMerit.Uncapable;
        }

        /// <summary>
        /// Migration runs in a work unit with progress, success and error texts. The closure
        /// reports back through the captured locals canceled, libraryId, projectSession and
        /// exceptionHandlerResult.
        /// </summary>
        private Guid ImportProject(ApplicationUiSession session, IUiService service, string desiredProjectName,
            TransferBundleProject bundleInfo, LinkedMediaSupportRule linkingRule, bool overwriteExistingProject)
        {
            bool canceled = false;
            Guid libraryId = Guid.Empty;
            ProjectSession projectSession = null;
            ProjectImportExceptionHandlerResult exceptionHandlerResult = null;
            service.ExecuteWorkTransactionless(true, TransferBundleImportServiceImplementation__Importing_Project_Bundle.UiString(),
                TransferBundleImportServiceImplementation__Project_Bundle_Imported.UiString(), UiString.Null,
                Global__Import_Error.UiString(),
                wu => {
                    var action = new MigrateTransferBundleProjectAction(session, bundleInfo, linkingRule)
                    {
                        DesiredProjectName = desiredProjectName
                    };
                    // A null session means no project was produced. The work is rolled back, and
                    // the action's last exception-handler result is kept for the error message.
                    projectSession = action.Execute(wu);

                    if (projectSession == null)
                    {
                        canceled = true;
                        exceptionHandlerResult = action.LastProjectImportExceptionHandlerResult;
                        return WorkUnit.WorkOutcome.Rollback;
                    }

                    // The name is replaced with the imported project's actual name. The
                    // existing-project check below compares against that final name.
                    desiredProjectName = projectSession.Project.Name;
                    libraryId = projectSession.CurrentLibrary.Uuid;
                    return WorkUnit.WorkOutcome.Commit;
                });

            if (canceled)
            {
                // An error is shown only when a handler result exists and is not Ok; otherwise the
                // cancel is silent. Returning Empty prevents opening.
                if (exceptionHandlerResult != null && !exceptionHandlerResult.IsOk)
                {
                    var errorText = string.Format(Global__Please_contact_support〳Period〵〳Newline〵〳Newline〵〳0〵,
                        exceptionHandlerResult.ExceptionMessage);
                    service.Error((UiString)errorText, Global__Project_Import_Failed.UiString());
                }
                return Guid.Empty;
            }

            IEnumerable<ProjectInfo> infosOfExsitingProjects = Array.Empty<ProjectInfo>();
            // check for existing projects in user's library (don't check authors library)
            if (session?.LocalLibrary?.ProjectInfos != null)
            {
                // Candidates are taken from the local library only. The newly created library is
                // excluded by its id, and archived projects are dropped. ToArray fixes the set, so
                // the later Count, FirstOrDefault and foreach all see the same projects even
                // though project infos are saved in between.
                infosOfExsitingProjects = session.LocalLibrary.ProjectInfos.Where(pi => (!pi.LibraryUuid.Equals(libraryId)) && ProjectCountsAsExisting(bundleInfo, desiredProjectName, pi));
                infosOfExsitingProjects = infosOfExsitingProjects.Where(pi => !pi.IsArchived).ToArray();
            }

            if (infosOfExsitingProjects.Any())
            {
                // Without the overwrite option, existing same-named projects are left alongside
                // the new one.
                if (overwriteExistingProject)
                {
                    service.ExecuteWorkTransactionless(false, UiString.Null, wu =>
                    {
                        // With exactly one match that is not checked out, the new project takes
                        // over that match's CloudId before the match is deleted. This happens
                        // after a fresh save id, a modification-date update and a library save.
                        // With two matches, both are deleted and no CloudId is copied.
                        if (infosOfExsitingProjects.Count() == 1 && infosOfExsitingProjects.FirstOrDefault().CloudStatus != CloudStatusType.CheckedOut)
                        {
                            projectSession.Project.UseNewSaveId();
                            var updateModificationDateAction = new ChangeEntitiesModificationDateAction(projectSession, new[] { projectSession.Project });
                            session.ExecuteWork(wu2 => updateModificationDateAction.Execute(wu2));
                            var saveLibraryAction = new SaveProjectLibraryAction(projectSession.CurrentLibrary, session, false);
                            saveLibraryAction.Execute(WorkUnit.CreateTransactionless());
                            var info = session.LocalLibrary.ProjectInfos.Where(pi => pi.LibraryUuid.Equals(libraryId)).FirstOrDefault();
                            info.CloudId = infosOfExsitingProjects.FirstOrDefault().CloudId;
                            session.LocalLibrary.SaveProjectInfo(info);
                            var updateProjectInfoAction = new UpdateProjectInfoAction(session, projectSession.Project.Library, (string)null);
                            updateProjectInfoAction.Execute(WorkUnit.FromAmbientTransaction());
                        }
                        // Every match is deleted, including the single one whose CloudId was just
                        // copied.
                        foreach (var info in infosOfExsitingProjects)
                        {
                            var deletionAction = new DeleteProjectAction(info, session);
                            deletionAction.Execute(wu);
                        }
                        return WorkUnit.WorkOutcome.Commit;
                    });
                }
            }

            // Disposed only after the overwrite work, which still uses projectSession. On the
            // cancel path it is null.
            if (projectSession != null)
            {
                projectSession.Dispose();
            }
            return libraryId;
        }

        /// <summary>
        /// A project counts as existing when both names are empty, or when both are non-empty and
        /// equal under ordinal, case-sensitive comparison. For example, "Study" and "study" do not
        /// match.
        /// </summary>
        private bool ProjectCountsAsExisting(TransferBundleProject bundleProjectInfo, string desiredProjectName, ProjectInfo projectInfo)
        {
            // An invalid project is skipped unless it is checked in; an invalid but checked-in
            // project can still match.
            if (!projectInfo.IsValid && projectInfo.CloudStatus != CloudStatusType.CheckedIn)
            {
                return false;
            }

            if (string.IsNullOrEmpty(projectInfo.Name) && string.IsNullOrEmpty(desiredProjectName))
            {
                return true;
            }

            if (string.IsNullOrEmpty(projectInfo.Name) || string.IsNullOrEmpty(desiredProjectName))
            {
                return false;
            }

            return projectInfo.Name.Equals(desiredProjectName);
        }

        private void ReleaseProjectInfo(TransferBundleProject bundleInfo)
        {
            // The null-conditional call lets a null bundle pass without error.
            bundleInfo?.Dispose();
        }
    }
}
