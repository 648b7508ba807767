/*
 * Reads a managed library's two INI index files in the library folder: one listing data sources
 * and one listing their revisions. ReadContents loads every valid data-source section and every
 * valid revision section. It then links each revision to the data source with the same name, in
 * both directions. Static helpers decide whether a folder, or its "Managed Files" subfolder, holds
 * a library and read its settings header. Other methods read single sections by key or collect the
 * revisions of one data source.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
	public class ManagedRepositoryReader
	{
		#region Private

		IniFile DataSourceIniFile;
		IniFile RevisionIniFile;
		string LibraryLocation;

		#endregion

		#region Public
		public Encoding CurrentEncoding { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// LibraryLocation is taken from the data-source INI's location, so that file is expected
		/// to sit in the library folder.
		/// </summary>
		public ManagedRepositoryReader(IniFile dataSourceINI, IniFile revisionINI)
		{
			LibraryLocation = dataSourceINI.IniFileLocation;
			DataSourceIniFile = dataSourceINI;
			RevisionIniFile = revisionINI;
		}

		public ManagedRepositoryReader(string location, Encoding encoding = null) {
			LibraryLocation = location;
			DataSourceIniFile = new IniFile(Path.Combine(LibraryLocation, "DataSources.atlinfo".NlsNeutral()));
			RevisionIniFile = new IniFile(Path.Combine(LibraryLocation, "DataSourceRevisions.atlinfo".NlsNeutral()));
			// The encoding is used only by the whole-file reads in ReadAllDataSourceItems and
			// ReadAllDataSourceRevisionItems.
			CurrentEncoding = encoding ?? Encoding.Default;
		}
		#endregion

		#region Section from ini file

		public static ManagedRepositoryHeader ReadHeader(IniFile managedIniFile)
		{
			string[] dataKeys = 
			{
				"SpecialPath".NlsNeutral(),
				"Version".NlsNeutral(),
				"LibraryName".NlsNeutral(),
				"Path".NlsNeutral(),
				"CreationTime".NlsNeutral()
			};

			// The header is always read from the settings section, whose name is also the one
			// skipped by the whole-file readers.
			return new ManagedRepositoryHeader(managedIniFile.ReadINISection("RENVETIX-Repository-Settings".NlsNeutral(), dataKeys));
		}

		// ForHU
		public static bool LocationContainsManagedLibrary(ref string libraryLocation, Guid? projectLibraryId = null, string projectLibraryName = null)
		{
			ManagedRepositoryReader reader = new ManagedRepositoryReader(libraryLocation);
			if (!reader.DataSourceIniFile.Exists() || !reader.RevisionIniFile.Exists())
			{
				// try find 'Managed Files' in the subdirectories
				DirectoryInfo libDirInfo = new DirectoryInfo(libraryLocation);
				// A folder already named "Managed Files" is not searched again, and without the
				// index files it holds no managed library.
				if (!"Managed Files".NlsNeutral().Equals(libDirInfo.Name, StringComparison.InvariantCultureIgnoreCase))
				{
					string location = Path.Combine(libraryLocation, "Managed Files".NlsNeutral());
					reader = new ManagedRepositoryReader(location);
					if (!reader.DataSourceIniFile.Exists() || !reader.RevisionIniFile.Exists())
					{
						return false;
					}
					libraryLocation = location;
				}
				else
				{
					return false;
				}
			}
			if (projectLibraryId == null)
				return true;
			// Reads the header from the data-source index of whichever folder matched.
			string type = ReadHeader(reader.DataSourceIniFile).ManagedType;
			Guid guid = Guid.Empty;
			if (
				string.IsNullOrEmpty(type) ||
				!Guid.TryParse(type, out guid)
				)
			{
				return false;
			}
			return (guid.Equals(projectLibraryId.Value));
		}


		public DataSourceItem ReadDataSourceItem(string dataSourceName)
		{
			string[] dataKeys = new[]
			{
				"Creator".NlsNeutral(),
				"CreationTime".NlsNeutral(),
				"LastModificationTime".NlsNeutral(),
				"OriginalPath".NlsNeutral(),
				"OriginalSize".NlsNeutral(),
				"Extension".NlsNeutral(),
				"MediaType".NlsNeutral(),
				"Comment".NlsNeutral(),
				"InitialRevision".NlsNeutral(),
				"DataSourceFolder".NlsNeutral()
			};

			// A null section result, such as for an absent section, gives null rather than an
			// empty item.
			Dictionary<string, string> iniSectionData = DataSourceIniFile.ReadINISection(dataSourceName, "Type".NlsNeutral(), dataKeys);
			if (iniSectionData == null)
				return null;
			return new DataSourceItem(dataSourceName, iniSectionData, LibraryLocation);
		}

		public DataSourceRevisionItem ReadDataRevisonSourceItem(string revisionKey)
		{
			string[] dataKeys = 
			{
				"Creator".NlsNeutral(),
				"CreationTime".NlsNeutral(),
				"LastModificationTime".NlsNeutral(),
				"Revision".NlsNeutral(),
				"File".NlsNeutral(),
				"MD5".NlsNeutral(),
				"Predecessor".NlsNeutral(),
				"DataSize".NlsNeutral(),
				"Status".NlsNeutral()
			};

			Dictionary<string, string> iniSectionData = RevisionIniFile.ReadINISection(revisionKey, "DataSource".NlsNeutral(), dataKeys);
			if (iniSectionData == null)
				return null;
			return new DataSourceRevisionItem(revisionKey, iniSectionData, LibraryLocation);
		}

		#endregion

		#region Section from ini file to list of items

		public List<DataSourceItem> ReadAllDataSourceItems()
		{
			List<DataSourceItem> items = new List<DataSourceItem>();
			// Every section except the settings section becomes a candidate, and items failing
			// IsValid are dropped.
			foreach (var kvp in DataSourceIniFile.ReadINIFile(CurrentEncoding))
			{
				if (kvp.Key == "RENVETIX-Repository-Settings".NlsNeutral())
					continue;
				DataSourceItem data = new DataSourceItem(kvp.Key, kvp.Value, LibraryLocation);
				if (data.IsValid())
					items.Add(data);
			}

			return items;
		}

		public List<DataSourceRevisionItem> ReadAllDataSourceRevisionItems()
		{
			List<DataSourceRevisionItem> items = new List<DataSourceRevisionItem>();
			foreach (var kvp in RevisionIniFile.ReadINIFile(CurrentEncoding))
			{
				switch (kvp.Key)
				{
					// These two section names hold library-wide data, not revisions, so they are
					// skipped.
					case "DataSourceRevision-FileName-Revision-Mapping":
					case "RENVETIX-Repository-Settings":
						continue;
				}
				DataSourceRevisionItem data = new DataSourceRevisionItem(kvp.Key, kvp.Value, LibraryLocation);
				if (data.IsValid())
					items.Add(data);
			}

			return items;
		}

		#endregion

		#region List of Items from file - complete

		/// <summary>
		/// Returns only the data sources; revisions are reached through them. A revision whose
		/// data-source name matches no item stays unlinked and is lost.
		/// </summary>
		public List<DataSourceItem> ReadContents()
		{
			List<DataSourceItem> items = ReadAllDataSourceItems();
			List<DataSourceRevisionItem> revitems = ReadAllDataSourceRevisionItems();

			Dictionary<string, DataSourceItem> itemsByDataSourceName = new Dictionary<string, DataSourceItem>();

			foreach (DataSourceItem dsitem in items)
			{
				// When two items share a name, only the first is indexed. For example, with items
				// A and A' both named "X", every revision of "X" is added to A and none to A',
				// although both stay in the returned list.
				if (!itemsByDataSourceName.ContainsKey(dsitem.DataSourceName))
					itemsByDataSourceName.Add(dsitem.DataSourceName, dsitem);
			}


			foreach (DataSourceRevisionItem rvitem in revitems)
			{
				DataSourceItem dsitem;
				if (itemsByDataSourceName.TryGetValue(rvitem.DataSourceName, out dsitem))
				{
					dsitem.AddRevision(rvitem);
					rvitem.DataSource = dsitem;
				}
			}
			return items;
		}

		#endregion

		#region Read Status Flag from Item

		public bool ReadStatus(DataSourceRevisionItem revision)
		{
			// The revision's Status is overwritten only when the INI value is non-empty; the
			// return value tells whether it was.
			string status = RevisionIniFile.ReadINIValue(revision.RevisionKey, "Status"); ;
			if (status != null && status.Length > 0)
			{
				revision.Status = status;
				return true;
			}
			return false;
		}

		#endregion

		#region DataSourceRevisionItems

		/// <summary>
		/// Keys whose section cannot be read are skipped, so the result can be shorter than the key
		/// list.
		/// </summary>
		public List<DataSourceRevisionItem> AllRevisionsForDataSource(DataSourceItem dataSource)
		{
			List<DataSourceRevisionItem> revisions = new List<DataSourceRevisionItem>();

			List<string> revKeys = DetermineManagedDocumentRevisionKeys(dataSource);
			foreach (string revKey in revKeys)
			{
				DataSourceRevisionItem rev = this.ReadDataRevisonSourceItem(revKey);
				if (rev != null)
				{
					rev.DataSource = dataSource;
					revisions.Add(rev);
				}
			}

			return revisions;
		}
		#endregion
		
		#region Header

		/// <summary>
		/// Prefers the last-modification time, then the creation time, then the current local time.
		/// A value present but not in sortable form throws in ParseExact.
		/// </summary>
		public DateTime ReadModificationTime(IniFile initializationFile)
		{
			string value = initializationFile.ReadINIValue("RENVETIX-Repository-Settings".NlsNeutral(), "LastModificationTime".NlsNeutral());
			if (value == null)
				value = initializationFile.ReadINIValue("RENVETIX-Repository-Settings".NlsNeutral(), "CreationTime".NlsNeutral());
			if (value == null)
				return DateTime.Now;
			return DateTime.ParseExact(value, "s".NlsNeutral(), null);
		}

		private string GetDictionaryItem(Dictionary<string, string> section, string key)
		{
			string value = string.Empty;
			if (!section.TryGetValue(key, out value))
				return null;
			return value;
		}

		#endregion
		
		#region Private

		/// <summary>
		/// Determines all revision keys of a managed document datasource:
		/// - if the data source folder exist: 
		///   all files (not directories) inside the data source folder whith the extension '*.atldoc' present represent a managed document revision 
		/// - if the data source folder does not exist:
		///   all managed document revisison keys in 'DataSourceRevisions.atlinfo' that belong to the managed document datasource are collected
		/// </summary>
		private List<string> DetermineManagedDocumentRevisionKeys(DataSourceItem dataSource)
		{
			// The data-source folder is resolved relative to the data-source INI's location.
			string dataSourceFolder = Path.Combine(DataSourceIniFile.IniFileLocation, dataSource.DataSourceFolderName);
			List<string> revisionKeys = new List<string>();
			if (Directory.Exists(dataSourceFolder))
			{
				string[] files = Directory.EnumerateFiles(dataSourceFolder, "*.atldoc".NlsNeutral()).ToArray();
				foreach (string fileName in files)
				{
					FileInfo fileInfo = new FileInfo(fileName);
					string[] nameObjects = fileInfo.Name.Split('.');
					// The key is the file name up to its first dot; for example, "R12.atldoc"
					// gives "R12" and "a.b.atldoc" gives "a".
					revisionKeys.Add(nameObjects[0]);
				}
			}
			else
			{
				// Without the folder, this rereads and parses the whole revision index on every
				// call, then filters it by data-source name.
				List<DataSourceRevisionItem> revItems = this.ReadAllDataSourceRevisionItems();
				foreach (DataSourceRevisionItem revItem in revItems)
				{
					if (revItem.DataSourceName == dataSource.DataSourceName)
						revisionKeys.Add(revItem.RevisionKey);
				}
			}
			return revisionKeys;
		}

		#endregion
	}
}
