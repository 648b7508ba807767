/*
 * Saves the current project library and decides whether to save when a project session closes.
 * Save checks that the session is active, that there is enough disk space, the save request,
 * pending changes and the license, then calls SaveProject. SaveProject assigns a new save id and
 * runs SaveProjectLibraryAction along with modification-date and project-info updates in one
 * transactionless work unit, then locks the library again. SessionClosing records a save decision
 * in the session's CustomProperties under a private key, and SessionClosed reads it and saves. A
 * static SaveInProgress flag, shared by every session, guards against overlapping saves.
 */
using System;
using System.IO;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Core.Licensing;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Backstage.Saving;

public static class SaveHelper
{
    /// <summary>
    /// Static, so one flag covers every session in the process; CanSave and SaveProject both read
    /// it.
    /// </summary>
    private static bool SaveInProgress = false;
    /// <summary>
    /// A private object instance is used as the CustomProperties key so no other code can read or
    /// overwrite the close-time save decision.
    /// </summary>
    private static readonly object SaveLibraryKey = new object();

    /// <summary>
    /// True only for an active session whose library has changes while no save is running.
    /// </summary>
    public static bool CanSave(ProjectUiSession session)
    {
        return IsSessionActive(session) && session!.CurrentLibrary.HadChanges && !SaveInProgress;
    }

    /// <summary>
    /// When service is null, the main window's UI service shows all messages.
    /// </summary>
    public static void Save(ProjectUiSession session, IUiService service)
    {
        if (!IsSessionActive(session)) return;

        var uiService = service ?? session!.MainWindow.UiService;

        long needed = 0;
        var libraryDrive = string.Empty;
        // The message is formatted with the needed size first and the drive root second.
        if (!EnoughSpaceAvalableForSave(session!, out needed, out libraryDrive))
        {
            var message = UiStrings.SaveHelper__There_is_not_enough_free_space_on_your_hard.UiString();
            message = (UiString)string.Format(message,
                needed.ToHumanReadableByteSize(),
                libraryDrive);
            uiService.Error(message, UiStrings.Global__Cannot_Save.UiString());
            return;
        }

        // A false answer to the save request stops here without saving.
        if (!session!.OnRequestSave(RequestSaveReason.Shutdown)) return;
        // Changes are checked after the request, so request handling runs even when there is
        // nothing to save.
        if (!session!.CurrentLibrary.HadChanges) return;

        // A failed license validation shows its explanation as a warning and nothing is saved.
        var validationResult = session.ApplicationSession!.License.ValidateSave(session!.Project);
        if (validationResult.Succeeded)
        {
            SaveProject(session, uiService, false);
        }
        else
        {
            uiService.Warn(validationResult.GetExplanation(), UiStrings.Global__Cannot_Save_without_a_Valid_License.UiString());
        }
    }

    /// <summary>
    /// Called with resetWorkCopy false from Save and true from SessionClosed; the flag goes to
    /// SaveProjectLibraryAction.
    /// </summary>
    private static void SaveProject(ProjectUiSession session, IUiService? service, bool resetWorkCopy)
    {
        if (SaveInProgress) return;
        
        var uiService = service ?? session!.MainWindow.UiService;
        var title = UiStrings.SaveHelper__Saving_Project.UiString();
        var successTitle = UiStrings.SaveHelper__Project_Save_Successful.UiString();
        var failureTitle = UiStrings.Global__Project_Save_Failed.UiString();

        SaveInProgress = true;

        // A fresh save id is assigned in its own work unit before the save action is created.
        session!.ApplicationSession.ExecuteWork(
            (xwu) =>
            {
                session!.Project.UseNewSaveId();
            });

        var action = new SaveProjectLibraryAction(session!.CurrentLibrary, session!.ApplicationSession, resetWorkCopy);

        var saved = false;

        // The modification date is updated first, then the library is saved. The project info is
        // updated only if the library action succeeded, and saved becomes true only when the
        // lambda reaches its end.
        uiService.ExecuteWorkTransactionless(false, title, successTitle, UiString.Null, failureTitle,
            (asyncWu) =>
            {
                var updateModificationDateAction = new ChangeEntitiesModificationDateAction(session!,
                    new[] { session!.Project });
                session.ApplicationSession.ExecuteWork(
                    (wu2) =>
                    {
                        updateModificationDateAction.Execute(wu2);
                    });
                
                // On failure the work copy reset and the project info update are skipped.
                if (!action.Execute(asyncWu)) return WorkUnit.WorkOutcome.Failure;
                
                // With resetWorkCopy true the reset is left to SaveProjectLibraryAction, so this
                // explicit reset covers only the false case.
                if (!resetWorkCopy)
                    session!.CurrentLibrary.ResetWorkCopyInfo();
                
                var updateProjectInfoAction =
                    new UpdateProjectInfoAction(session!.ApplicationSession!, session!);
                updateProjectInfoAction.Execute(asyncWu);

                saved = true;

                return WorkUnit.WorkOutcome.Success;
            });
        
        // saved is written inside the work lambda; only a completed save clears the flag and
        // relocks the library.
        if (saved)
        {
            SaveInProgress = false;
            OnProjectSaved(session, uiService);
        }
    }

