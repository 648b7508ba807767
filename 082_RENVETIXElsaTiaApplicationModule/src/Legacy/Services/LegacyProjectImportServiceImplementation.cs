/*
 * Imports a project saved in the older format when the chosen file matches one of the legacy
 * formats, then opens the result. InternalQueryMerit decides whether this service applies, using
 * the format definitions shared by QueryLegacyProjecImportFormatServiceImplementation.
 * InternalExecute shows a modal OK/Cancel dialog that prepares a MigrateLegacyProjectAction. Only
 * if the user confirms and an action exists does ImportProject run that action as a work unit.
 * ImportProject returns the new library's ID, or Guid.Empty after writing the failure stack to a
 * temp log and showing an error. The dialog's project resources are released last.
 */
using System;
using System.IO;
using System.Text;
using RENVETIX.ElsaTia.ApplicationModules.Common.Legacy.Dialog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Legacy.Services
{
  internal class LegacyProjectImportServiceImplementation : ProjectImportService
  {
    protected override void InternalExecute(Parameters parameters)
    {
      RENVETIX.ElsaTia.Common.Telemetry.Interfaces.ITelemetry.TrackEvent("Feature.Import.Project-Legacy");
      ButtonsConfiguration config = new ButtonsConfiguration()
      {
        IsModal = true,
        ButtonsType = MessageButtons.OKCancel,
        OKButtonContent = UiStrings.Global__Import.UiString(),
        CancelButtonContent = UiStrings.Global__Cancel.UiString()
      };
      ButtonsViewModel buttons = new ButtonsViewModel(config);
      ImportVersion7ProjectDialog dialog = new ImportVersion7ProjectDialog(parameters.UiService, parameters.Session);
      dialog.SetFilename(parameters.Filename);
      UiString title = UiStrings.LegacyProjectImportServiceImplementation__Legacy_Project_Import.UiString();
      UiString message = global::RENVETIX.ElsaTia.I18N.UiStrings.LegacyProjectImportServiceImplementation__Import_a_project_〳ParenOpen〵aka_〳QuotOpen〵Hermeneutic_Unit〳QuotClose〵〳ParenClose〵_saved_in_ElsaTia.UiString();
      AtlasDialog wrapper = AtlasDialog.ModalDialog(dialog, title, (string)message, buttons);
      // ShowDialog yields true only for OK. MigrateAction may still be null, and then nothing is
      // imported even after OK.
      bool? ok = parameters.UiService.ShowDialog(wrapper);
      MigrateLegacyProjectAction action = dialog.MigrateAction;
      if(action != null && ok == true)
      {
        Guid libraryID = ImportProject(parameters.UiService, action);
        // Guid.Empty marks a failed import, so no project is opened.
        if(libraryID != Guid.Empty)
        {
          parameters.Session.OpenProjectAsync(libraryID, parameters.UiService, false);
        }
      }
      // Reached on every normal path, whether the import ran, failed or was cancelled.
      dialog.ReleaseProjectResources();
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      // Without a file name there is nothing to match, so the service declines.
      if(parameters == null || parameters.Filename == null)
      {
        return ServiceMerit.Uncapable;
      }
      // A file matching either legacy format, project files or copy bundles, gets Normal merit.
      // Anything else is Uncapable.
      if(QueryLegacyProjecImportFormatServiceImplementation.ProjectFormat.IsMatchingFormat(parameters.Filename))
      {
        return ServiceMerit.Normal;
      }
      if(QueryLegacyProjecImportFormatServiceImplementation.CopyBundleFormat.IsMatchingFormat(parameters.Filename))
      {
        return ServiceMerit.Normal;
      }
      return ServiceMerit.Uncapable;
    }

    /// <summary>
    /// Runs the migration inside a work unit with progress, completion and error titles, and
    /// returns the imported library's ID.
    /// </summary>
    private Guid ImportProject(IUiService service, MigrateLegacyProjectAction action)
    {
      // The work delegate captures these locals, which carry its result and failure details out to
      // the code after the call.
      Guid libraryID = Guid.Empty;
      bool failed = false;
      string failureMessage = string.Empty;
      string failureStack = string.Empty;
      service.ExecuteWorkTransactionless(true,
                                         UiStrings.Global__Importing_Project.UiString(), 
                                         UiStrings.LegacyProjectImportServiceImplementation__Project_Import_Complete.UiString(), 
                                         UiString.Null,
                                         UiStrings.Global__Import_Error.UiString(),
                                         (wu) =>
      {
        try
        {
          // A null session means the action produced no project, and the work unit is reported as
          // Failed.
          ProjectSession session = action.Execute(wu);
          if(session != null)
          {
            // The session is opened only to read the library ID and is disposed at once.
            // InternalExecute opens the project again by that ID.
            using(session)
            {
              libraryID = session.CurrentLibrary.Uuid;
            }
          }
          else
          {
            return WorkUnit.WorkOutcome.Failed;
          }
          return WorkUnit.WorkOutcome.Ok;
        }
        finally
        {
          // The finally block runs on success, failure and exceptions alike. In each case it
          // releases the action's resources and copies out the Failed flag and the failure
          // details.
          action.ReleaseResources();
          failed = action.Failed;
          if(failed)
          {
            failureMessage = action.FailureMessage;
            failureStack = action.FailureStackTrace;
          }
        }
      });
      if(failed)
      {
        // The stack trace goes to a fixed log file in the user temp folder. FileInfo.Create
        // replaces any earlier file of that name.
        string path = Path.Combine(FolderManager.Current.SpecialFolderUserTemp(false), "A9ImportFailure.log".NlsNeutral());
        // Errors while writing the log are swallowed, so the error message below is still shown.
        try
        {
          FileInfo file = new FileInfo(path);
          using(FileStream fileStream = file.Create())
          {
            const int BUFFERSIZE = 2048;
            using StreamWriter writer = new StreamWriter(fileStream, Encoding.UTF8, BUFFERSIZE);
            writer.Write(failureStack);
          }
        }
        catch(Exception)
        {
        }

        // The message combines a generic failure line, the action's failure message and two lines
        // of advice.
        StringBuilder builder = new StringBuilder();
        builder.AppendLine(string.Format(UiStrings.Global__Project_Import_Failed));
        builder.AppendLine(string.Format(UiStrings.LegacyProjectImportServiceImplementation__〳BracketOpen〵Error〳Colon〵_〳0〵〳BracketClose〵, failureMessage));
        builder.AppendLine();
        builder.AppendLine((string)UiStrings.LegacyProjectImportServiceImplementation__Please_try_to_import_your_project_using_the_Export.UiString());
        builder.AppendLine((string)UiStrings.LegacyProjectImportServiceImplementation__If_the_problem_remains〳Comma〵_please_contact_support〳Period〵.UiString());
        service.Error((UiString)builder.ToString(), UiStrings.LegacyProjectImportServiceImplementation__Legacy_Import_Failed.UiString());
        // Resets the ID so that a session returned by a failed action is not opened.
        libraryID = Guid.Empty;
      }
      return libraryID;
    }
  }
}
