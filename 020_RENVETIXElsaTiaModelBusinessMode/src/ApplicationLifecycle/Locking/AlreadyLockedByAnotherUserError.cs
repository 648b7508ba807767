/*
 * Error reported when a library cannot be locked because another user holds it. It keeps the
 * existing lock entry, which must not be null, plus the library path.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
	public class AlreadyLockedByAnotherUserError : LibraryRelatedError
	{
		public LibraryLockEntry Lock { get; }
		public string LibrarayPath { get; }

		public AlreadyLockedByAnotherUserError(LibraryLockEntry existingEntry, string libraryPath)
		{
			Contract.RequiresNotNull(existingEntry);
			Lock = existingEntry;
			LibrarayPath = libraryPath;
		}

		/// <summary>
		/// The message text is filled with the lock holder's user name and computer name.
		/// </summary>
		public override UiString DefaultErrorText =>
			string.Format(UiStrings.AlreadyLockedByAnotherUserError__The_ElsaTia_library_cannot_be_locked_for_exclusive_use, Lock.UserName, Lock.ComputerName).UiString();
	}
}