    /// <summary>
    /// Tries to lock the library base directory with a work unit built from the ambient
    /// transaction. On failure it warns with the existing lock's user and computer when the state
    /// is AlreadyLocked, and with the base directory path otherwise.
    /// </summary>
    private static void OnProjectSaved(ProjectUiSession? session, IUiService service)
    {
        var lockAction = new LockLibraryAction(session!.ApplicationSession.BaseDirectoryPath);
        var contactLockOrError = lockAction.Execute(WorkUnit.FromAmbientTransaction());
        
        if (!contactLockOrError.Successful)
        {
            var title = global::RENVETIX.ElsaTia.I18N.UiStrings.SaveHelper__ElsaTia_Library_Sharing_Violation.UiString();

            string message;
            if (contactLockOrError.State == LibraryLockResultState.AlreadyLocked)
            {
                var error = contactLockOrError.ExistingLock;
                message = global::RENVETIX.ElsaTia.I18N.UiStrings.SaveHelper__The_ElsaTia_library_can_only_be_accessed_by_one.UiString();
                message = string.Format(message, error?.UserName, error?.ComputerName);
            }
            else
            {
                message = global::RENVETIX.ElsaTia.I18N.UiStrings.SaveHelper__The_ElsaTia_library_can_only_be_accessed_by_one_user.UiString();
                message = string.Format(message, session.ApplicationSession.BaseDirectoryPath);
            }

            service.Warn((UiString)message, title);
        }
    }

    /// <summary>
    /// Sums the sizes of the work copy file and the database file, scales the sum by 1.5 and
    /// compares it with free space on their folder's drive. Example: a 200 MB work copy and a 400
    /// MB database give needed = 900 MB, and saving proceeds only if more than 900 MB is free. If
    /// neither file exists, it returns false with needed 0 and an empty drive. Any exception also
    /// returns false.
    /// </summary>
    public static bool EnoughSpaceAvalableForSave(ProjectUiSession session, out long needed, out string libraryDrive)
    {
        var result = false;
        var drivePath = string.Empty;
        
        var allocatedSpace = 0L;
        try
        {
            var workCopyInfo = session.CurrentLibrary.WorkCopyInfo;

            if (workCopyInfo is not null)
            {
                var path = workCopyInfo.WorkCopyPath;
                if (File.Exists(path))
                {
                    var workCopyInfoFile = new FileInfo(path);
                    allocatedSpace = workCopyInfoFile.Length;
                    drivePath = workCopyInfoFile.Directory!.FullName;
                }
            }
            
            if (File.Exists(session.CurrentLibrary.DatabaseLocation))
            {
                var databaseFile = new FileInfo(session.CurrentLibrary.DatabaseLocation);
                allocatedSpace += databaseFile.Length;
                // When both files exist, the database file's folder decides which drive is
                // checked.
                drivePath = databaseFile.Directory!.FullName;
            }
            
            if(string.IsNullOrEmpty(drivePath)) 
                result = false;
            else
            {
                // Math.Round works on the double product before the cast, so 1001 bytes become
                // 1502 rather than truncated 1501.
                allocatedSpace = (long)Math.Round(allocatedSpace * 1.5);
                result = NativeApi.GetFreeSpace(drivePath) > allocatedSpace;
            }
        }
        catch (Exception)
        {
            result = false;
        }

        needed = allocatedSpace;

        // Reports only the drive root, such as "C:\" for a folder on that drive.
        if (string.IsNullOrEmpty(drivePath))
            libraryDrive = string.Empty;
        else
            libraryDrive = new DirectoryInfo(drivePath).Root.FullName;
        
        return result;
    }

    /// <summary>
    /// A session counts as active only with a non-null, active main window, the Running state and
    /// an undisposed library.
    /// </summary>
    private static bool IsSessionActive(ProjectUiSession? session)
    {
        return session is not null && session.MainWindow is not null && session.MainWindow.IsActive() &&
               session.State == SessionState.Running && !session.CurrentLibrary.IsDisposed;
    }


