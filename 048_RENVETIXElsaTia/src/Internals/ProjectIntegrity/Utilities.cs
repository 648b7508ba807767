using System;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.Internals.ProjectIntegrity {
  /// <summary>
  /// Extension helpers run while a project opens, to judge integrity check results and offer the
  /// user a support repair request.
  /// </summary>
  internal static class Utilities {
    /// <summary>
    /// Determines whether all current failures can be automatically repaired without any data loss.
    /// </summary>
    /// <param name="self">The currently open project.</param>
    /// <returns><c>true</c> in case the current failures are all restorable issues, <c>false</c> in case there are other failures.</returns>
    public static bool IsAutomaticallyReparableWithoutDataLoss(this ProjectUiSessionImplementation self) {
      // Both guards run before the loops, because the triple iteration below has no null handling
      // of its own.
      self.RequiresNotNull(nameof(self));
      self.IntegrityCheckResults.RequiresNotNull(nameof(self.IntegrityCheckResults));

      // Returns false on the first failure outside the model integrity group. An empty result set
      // counts as repairable and yields true.
      foreach (var result in self.IntegrityCheckResults) {
        foreach (var failedObject in result.FailedObjects) {
          foreach (var failure in failedObject.Failures) {
            if (!failure.IsModelIntegrityFailure()) { return false; }
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Determine whether the specified failure is a model integrity failure.
    /// </summary>
    /// <param name="failure">The failure to evaluate.</param>
    /// <returns><c>true</c> in case the implementation can repair the specified failures; otherwise <c>false</c>.</returns>
    private static bool IsModelIntegrityFailure(this IntegrityCheckFailure failure) {
      // The low byte is masked off, so every code sharing the upper bits of ModelIntegrity
      // matches. For example, ModelIntegrity plus 0x05 still matches, but a code in the next 0x100
      // block does not.
      return ((int)failure.Failure & ~0xFF) == (int)IntegrityCheckFailureReason.MODEL;
    }

    /// <summary>
    /// Determines whether the specified project repair result indicates success.
    /// </summary>
    /// <param name="self">The project repair result to evaluate.</param>
    /// <returns><c>true</c> in case the result is a success; otherwise <c>false</c>.</returns>
    internal static bool IsSuccess(this ProjectRepairResult self) {
      // A null result is treated as DataRepairFailed, so a missing result never counts as success.
      switch (self?.Status ?? ProjectRepairStatus.DataRepairFailed) {
        case ProjectRepairStatus.Valid:
        case ProjectRepairStatus.DataRepairSucceeded:
        case ProjectRepairStatus.ModelRepairSucceeded:
        case ProjectRepairStatus.DataAndModelRepairSucceeded:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Informs the user about potential project integrity issues.
    /// </summary>
    /// <param name="self">The currently open project.</param>
    /// <param name="wasRecovered">True if the project could be recovered.</param>
    /// <returns><c>true</c> in case the project load process may continue, <c>false</c> otherwise.</returns>
    internal static bool InformUserAboutIntegrityProblems(this ProjectUiSessionImplementation self, bool wasRecovered) {
      self.RequiresNotNull(nameof(self));

      // Every outcome returns true, so loading always continues. Only unrepairable problems on a
      // project that was not recovered lead to the support dialog.
      switch (self.IntegrityCheckOutcome) {
        case ProjectSession.IntegrityCheckOutcomeEnum.Succeded:
          return true;

        case ProjectSession.IntegrityCheckOutcomeEnum.NeverRun:
          // Expected.
          return true;

        case ProjectSession.IntegrityCheckOutcomeEnum.Crashed:
          // May not be able to inform user, because the user just decided to cancel the checkout.
          return true;

        default:
          return true;

        case ProjectSession.IntegrityCheckOutcomeEnum.Failed:
          // Inform the user. In case they call us, they waited an hour to get their data ...
          if (!wasRecovered) {
            // The dialog is skipped when no failed object still carries a failure, even if the
            // outcome reports unrepairable problems.
            if (self.HasUnrepairedIntegrityProblems()) {
              AskUserToContactSupport(self);
            }
            return true;
          }
          return true;
      }
    }

    /// <summary>
    /// Determines whether the current integrity check results have unrepaired issues.
    /// </summary>
    /// <param name="self">The project session.</param>
    /// <returns><c>true</c> if there are integrity issues that have not been repaired; otherwise, <c>false</c>.</returns>
    private static bool HasUnrepairedIntegrityProblems(this ProjectUiSessionImplementation self) {
      // Null and empty results both mean there is nothing left to report.
      if (self.IntegrityCheckResults == null) { return false; }
      if (self.IntegrityCheckResults.Length == 0) { return false; }

      foreach (var result in self.IntegrityCheckResults) {
        foreach (var failedObject in result.FailedObjects) {
          if (failedObject.Failures.Any()) { return true; }
        }
      }
      return false;
    }

    /// <summary>
    /// Opens the repair request form to let the user contact support.
    /// </summary>
    /// <param name="session">The session to open it for.</param>
    private static void AskUserToContactSupport(ProjectUiSessionImplementation session) {
      var dialog = new ProjectIntegrityProblemDialog();
      var buttonsViewModel = new ButtonsViewModel(new ButtonsConfiguration {
        IsModal = true,
        ButtonsType = MessageButtons.YesNo,
        YesButtonContent = UiStrings.Utilities__Repair_Project.UiString(),
        YesButtonToolTip = UiStrings.Utilities__Open_the_Repair_Project_Support_Request_form.UiString(),
        NoButtonContent = UiStrings.Utilities__Continue_without_Repair.UiString(),
        NoButtonToolTip = UiStrings.Utilities__Close_dialog_and_continue_working.UiString(),
        DefaultButton = MessageResult.Yes,
      });
      var atlasDialog = AtlasDialog.ModalDialog(dialog, UiStrings.Utilities__Project_Integrity_Issue_Detected.UiString(), buttonsViewModel);
      // A null dialog result is treated the same as No, so closing the dialog without a choice
      // sends no request.
      var result = session.MainWindow.UiService.ShowDialog(atlasDialog);

      // Check the result
      if (result ?? false) {
        var sb = new StringBuilder();
        if (session.IntegrityCheckResults != null && session.IntegrityCheckResults.Length != 0) {
          // Group failures to avoid duplicate display of the same failure
          var uniqueFailures = new System.Collections.Generic.HashSet<string>(StringComparer.Ordinal);

          foreach (var integrityCheckResult in session.IntegrityCheckResults) {
            foreach (var failedObject in integrityCheckResult.FailedObjects) {
              foreach (var failure in failedObject.Failures) {
                // The key combines object type, failure code and extra information. Identical
                // failures on different objects of the same type collapse into one line.
                var failureKey = String.Format("{0} - {1} - {2}".NlsNeutral(), integrityCheckResult.ObjectType.Name, failure.Failure, failure.AdditionalInformation);
                uniqueFailures.Add(failureKey);
              }
            }
          }
          // Ordinal sorting keeps the listed text in a fixed order, independent of the order in
          // which failures were found.
          foreach (var failure in uniqueFailures.OrderBy(f => f)) {
            sb.AppendLine(failure);
          }
        }

        // Automatically open repair form and populate it with the project's entity name and integrity check results
        var txt = String.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Utilities__ATLASti_has_detected_a_problem_with_the_integrity_of, session.Project.Name, session.CurrentLibrary.Uuid, sb.ToString()).UiString();

        // Sending is deferred until the main window opens, because this runs during project load,
        // before the window exists. The handler is never detached.
        EventHandler sendRepairRequest = (s, e) => RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs.SimpleReportProblemDialog.SendRepairRequest(session, txt);
        session.MainWindow.Opened += sendRepairRequest;
      }
    }
  }
}
