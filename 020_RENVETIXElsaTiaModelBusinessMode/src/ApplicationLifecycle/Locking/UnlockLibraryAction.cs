using System.IO;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
	/// <summary>
	/// Removes the library lock, but only when it belongs to the local user.
	/// </summary>
	public class UnlockLibraryAction : BaseLockLibraryAction
	{
		public UnlockLibraryAction(string basePath) : base(basePath) { }

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();

			if (Directory.Exists(BasePath))
			{
				var existingEntry = LibraryLockFile.DefaultOn(BasePath).LockEntry;
				if (existingEntry != null && !existingEntry.IsEntryOfLocalUser())
				{
					ValidationWarnings.Add(new AlreadyUnlockedByAnotherUserWarning(existingEntry));
				}
			}
		}
		protected override LibraryLockResult InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			if (!Directory.Exists(BasePath))
			{
				//a missing base path is a missing lock, no need to to anything
				return LibraryLockResult.Succeeded();
			}

			var existingLock = LibraryLockFile.DefaultOn(BasePath);
			var existingLockEntry = existingLock.LockEntry;

			// A foreign lock is left in place, yet the result still reports success. The foreign
			// entry is returned so the caller can tell this case apart.
			if (existingLockEntry != null && !existingLockEntry.IsEntryOfLocalUser())
			{
				return LibraryLockResult.Succeeded(existingLockEntry);
			}

			//it does not matter that the lock does not exist at all
			return existingLock.Delete() ? LibraryLockResult.Succeeded() : LibraryLockResult.AccessDenied();
		}
	}
}
