/*
 * Warning that carries an existing library lock entry, which must not be null. Its default text is
 * built from the entry's user name and computer name.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
	public class AlreadyUnlockedByAnotherUserWarning : LibraryRelatedWarning
	{
		public LibraryLockEntry Lock { get; }

		public AlreadyUnlockedByAnotherUserWarning(LibraryLockEntry existingEntry)
		{
			Contract.RequiresNotNull(existingEntry);
			Lock = existingEntry;
		}

		public override UiString DefaultErrorText => string.Format(
			UiStrings.AlreadyUnlockedByAnotherUserWarning__The_ElsaTia_library_has_been_locked_by_user_〳0〵, Lock.UserName, Lock.ComputerName).UiString();
	}
}
