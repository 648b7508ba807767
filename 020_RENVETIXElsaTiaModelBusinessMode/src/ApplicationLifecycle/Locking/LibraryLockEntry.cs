/*
 * Records who holds a library lock: the machine and user names, plus created and last-updated
 * times, taken in local time from DateTime.Now. Two entries match on machine and user name only,
 * and their times are ignored.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
	public class LibraryLockEntry
	{
		public LibraryLockEntry(DateTime created, DateTime updated, string computerName, string userName)
		{
			Created = created;
			Updated = updated;
			ComputerName = computerName;
			UserName = userName;
		}

		public DateTime Created { get; internal set; }
		public DateTime Updated { get; private set; }
		public string ComputerName { get; }
		public string UserName { get; }

		public void Update()
		{
			Updated = DateTime.Now;
		}

		public static LibraryLockEntry Create()
		{
			var now = DateTime.Now;
			return new LibraryLockEntry(now, now, Environment.MachineName, Environment.UserName);
		}

		/// <summary>
		/// The comparison is ordinal and case-sensitive. A null otherEntry or a null name on this
		/// entry throws.
		/// </summary>
		public bool BelongsToTheSameUserAs(LibraryLockEntry otherEntry)
		{
			return ComputerName.Equals(otherEntry.ComputerName) && UserName.Equals(otherEntry.UserName);
		}

		public bool IsEntryOfLocalUser()
		{
			return BelongsToTheSameUserAs(Create());
		}
	}
}
