using System;
using System.IO;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.LibraryLocation;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Settings;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    /// <summary>
    /// Copies the library of an older version (found by <see cref="LibraryUpgrade"/>) to the
    /// current version's library folder. The copy goes to the upgrade's temporary folder first and
    /// is moved into place only when complete, so a failed copy leaves no half library behind.
    /// </summary>
    public class UpgradeLibraryAction : BusinessAction<UpdateLibraryResult, NoExecuteParameters>
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The upgrade that names the older library and the current target.
        /// </summary>
        public LibraryUpgrade Upgrade { get; }

        public UpgradeLibraryAction(LibraryUpgrade upgrade)
        {
            Contract.RequiresNotNull(upgrade, nameof(upgrade));
            Upgrade = upgrade;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Supports;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            if (!Upgrade.OlderVersionLibraryExists)
            {
                ValidationErrors.Add(new NoOlderVersionLibrary());
                return;
            }

            // The older library must be readable and the target folder must be known.
            if (string.IsNullOrEmpty(Upgrade.CurrentVersionBasePath) || string.IsNullOrEmpty(Upgrade.TempDirectory))
            {
                ValidationErrors.Add(new NoAccessToLibrary());
                return;
            }
            try
            {
                Directory.EnumerateFileSystemEntries(Upgrade.OlderVersionLibraryPath).Any();
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
            {
                ValidationErrors.Add(new NoAccessToLibrary());
            }
        }

        /// <summary>
        /// Exceptions raised while copying are returned in the result, not thrown.
        /// </summary>
        protected override UpdateLibraryResult InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var source = new DirectoryInfo(Upgrade.OlderVersionLibraryPath);
            try
            {
                long requiredSpace = source.EnumerateFiles("*", SearchOption.AllDirectories).Sum(file => file.Length);
                string parentDirectory = Directory.GetParent(Upgrade.TempDirectory).FullName;
                if (NativeApi.GetFreeSpace(parentDirectory) < requiredSpace)
                {
                    throw new NotEnoughSpaceError(new NotEnoughValidationSpaceError(Path.GetPathRoot(parentDirectory), requiredSpace));
                }

                CopyDirectory(source, Upgrade.TempDirectory);
                // An empty folder left at the target (the upgrade may have created it) is replaced.
                if (Directory.Exists(Upgrade.CurrentVersionLibraryPath))
                {
                    Directory.Delete(Upgrade.CurrentVersionLibraryPath, false);
                }
                Directory.Move(Upgrade.TempDirectory, Upgrade.CurrentVersionLibraryPath);

                // A library outside the default folder is found only through the registered path.
                if (!string.Equals(Upgrade.CurrentVersionBasePath, FolderManager.Current.SpecialFolderATLASAppDataDefault(), StringComparison.OrdinalIgnoreCase))
                {
                    new SetApplicationDataPathAction(Upgrade.CurrentVersionBasePath).Execute(executeParameters.WorkUnit);
                }
                return UpdateLibraryResult.Succeeded();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Library upgrade from {0} failed".NlsNeutral(), Upgrade.OlderVersionLibraryPath);
                DeleteTempDirectory();
                return UpdateLibraryResult.Failed(ex);
            }
        }

        private static void CopyDirectory(DirectoryInfo source, string targetPath)
        {
            Directory.CreateDirectory(targetPath);
            foreach (var file in source.EnumerateFiles())
            {
                file.CopyTo(Path.Combine(targetPath, file.Name));
            }
            foreach (var directory in source.EnumerateDirectories())
            {
                CopyDirectory(directory, Path.Combine(targetPath, directory.Name));
            }
        }

        private void DeleteTempDirectory()
        {
            try
            {
                if (Directory.Exists(Upgrade.TempDirectory))
                {
                    Directory.Delete(Upgrade.TempDirectory, true);
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex, "Temporary upgrade folder {0} could not be removed".NlsNeutral(), Upgrade.TempDirectory);
            }
        }
    }

    /// <summary>
    /// Outcome of an <see cref="UpgradeLibraryAction"/>: success, or the exception that stopped
    /// the copy.
    /// </summary>
    public class UpdateLibraryResult
    {
        private UpdateLibraryResult(bool success, Exception raisedException)
        {
            Success = success;
            RaisedException = raisedException;
        }

        public bool Success { get; }

        /// <summary>
        /// The exception that stopped the copy; null on success.
        /// </summary>
        public Exception RaisedException { get; }

        public static UpdateLibraryResult Succeeded() => new UpdateLibraryResult(true, null);

        public static UpdateLibraryResult Failed(Exception raisedException) => new UpdateLibraryResult(false, raisedException);
    }

    /// <summary>
    /// No library of an older version was found, so there is nothing to upgrade.
    /// </summary>
    public class NoOlderVersionLibrary : LibraryRelatedError
    {
        public override UiString DefaultErrorText => RENVETIX.ElsaTia.I18N.UiStrings.UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary__There_is_no_library_that_can_be_upgraded〳Period〵.UiString();
    }

    /// <summary>
    /// The older library cannot be read, or the target folder could not be prepared.
    /// </summary>
    public class NoAccessToLibrary : LibraryRelatedError
    {
        public override UiString DefaultErrorText => RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__Access_to_library_directory_denied.UiString();
    }

    /// <summary>
    /// An input/output failure during the upgrade, with the message of the exception.
    /// </summary>
    public class IOFailureValidationError : LibraryRelatedError
    {
        public IOFailureValidationError(string message)
        {
            Message = message;
        }

        public string Message { get; }

        public override UiString DefaultErrorText => string.Format(RENVETIX.ElsaTia.I18N.UiStrings.UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary_IOFailureValidationError__The_following_error_occurred〳Colon〵_〳0〵, Message).UiString();
    }

    /// <summary>
    /// Raised when the target drive lacks the space for the copy; carries the validation error to
    /// show.
    /// </summary>
    public class NotEnoughSpaceError : Exception
    {
        public NotEnoughSpaceError(NotEnoughValidationSpaceError validationError)
            : base(validationError.DefaultErrorText.ToString())
        {
            ValidationError = validationError;
        }

        public NotEnoughValidationSpaceError ValidationError { get; }
    }
}
