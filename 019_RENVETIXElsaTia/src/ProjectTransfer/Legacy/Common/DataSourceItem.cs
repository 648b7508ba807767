/*
 * Holds one data source's metadata and loads its revisions on demand. The metadata comes either
 * from a key/value section or from a '!'-delimited copy-bundle term, which FromCopyBundleTerm
 * converts into such a section before calling the constructor. ReadALLRevisions fills Revisions
 * through a ManagedRepositoryReader: "MD" items replace the whole list, and other items append the
 * single revision stored under InitialRevisionKey. FindRevision and GetRevision then search that
 * list, and ManagedFilelocation tells where the managed files lie on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
	public class DataSourceItem : AbstractRepositoryItem
	{
		public string LibraryId { get; internal set; }
		public string LibraryLocation { get; internal set; }

		public string DataSourceName { get; internal set; }
		public string ManagedType { get; internal set; }
		public string OriginalPath { get; internal set; }
		public string Extension { get; internal set; }
		public string InitialRevisionKey { get; internal set; }
		public string DataSourceFolderName { get; internal set; }
		public string MediaType { get; internal set; }
		public string Comment { get; internal set; }
		public long OriginalSize { get; internal set; }
		public List<DataSourceRevisionItem> Revisions { get; internal set; }

		public DataSourceItem(string dataSourceName, Dictionary<string, string> sectionData, string location)
		{
			LibraryLocation = location;
			DataSourceName = dataSourceName;
			LibraryId = GetDictionaryItem(sectionData, "LibraryId".NlsNeutral());
			ManagedType = GetDictionaryItem(sectionData, "Type".NlsNeutral());
			OriginalPath = GetDictionaryItem(sectionData, "OriginalPath".NlsNeutral());
			Extension = GetDictionaryItem(sectionData, "Extension".NlsNeutral());
			MediaType = GetDictionaryItem(sectionData, "MediaType".NlsNeutral());
			Comment = GetDictionaryItem(sectionData, "Comment".NlsNeutral());
			InitialRevisionKey = GetDictionaryItem(sectionData, "InitialRevision".NlsNeutral());
			DataSourceFolderName = GetDictionaryItem(sectionData, "DataSourceFolder".NlsNeutral());

			// OriginalSize stays 0 when the key is absent, and long.Parse throws on text that is
			// not a plain integer.
			var originalSizeAsString = GetDictionaryItem(sectionData, "OriginalSize".NlsNeutral());
			if (originalSizeAsString != null)
			{
				long originalSizeAsNumber = long.Parse(originalSizeAsString);
				OriginalSize = originalSizeAsNumber;
			}
			Revisions = new List<DataSourceRevisionItem>();
			InitializeCommonData(sectionData);
		}

		private static bool RefersOriginalDocument(string managedType)
		{
			return managedType.Equals("OD".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase);
		}

		internal bool RefersOriginalDocument()
		{
			return RefersOriginalDocument(ManagedType);
		}

		/// <summary>
		/// Chunks are read in a fixed order: type, creator, creation time, modification time, name,
		/// extension, original path and size. LibraryId and MediaType follow only when the type is
		/// not "OD". The same reader continues afterwards, so the caller can read more fields from
		/// it. The location is null.
		/// </summary>
		public static DataSourceItem FromCopyBundleTerm(TextReader reader)
		{
			var sectionData = new Dictionary<string, string>();

			var majorItem = reader.NextChunk();
			sectionData["Type".NlsNeutral()] = majorItem;
			sectionData["Creator".NlsNeutral()] = reader.NextChunk();
			sectionData["CreationTime".NlsNeutral()] = reader.NextChunk();
			sectionData["LastModificationTime".NlsNeutral()] = reader.NextChunk();
			var dataSourceName = reader.NextChunk();
			sectionData["Extension".NlsNeutral()] = reader.NextChunk();
			sectionData["OriginalPath".NlsNeutral()] = reader.NextChunk();
			sectionData["OriginalSize".NlsNeutral()] = reader.NextChunk();

			if (!RefersOriginalDocument(majorItem))
			{
				sectionData["LibraryId".NlsNeutral()] = reader.NextChunk();
				sectionData["MediaType".NlsNeutral()] = reader.NextChunk();
			}

			return new DataSourceItem(dataSourceName, sectionData, null);
		}

		public bool IsValid()
		{
			// A missing or zero size makes the item invalid. At least one of InitialRevisionKey or
			// DataSourceFolderName must be present.
			return ManagedType != null && OriginalPath != null && OriginalSize > 0
				&& DataSourceName != null && Extension != null && MediaType != null
				&& (InitialRevisionKey != null || DataSourceFolderName != null);
		}

		public string OriginalFileName => Path.GetFileName(OriginalPath);

		public bool IsManagedDocument()
		{
			return ManagedType == "MD".NlsNeutral();
		}

		public bool IsManagedFile()
		{
			return ManagedType == "MF".NlsNeutral();
		}

		public void AddRevision(DataSourceRevisionItem item)
		{
			Revisions.Add(item);
		}

		/// <summary>
		/// Returns true when at least one revision is available. For "MD" items the reader's list
		/// replaces any earlier revisions. Otherwise the reader is asked for the revision under
		/// InitialRevisionKey, which is linked back to this item and appended.
		/// </summary>
		public bool ReadALLRevisions(ManagedRepositoryReader reader)
		{
			if (IsManagedDocument())
			{
				Revisions = reader.AllRevisionsForDataSource(this);
				return Revisions.Count > 0;
			}

			DataSourceRevisionItem revision = reader.ReadDataRevisonSourceItem(InitialRevisionKey);
			if (revision != null)
			{
				revision.DataSource = this;
				Revisions.Add(revision);
				return true;
			}
			return false;
		}

		public DataSourceRevisionItem FindRevision(string predecessorKey, ManagedRepositoryReader reader)
		{
			// Each call reads the revisions again through ReadALLRevisions before searching by
			// key.
			if (ReadALLRevisions(reader))
			{
				foreach (DataSourceRevisionItem item in Revisions)
				{
					if (item.RevisionKey == predecessorKey)
					{
						return item;
					}
				}
				return null;
			}
			return null;
		}

		public DataSourceRevisionItem GetRevision(string md5Hash, long fileSize)
		{
			// A managed file is given its first revision regardless of hash or size.
			if (IsManagedFile())
			{
				return Revisions.Count > 0 ? Revisions[0] : null;
			}

			// Both the MD5 text and the size must match exactly. The hash comparison is
			// case-sensitive here.
			foreach (DataSourceRevisionItem revision in Revisions)
			{
				if (revision.MD5Hash == md5Hash && revision.DataSize == fileSize)
				{
					return revision;
				}
			}

			return null;
		}

		public string ManagedFilelocation
		{
			get
			{
				// Only managed documents have a subfolder. For example, location "lib" and folder
				// "ds1" give "lib\ds1" on Windows, and a missing folder yields null.
				if (IsManagedDocument())
				{
					return DataSourceFolderName != null ? Path.Combine(LibraryLocation, DataSourceFolderName) : null;
				}
				return LibraryLocation;
			}
		}
	}
}
