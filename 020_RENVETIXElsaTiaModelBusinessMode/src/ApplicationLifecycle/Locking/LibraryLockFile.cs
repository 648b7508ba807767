using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NLog;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
	/// <summary>
	/// Reads the lock file once, at construction. Line 1 holds the format version; the entry
	/// follows as created time, updated time, computer name and user name, one per line.
	/// </summary>
	public class LibraryLockFile
	{
		public static string DefaultFileName = "Library.lock".NlsNeutral();

		public static int CurrentVersion = 1;

		private readonly Logger Log = LogManager.GetCurrentClassLogger();

		private List<LibraryLockEntry> LockEntries;

		public LibraryLockFile(string filePath)
		{
			Contract.RequiresNotEmpty(filePath, nameof(filePath));

			FilePath = filePath;
			InitializeLockEntries();
		}

		public string FilePath { get; }

		public bool Exists => FilePath != null && File.Exists(FilePath);

		/// <summary>
		/// The version of the file that was read from disk. Zero for an empty or nonexisting file.
		/// </summary>
		/// <remarks>
		/// Note that the file version is not updates when data is written to disk.
		/// </remarks>
		public int FileVersion { get; private set; }

		/// <summary>
		/// Returns null when the file is missing, empty, of a newer version or unreadable. In each
		/// of those cases the library is treated as unlocked.
		/// </summary>
		public LibraryLockEntry LockEntry => LockEntries?.FirstOrDefault();

		private void InitializeLockEntries()
		{
			// Stays null when the read aborts early (empty file, newer version, incomplete entry
			// or exception). LockEntry then yields null through the null-conditional.
			LockEntries = null;

			if (!Exists)
			{
				LockEntries = new List<LibraryLockEntry>();
				return;
			}

			try
			{
				using (var sr = new StreamReader(FilePath, true))
				{
					var version = sr.ReadLine();
					if (string.IsNullOrEmpty(version))
					{
						return;
					}

					// A non-numeric first line throws here. The catch below logs it and leaves the
					// file treated as having no entry.
					FileVersion = int.Parse(version);
					// A file from a newer format is not interpreted at all. FileVersion still
					// keeps the number that was read.
					if (FileVersion > CurrentVersion)
					{
						return;
					}

					// NOTE: In later version(s) (of the file format), there're
					//	no issues with simply adding lines to the file: when
					//	writing with a later version, the entry will be the
					//	first in the file. When reading with this code, only
					//	the first entry is read, so the fact that a later version
					//	will have added more (unknown here) lines is not an
					//	issue.

					var entry = ReadEntry(sr);
					if (entry == null)
					{
						return;
					}

					LockEntries = new List<LibraryLockEntry>(new[] { entry });
				}
			}
			catch (Exception ex)
			{
				Log.Error(ex, "Failed to read lock file");
			}
		}

		public LibraryLockEntry WriteLock(LibraryLockEntry desiredEntry)
		{
			var failed = false;

			try
			{
				using (var sw = new StreamWriter(FilePath, false, Encoding.UTF8))
				{
					// NOTE: We currently do not support more entries in the file,
					//	so we simply overwrite the file every time.

					sw.WriteLine(CurrentVersion.ToString());

					// Store all DateTimes as UTC
					sw.WriteLine(desiredEntry.Created.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ".NlsNeutral(), CultureInfo.InvariantCulture));
					// Times are written in UTC with a trailing Z, for example
					// 2024-03-01T09:05:00Z. On reading, DateTime.TryParse turns them back into
					// local time.
					sw.WriteLine(desiredEntry.Updated.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ".NlsNeutral(), CultureInfo.InvariantCulture));

					sw.WriteLine(desiredEntry.ComputerName);
					sw.WriteLine(desiredEntry.UserName);
				}
			}
			catch (Exception ex)
			{
				Log.Error(ex, "Failed to write lock");
				failed = true;
			}

			if (failed)
			{
				return null;
			}

			// Reads back from disk through a new instance, so the returned entry is what was
			// actually persisted. It is null if the written file could not be parsed.
			var locked = new LibraryLockFile(FilePath) { };
			return locked.LockEntry;
		}

		private LibraryLockEntry ReadEntry(TextReader tr)
		{
			var created = tr.ReadLine();
			var updated = tr.ReadLine();
			var computerName = tr.ReadLine();
			var userName = tr.ReadLine();

			// A file that ends before all four lines is treated as having no entry.
			if (created == null || updated == null || computerName == null || userName == null)
			{
				return null;
			}

			DateTime createdTime;
			if (!DateTime.TryParse(created, out createdTime))
			{
				return null;
			}

			DateTime updatedTime;
			if (!DateTime.TryParse(updated, out updatedTime))
			{
				return null;
			}

			return new LibraryLockEntry(createdTime, updatedTime, computerName, userName);
		}

		public LibraryLockEntry Update()
		{
			// With no existing entry, a new lock for the current machine and user is written. Any
			// current entry is taken over unchanged apart from its updated time.
			var entry = LockEntry ?? LibraryLockEntry.Create();
			entry.Update();

			if (WriteLock(entry) == null)
			{
				return null;
			}

			// Reloads from disk, because WriteLock only refreshes the temporary instance it
			// creates.
			InitializeLockEntries();
			return LockEntry;
		}

		public bool Delete()
		{
			// A missing file counts as successfully deleted.
			if (!Exists)
			{
				return true;
			}

			var ok = false;
			try
			{
				File.Delete(FilePath);
				ok = true;
			}
			catch (Exception ex)
			{
				Log.Warn(ex, "Failed to delete lock file");
			}

			return ok;
		}

		public static LibraryLockFile DefaultOn(string basePath)
		{
			Contract.RequiresNotEmpty(basePath, nameof(basePath));

			return new LibraryLockFile(Path.Combine(basePath, DefaultFileName));
		}
	}
}
