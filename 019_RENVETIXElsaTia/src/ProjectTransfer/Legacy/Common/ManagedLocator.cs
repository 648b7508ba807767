/*
 * Parses locator text from an HU prolog into a chain of objects: a ManagedLocator holds a
 * Revision, which holds a StorageState. A locator starts with "@", a type and ":", and for types
 * "MF" and "MD" continues with four chunks: the original path, the library location, the
 * data-source key and the revision. Validity is checked down the chain. A locator is valid only
 * when all four fields are set and its revision has a hash and a storage state with a nonzero
 * size. MD5Hash and FileSize return null and 0 unless that whole chain is valid.
 */
using System;
using System.IO;
using System.Globalization;
using RENVETIX.ElsaTia.Com.StructuredStorage;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
	public class StorageState
	{
		public bool IsStructuredStorage;
		public long FileSize;
		public DateTime ModificationTime;
		public string Version;

		public StorageState(string storageStareFromHUProlog) {

			using (StringReader data = new StringReader(storageStareFromHUProlog)) {
				string isComponentStorageTerm = data.UpTo(',').Trim();
				// Only the exact text "0" means not structured storage; an empty or any other
				// first term counts as structured.
				IsStructuredStorage = (isComponentStorageTerm != "0".NlsNeutral());

				string ModificationTimeTerm = data.UpTo(',').Trim();
				// The modification time is optional; an empty term leaves it at default, which
				// HasModificationTime reports as false.
				if (ModificationTimeTerm.Length > 0)
					ModificationTime = new StringReader(ModificationTimeTerm).NextDateTimeListEntry();

				// The size is read as a number first, so the single Read below skips the comma
				// that separates it from the version.
				FileSize = data.NextLongNumber();
				// which is followed by a comma with a newline and then the version string
				data.Read(); // get rid of the comma
				// Everything after that comma, including any newline, becomes Version; an empty
				// remainder leaves it null.
				string termLastString = data.ReadToEnd();
				if (termLastString != null && termLastString.Length > 0) {
					Version = termLastString;
				}
			}
		}

		public bool IsValid() {	return FileSize != 0; }
		public bool HasModificationTime() { return ModificationTime != default(DateTime); }
	}

	public class Revision
	{
		public DateTime RevisionDate;
		public string MD5Hash;
		public StorageState State;

		public Revision(string revisionFromHUProlog)
		{
			using (StringReader data = new StringReader(revisionFromHUProlog))
			{
				string RevisionTime = data.UpTo(',').Trim();
				if (RevisionTime.Length > 0)
					RevisionDate = new StringReader(RevisionTime).NextDateTimeListEntry();
					
				// A hash made only of blanks is left null, which makes IsValid return false.
				string lterm = data.UpTo(',');
				if (lterm != null && lterm.Length > 0) {
					lterm = lterm.Trim();
					if (lterm.Length > 0)
						MD5Hash = lterm;
				}
				lterm = data.NextTrimmedChunk();
				if (lterm != null && lterm.Length > 0) {
					State = new StorageState(lterm);
				}
			}
		}


		public bool IsValid() {
			return MD5Hash != null && State != null && State.IsValid();
		}

		/// <summary>
		/// Returns 0 when no storage state was parsed.
		/// </summary>
		public long FileSize {
			get {
				if (State != null)
					return State.FileSize;
				return 0;
			}
		}

		public bool HasRevision() { return RevisionDate != default(DateTime); }
	}


	/// <summary>
	/// Defines a handle to a Managed Content Location within the Managed Library
	/// </summary>
	public class ManagedLocator
	{
		public string LocatorType;
		public string OriginalPath;
		public string LibraryLocation;
		public string DataSourceKey;
		public Revision Revision;
		public string MineType;

		public ManagedLocator(string locatorTermFromHU)
		{
			using (StringReader data = new StringReader(locatorTermFromHU))
			{
				// Text not starting with "@" leaves every field null, so IsValid returns false.
				if (Convert.ToChar(data.Peek()) == '@') 
				{
					
					data.Read();
					LocatorType = data.UpTo(':');

					// For any other locator type, only LocatorType is set.
					if (LocatorType == "MF" || LocatorType == "MD") 
					{
						string lterm = data.NextTrimmedChunk();
						if (lterm != null && lterm.Length > 0)
							OriginalPath = lterm;
						lterm = data.NextTrimmedChunk();
						if (lterm != null && lterm.Length > 0)
							LibraryLocation = lterm;
						lterm = data.NextTrimmedChunk();
						if (lterm != null && lterm.Length > 0)
							DataSourceKey = lterm;
						lterm = data.NextTrimmedChunk();
						if (lterm != null && lterm.Length > 0)
							Revision = new Revision(lterm);
					}
				}
			}
		}

		public bool IsValid()
		{
			return OriginalPath != null && LibraryLocation != null  && DataSourceKey !=null && Revision != null && Revision.IsValid();
		}
		
		public bool IsMyLibrary()
		{
			// The comparison is case-insensitive through ToLower, so "LocalManaged" also matches.
			return LibraryLocation != null && LibraryLocation.ToLower() == "localmanaged".NlsNeutral();
		}
		
		public bool IsTeamLibrary()
		{
			return LibraryLocation != null && LibraryLocation.ToLower() == "sharedmanaged".NlsNeutral();
		}
		
		/// <summary>
		/// Any non-null location that is neither of the two named libraries counts as a project
		/// library.
		/// </summary>
		public bool IsProjectLibrary() {
			return LibraryLocation != null && !this.IsMyLibrary() && !this.IsTeamLibrary();
		}
		
		/// <summary>
		/// Converts each pair of hex characters into one byte; for example, "0aff" gives {0x0A,
		/// 0xFF}. A trailing odd character is dropped by the integer division, and an invalid
		/// locator gives null.
		/// </summary>
		public byte[] MD5HashBytes()
		{
			string astr = MD5Hash();
			if (astr != null)
			{
				byte[] data = new byte[astr.Length / 2];
				for (int i = 0; i < data.Length; i++)
				{
					string hexData = astr.Substring(i * 2,2);
					data[i] = byte.Parse(hexData, NumberStyles.HexNumber,CultureInfo.InvariantCulture);
				}
				return data;
			}
			return null;
		}

		public string MimeType { get; set; }

		public string MD5Hash()
		{
			if (IsValid())
				return Revision.MD5Hash;
			return null;
		}

		public long FileSize()
		{
			if (IsValid())
				return Revision.State.FileSize;
			return 0;
		}
	}
}
