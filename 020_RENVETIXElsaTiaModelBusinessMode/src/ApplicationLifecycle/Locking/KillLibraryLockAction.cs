/*
 * Action that removes the lock file in the library base path, whoever holds the lock.
 */
using System.IO;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
	public class KillLibraryLockAction : BaseLockLibraryAction
	{
		public KillLibraryLockAction(string basePath)
			: base(basePath)
		{
		}

		protected override LibraryLockResult InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// A missing base directory counts as success; only a failed delete returns
			// AccessDenied.
			if(Directory.Exists(BasePath))
				if(!LibraryLockFile.DefaultOn(BasePath).Delete())
					return LibraryLockResult.AccessDenied();

			return LibraryLockResult.Succeeded();
		}
	}
}
