namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
	/// <summary>
	/// Outcome of a lock or unlock action. ExistingLock is the entry that caused a refusal, or the
	/// entry that now stands after success. It may be null.
	/// </summary>
	public class LibraryLockResult
	{
		public LibraryLockResultState State { get; private set; }

		public bool Successful => State == LibraryLockResultState.Succeeded;

		public LibraryLockEntry ExistingLock { get; private set; }

		/// <summary>
		/// Maps to AccessDenied, the same as the generic failure, because the result states cannot
		/// tell these cases apart.
		/// </summary>
		internal static LibraryLockResult PathNotAvailable()
		{
			return new LibraryLockResult
			{
				State = LibraryLockResultState.AccessDenied
			};
		}

		// NOTE: In v22, the only reason we had to fail was that we couldn't access the basepath (lock) folder, which
		//	we treated as "access denied". This normally means that the user lacks access rights
		//	for that folder.
		// NOTE: In newer versions, we may get more detailed errors or abort for other reasons, but this is not possible to
		//	communicate currently in the action result class. So we reverted to the original meaning of returning an
		//	"access denied" error.
		internal static LibraryLockResult AccessDenied()
		{
			return new LibraryLockResult
			{
				State = LibraryLockResultState.AccessDenied
			};
		}

		/// <summary>
		/// Carries the foreign entry so the caller can show who holds the lock.
		/// </summary>
		internal static LibraryLockResult AlreadyLocked(LibraryLockEntry existingEntry)
		{
			return new LibraryLockResult
			{
				State = LibraryLockResultState.LockedByDifferentUser,
				ExistingLock = existingEntry
			};
		}

		internal static LibraryLockResult Succeeded(LibraryLockEntry existingEntry)
		{
			return new LibraryLockResult
			{
				State = LibraryLockResultState.Succeeded,
				ExistingLock = existingEntry
			};
		}

		internal static LibraryLockResult Succeeded()
		{
			return Succeeded(null);
		}
	}
}
