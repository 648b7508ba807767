using System.IO;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
	public class LockLibraryAction : BaseLockLibraryAction
	{
		private bool _ForceLock;

		public LockLibraryAction(string basePath) : base(basePath) { }

		/// <summary>
		/// Changing the flag invalidates earlier validation results, because the foreign-lock case
		/// moves between warning and error.
		/// </summary>
		public bool ForceLock
		{
			get => _ForceLock;
			set
			{
				var changed = _ForceLock != value;
				_ForceLock = value;
				if (changed)
				{
					ClearValidationResults();
				}
			}
		}

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();

			if (!Directory.Exists(BasePath))
			{
				ValidationErrors.Add(new LibraryPathNotFoundError(BasePath));
				return;
			}

			// A missing, unreadable or newer-format lock file counts as no lock here.
			var existingEntry = LibraryLockFile.DefaultOn(BasePath).LockEntry;
			if (existingEntry != null && !existingEntry.IsEntryOfLocalUser())
			{
				if (ForceLock)
				{
					// When forcing, a foreign lock is only a warning and will be overwritten on
					// execute.
					ValidationWarnings.Add(new AlreadyLockedByAnotherUserWarning(existingEntry));
				}
				else
				{
					ValidationErrors.Add(new AlreadyLockedByAnotherUserError(existingEntry, BasePath));
				}
			}
		}

		protected override LibraryLockResult InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// NOTE: In v22, the only reason we had to fail was that we couldn't access the basepath (lock) folder, which
			//	we treated as "access denied". This normally means that the user lacks access rights
			//	for that folder.
			// NOTE: In newer versions, we may get more detailed errors or abort for other reasons, but this is not possible to
			//	communicate currently in the action result class. So we reverted to the original meaning of returning an
			//	"access denied" error.
			if (!Directory.Exists(BasePath))
			{
				return LibraryLockResult.AccessDenied();
			}

			var existingLock = LibraryLockFile.DefaultOn(BasePath);
			var existingEntry = existingLock.LockEntry;

			var newEntry = LibraryLockEntry.Create();
			// The check is repeated at execution time, since another user may have taken the lock
			// after validation.
			if (!ForceLock && !LibraryLockHelper.MayBeChanged(existingEntry, newEntry))
			{
				return LibraryLockResult.AlreadyLocked(existingEntry);
			}

			// NOTE: Use the already existing "created" time if applicable so it doesn't get modified.
			if (existingEntry != null)
			{
				newEntry.Created = existingEntry.Created;
			}

			// Overwrites the whole file, including any foreign entry when forcing.
			var result = existingLock.WriteLock(newEntry);
			if (result == null)
			{
				return LibraryLockResult.AccessDenied();
			}

			return LibraryLockResult.Succeeded(result);
		}
	}
}
