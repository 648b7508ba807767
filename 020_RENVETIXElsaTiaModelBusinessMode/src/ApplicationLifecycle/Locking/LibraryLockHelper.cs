/*
 * A lock may be changed when no lock exists or when the existing lock has the same machine and
 * user as the desired one.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
	public class LibraryLockHelper
	{
		public static bool MayBeChanged(LibraryLockEntry existingEntry, LibraryLockEntry desiredEntry)
		{
			Contract.RequiresNotNull(desiredEntry, nameof(desiredEntry));

			return existingEntry == null || existingEntry.BelongsToTheSameUserAs(desiredEntry);
		}
	}
}
