/*
 * Moves the local library to a new base directory and switches the application to it. The
 * constructor resolves both paths to full form and picks a copy strategy. InternalCheckRules asks
 * that strategy whether the target has room. InternalExecute then creates the target directory,
 * locks it, lets the strategy transfer and clean up content, unlocks the old location when it is
 * kept, and runs SwitchLibraryLocationAction. The target lock is released on the transfer-failure
 * path and on the success path; failures before locking return without unlocking.
 */
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.Core;
using System.IO;
using LibraryLockLocking = RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.LibraryLocation
{
    public class EstablishNewLibraryLocationAction : BusinessAction<bool, NoExecuteParameters>
    {
        public string DesiredBaseLibraryPath { get; }
        public string CurrentBaseLibraryPath { get; }
        public bool CopyLibrary { get; }
        public bool DeleteLibrary { get; }
        public LibraryCopyStrategy CopyStrategy { get; }
        private string RegistryPath;
        private readonly Logger Log = LogManager.GetCurrentClassLogger();
        public EstablishNewLibraryLocationAction(string desiredBaseLibraryPath, string currentBaseLibraryPath, bool copyLibrary, bool deleteLibrary)
        {
            Contract.RequiresNotEmpty(desiredBaseLibraryPath, "desiredBaseLibraryPath");
            DesiredBaseLibraryPath = LocalLibraryNamingRule.GetFullLibraryPath(desiredBaseLibraryPath, LocalLibraryNamingRule.DefaultBaseDirectory);
            CurrentBaseLibraryPath = LocalLibraryNamingRule.GetFullLibraryPath(currentBaseLibraryPath, LocalLibraryNamingRule.DefaultBaseDirectory);
            // The registry key is built from the caller's raw desired path, not from the resolved
            // DesiredBaseLibraryPath, and it is the value InternalExecute later hands to
            // SwitchLibraryLocationAction.
            RegistryPath = LocalLibraryNamingRule.GetRegistryKey(desiredBaseLibraryPath);
            // The strategy gets the resolved paths plus both flags, so it is fixed at
            // construction; different inputs need a new action.
            CopyStrategy = LibraryCopyStrategy.DefaultFor(DesiredBaseLibraryPath, CurrentBaseLibraryPath, copyLibrary, deleteLibrary);
            CopyLibrary = copyLibrary;
            DeleteLibrary = deleteLibrary;
        }
        protected override TransactionRequirementEnum TransactionRequirement
        {
            get
            {
                return TransactionRequirementEnum.Prohibits;
            }
        }
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            // A failed space check does not throw; it adds a validation error carrying the size
            // string, unit, available and total figures that the strategy reported.
            if (!CopyStrategy.CheckTargetSpace(out string ss, out int sizeUnit, out long available, out long total))
            {
                ValidationErrors.Add(new NotEnoughSpaceOnTargetValidationError(ss, sizeUnit, available, total));
            }
        }
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var target = EnsureTargetDirectoryToBeCreated(DesiredBaseLibraryPath);
            // Null means the DirectoryInfo could not even be built; an instance that still reports
            // missing means Create failed. Both end the same way.
            if (target == null || !target.Exists)
            {
                return UnableToCreateTargetDirectory();
            }
            var lockAction = new LibraryLockLocking.LockLibraryAction(target.FullName);
            var lockResult = lockAction.Execute(executeParameters.WorkUnit);
            if (!lockResult.Successful)
            {
                return UnableToLockTargetDirectory(lockResult);
            }
            // On transfer failure the target lock is released and false returned without CleanUp
            // or switching, so the current location stays in use.
            if (!(CopyStrategy.TransferContent()))
            {
                UnlockTargetDirectory(executeParameters.WorkUnit);
                return false;
            }
            CopyStrategy.CleanUp();
            // When the old library is kept, its lock is released; the result of that unlock is not
            // checked.
            if (!DeleteLibrary && !string.IsNullOrEmpty(CurrentBaseLibraryPath))
            {
                var unlockOld = new LibraryLockLocking.UnlockLibraryAction(CurrentBaseLibraryPath);
                unlockOld.Execute(executeParameters.WorkUnit);
            }
            SwitchLibraryLocationAction switchAction = new SwitchLibraryLocationAction(RegistryPath, null);
            var result = switchAction.Execute(executeParameters.WorkUnit);
            // The target is unlocked after the switch whatever its result; the unlock's own
            // outcome reaches only the log, never the return value.
            UnlockTargetDirectory(executeParameters.WorkUnit);
            return result;
        }
        private DirectoryInfo EnsureTargetDirectoryToBeCreated(string path)
        {
            return EnsureTargetDirectoryToBeCreated(path, out _);
        }
        private DirectoryInfo EnsureTargetDirectoryToBeCreated(string path, out bool created)
        {
            DirectoryInfo di = null;
            created = false;
            try
            {
                di = new DirectoryInfo(path);
                if (!di.Exists)
                {
                    di.Create();
                    // DirectoryInfo caches Exists, so without Refresh the caller would still see
                    // false after a successful Create and report failure.
                    di.Refresh();
                    created = true;
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and swallowed; the caller detects failure from the
                // returned instance instead.
                Log.Error(ex, "Failed to create target dir");
            }
            return di;
        }
        private bool UnlockTargetDirectory(WorkUnit wu = null)
        {
            var unlockTarget = new LibraryLockLocking.UnlockLibraryAction(DesiredBaseLibraryPath);
            // A null work unit is replaced by a fresh transactionless one.
            var unlockResult = unlockTarget.Execute(wu ?? WorkUnit.CreateTransactionless());
            // A failed unlock is logged and yields false.
            return unlockResult.Successful || UnableToUnlockTargetDirectory(unlockResult);
        }
        private bool UnableToCreateTargetDirectory()
        {
            return false;
        }

        private bool UnableToLockTargetDirectory(LibraryLockLocking.LibraryLockResult lockResult)
        {
            Log.Error("Failed to lock target dir\r\n{0}\r\n{1}".NlsNeutral(), DesiredBaseLibraryPath, lockResult.State);
            return false;
        }
        private bool UnableToUnlockTargetDirectory(LibraryLockLocking.LibraryLockResult lockResult)
        {
            Log.Error("Failed to unlock target dir\r\n{0}\r\n{1}".NlsNeutral(), DesiredBaseLibraryPath, lockResult.State);
            return false;
        }
    }
}