    // Session Event Handlers

    public static void SessionClosing(ProjectUiSession session, CloseProjectSessionEventArgs e)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Contract.RequiresNotNull(e, nameof(e));

        // The decision starts as false, so a close that ends in any early return below leaves the
        // library unsaved.
        session.CustomProperties[SaveLibraryKey] = false;

        // A close that is already cancelled keeps the false decision.
        if (e.IsCancelled) return;

        // A close that cannot be cancelled asks nothing: it saves exactly when there are changes
        // and the license validates. The disk space is not checked on this path.
        if (!e.CanCancel)
        {
            if (!session.CurrentLibrary.HadChanges) return;

            var validationResult = session.ApplicationSession
                .License
                .ValidateSave(session.Project);

            session.CustomProperties[SaveLibraryKey] = validationResult.Succeeded;
        }
        else
        {

            if (!session.CurrentLibrary.HadChanges) return;
            if (session.MainWindow == null) return;

            var force = false;

            long needed = 0L;
            var libraryDrive = string.Empty;
            // Any answer other than No closes without saving and skips the license check and the
            // prompt; No cancels the close.
            if (!EnoughSpaceAvalableForSave(session, out needed, out libraryDrive))
            {
                var message = UiStrings.SaveHelper__You_have_unsaved_changes〳Comma〵_but_there_is_not_enough.UiString();
                message = (UiString)string.Format(message, libraryDrive, needed.ToHumanReadableByteSize());
                var result = session.MainWindow.UiService.Warn(message, UiStrings.Global__Cannot_Save.UiString(),
                    MessageButtons.YesNo);
                if (result != MessageResult.No)
                {
                    force = true;
                    session.CustomProperties[SaveLibraryKey] = false;
                }
                else
                {
                    e.Cancel();
                    return;
                }
            }

            if (!force)
            {
                var validationResult = session.ApplicationSession
                    .License
                    .ValidateSave(session.Project);
                
                if (validationResult.Succeeded)
                {
                    var buttons = new ButtonsConfiguration
                    {
                        IsModal = true,
                        ButtonsType = MessageButtons.YesNoCancel,
                        YesButtonContent = UiStrings.Global__Save.UiString(),
                        NoButtonContent = UiStrings.SaveHelper__Don〳Apos〵t_save.UiString(),
                        CancelButtonContent = UiStrings.Global__Cancel.UiString()
                    };

                    // The question combines the project name with session.Startup shown as the
                    // last-saved time, and Trim removes the trailing line break.
                    var s = new StringBuilder();
                    s.AppendLine(string.Format(UiStrings.SaveHelper__Do_you_want_to_save_changes_to_〳0〵〳Question〵.UiString(),
                        session.Project.Name));
                    s.AppendLine(string.Format(UiStrings.SaveHelper__Last_saved〳Colon〵_〳0〵.UiString(), session.Startup));
                    var questionText = s.ToString().Trim();

                    var viewModel = new ButtonsViewModel(buttons);

                    var dialog = AtlasDialog.AtlasMessageBox(UiStrings.SaveHelper__Project_changed.UiString(),
                        questionText, viewModel);

                    var saveResult = session.MainWindow.UiService.ShowDialog(dialog);
                    // A dialog with no result cancels the close; otherwise its true or false value
                    // becomes the save decision.
                    if (!saveResult.HasValue)
                    {
                        e.Cancel();

                        return;
                    }

                    session.CustomProperties[SaveLibraryKey] = saveResult.Value;
                }
                else
                {
                    // Without a valid license the user can only close without saving or, by
                    // answering No, cancel the close; the decision stays false.
                    var question = (UiString)(validationResult.GetExplanation()
                                   + "\n".NlsNeutral()
                                   + UiStrings.SaveHelper__Close_without_saving〳Question〵.UiString());

                    var result = session.MainWindow.UiService.Ask(question,
                        UiStrings.Global__Cannot_Save_without_a_Valid_License.UiString(), MessageButtons.YesNo);
                    if (result == MessageResult.No)
                    {
                        e.Cancel();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only a stored true saves, with resetWorkCopy true and the main window's UI service; a
    /// missing or non-bool value saves nothing.
    /// </summary>
    public static void SessionClosed(ProjectUiSession session, EventArgs e)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Contract.RequiresNotNull(e, nameof(e));

        var saveLibrary = session.CustomProperties.GetValueOrDefault(SaveLibraryKey);

        if (saveLibrary is bool b && b)
        {
            SaveProject(session, null, true);
        }
    }
}
