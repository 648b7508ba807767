/*
 * Imports a mobile project bundle whose file name matches the iPad or Android format.
 * InternalQueryMerit decides whether this service takes a file at all. InternalExecute shows a
 * modal import dialog, and if the user confirms it, ImportProject runs the migration inside a
 * transactionless work unit. That migration yields either the new library id or a failure text. A
 * non-empty id leads to the project being opened, while an empty id with a failure text shows an
 * error. Once the dialog has loaded project info, that info is disposed at the end whether or not
 * the import ran.
 */
using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ProjectTransfer;
using RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Import;
using RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
	internal class MobileBundleImportServiceImplementation : ProjectImportService
	{
		protected override void CheckParameters(Parameters parameters)
		{
			if (parameters == null)
			{
				throw new ArgumentNullException(nameof(parameters));
			}

			// Only the session is checked here; a null UiService is allowed and is handled in
			// InternalExecute.
			if (parameters.Session == null)
			{
				throw new ArgumentNullException(nameof(parameters.Session));
			}
		}

		protected override void InternalExecute(Parameters parameters)
		{
			// Without a UI service the call returns without doing anything.
			if (parameters.UiService == null)
			{
				//We could load the project completely but for the buning moment
				//we return here, because our current importers relys on GUIs.
				return;
			}

			ITelemetry.TrackEvent("Feature.Import.Project-Mobile", null, null);

			var buttonsViewModel = new ButtonsViewModel(new ButtonsConfiguration()
			{
				IsModal = true,
				ButtonsType = MessageButtons.OKCancel,
				OKButtonContent = UiStrings.Global__Import.UiString(),
				CancelButtonContent = UiStrings.Global__Cancel.UiString()
			});

			var dialogClient = new ImportMobileBundleDialog(parameters.UiService, parameters.Session);
			dialogClient.SetFilename(parameters.Filename);

			var dlg = AtlasDialog.ModalDialog(dialogClient,
				UiStrings.MobileBundleImportServiceImplementation__Mobile_Bundle_Import.UiString(),
				UiStrings.MobileBundleImportServiceImplementation__Import_an_ElsaTia_iPad_Android_project〳Period〵,
				buttonsViewModel);

			// The project info is read after the dialog closes and is checked even on cancel, so a
			// loaded bundle still reaches ReleaseProjectInfo.
			var result = parameters.UiService.ShowDialog(dlg);

			// If the dialog never loaded a bundle, there is nothing to import or to dispose.
			var projectInfo = dialogClient.ProjectInfo;
			if (projectInfo == null)
			{
				return;
			}

			// Only an explicit true result imports; false or null skip straight to the release.
			if (result == true)
			{
				var validationError = string.Empty;
				var libraryId = ImportProject(parameters.Session, parameters.UiService, projectInfo, out validationError);

				// Guid.Empty marks a failed migration. An error is shown only when a failure text
				// exists, so a failure without text ends silently.
				if (libraryId == Guid.Empty)
				{
					if (!string.IsNullOrEmpty(validationError))
					{
						parameters.UiService.Error(validationError.UiString(), UiStrings.MobileBundleImportServiceImplementation__Import_failed.UiString());
					}
				}
				else
				{
					// The project is opened by the id of the library just imported.
					parameters.Session.OpenProjectAsync(libraryId, parameters.UiService, false);
				}
			}

			// The bundle is released both after an import and after a cancelled dialog.
			ReleaseProjectInfo(projectInfo);
		}

		protected override ServiceMerit InternalQueryMerit(Parameters parameters)
		{
			// This property pattern matches both null parameters and a null Filename, and either
			// one gives Uncapable.
			if(parameters is not { Filename: not null })
			{
				return ServiceMerit.Uncapable;
			}

			// Either mobile format gives Normal merit; any other file name falls through to
			// Uncapable.
			if (QueryProjecImportFormatServiceImplementation.IPadFormat.IsMatchingFormat(parameters.Filename))
			{
				return ServiceMerit.Normal;
			}

			if(QueryProjecImportFormatServiceImplementation.AndroidFormat.IsMatchingFormat(parameters.Filename))
			{
				return ServiceMerit.Normal;
			}

			return ServiceMerit.Uncapable;
		}

		/// <summary>
		/// Returns the imported library's id, or Guid.Empty when the action yields no project
		/// session. validationError carries the action's failure text, or an empty string.
		/// </summary>
		private Guid ImportProject(ApplicationUiSession session, IUiService service, MobileTransferProject projectInfo, out string validationError)
		{
			var libraryID = Guid.Empty;
			string failureDescription = string.Empty;

			// The lambda writes the locals libraryID and failureDescription, which are read after
			// ExecuteWorkTransactionless returns. Both branches report Finished, so success is
			// judged by the id and not by the work outcome.
			service.ExecuteWorkTransactionless(true, UiStrings.MobileBundleImportServiceImplementation__Importing_Mobile_Bundle.UiString(),
				UiStrings.MobileBundleImportServiceImplementation__Mobile_Bundle_Imported.UiString(), UiString.Null,
				UiStrings.Global__Import_Error.UiString(), (workUnit) =>
				{
					var action = new MigrateMobileBundleProjectAction(session, projectInfo);
					var projectSession = action.Execute(workUnit);
					if(projectSession != null)
					{
						// The project session is disposed as soon as its library id has been read;
						// only the id leaves this method.
						using(projectSession)
						{
							libraryID = projectSession.CurrentLibrary.Uuid;
						}
						return WorkUnit.WorkOutcome.Finished;
					}

					failureDescription = action.FailureDescription;

					return WorkUnit.WorkOutcome.Finished;
				});
				
			// A null failure text is turned into an empty string here, because IsNullOrEmpty
			// treats null as empty.
			if (!string.IsNullOrEmpty(failureDescription))
			{
				validationError = failureDescription;
			}
			else
			{
				validationError = string.Empty;
			}

			return libraryID;
		}

		private void ReleaseProjectInfo(MobileTransferProject projectInfo)
		{
			projectInfo?.Dispose();
		}
	}
}
