/*
 * Describes one revision of a data source: its hash, size, managed file name, predecessor key and
 * the "HU" references read from its section. FromCopyBundleTerm reads the data-source part of a
 * copy-bundle term first, continues on the same reader with the revision fields, and returns an
 * item whose DataSource is set but whose RevisionKey is null. ReadPredecessorRevision resolves
 * PredecessorKey through the owning DataSourceItem. ManagedLocation builds the file path from the
 * data source's location. RefersRevision treats two revisions as the same content when their type,
 * size and hash agree.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
	public class DataSourceRevisionItem : AbstractRepositoryItem
	{
		public string LibraryLocation { get; internal set; }

		public string RevisionKey { get; internal set; }
		public DataSourceItem DataSource { get; internal set; }
		public string DataSourceName { get; internal set; }
		public string Revision { get; internal set; }
		public string MD5Hash { get; internal set; }
		public long DataSize { get; internal set; }
		public DataSourceRevisionItem Predecessor { get; internal set; }
		public string PredecessorKey { get; internal set; }
		public string ManagedFileName { get; internal set; }

		public string Status { get; internal set; }

		public DataSourceRevisionItem(string revisionKey, Dictionary<string, string> sectionData, string location)
		{
			LibraryLocation = location;
			RevisionKey = revisionKey;
			Revision = GetDictionaryItem(sectionData, "Revision".NlsNeutral());
			DataSourceName = GetDictionaryItem(sectionData, "DataSource".NlsNeutral());
			ManagedFileName = GetDictionaryItem(sectionData, "File".NlsNeutral());
			MD5Hash = GetDictionaryItem(sectionData, "MD5".NlsNeutral());
			PredecessorKey = GetDictionaryItem(sectionData, "Predecessor".NlsNeutral());
			Status = GetDictionaryItem(sectionData, "Status".NlsNeutral());

			// DataSize stays 0 when the key is absent, and long.Parse throws on non-numeric text.
			var datasSize = GetDictionaryItem(sectionData, "DataSize".NlsNeutral());
			if (datasSize != null)
			{
				long dataSizeintermediate = long.Parse(datasSize);
				DataSize = dataSizeintermediate;
			}
			HUProjects = new List<HUReference>();
			// Every section key beginning with "HU" adds one HUReference built from that key's
			// value.
			foreach (var keyValuePair in sectionData)
			{
				if (keyValuePair.Key.StartsWith("HU".NlsNeutral()))
				{
					HUProjects.Add(new HUReference(keyValuePair.Value));
				}
			}
			Successors = new List<DataSourceRevisionItem>();
			InitializeCommonData(sectionData);
		}

		public static DataSourceRevisionItem FromCopyBundleTerm(string termSource)
		{
			return FromCopyBundleTerm(new StringReader(termSource));
		}

		public static DataSourceRevisionItem FromCopyBundleTerm(TextReader reader)
		{
			// this creates the data source info without the revision info 
			var dataSourceItem = DataSourceItem.FromCopyBundleTerm(reader);

			var sectionData = new Dictionary<string, string>();
			// Start reading the revision part
			sectionData["Creator".NlsNeutral()] = reader.NextChunk();
			sectionData["CreationTime".NlsNeutral()] = reader.NextChunk();
			sectionData["LastModificationTime".NlsNeutral()] = reader.NextChunk();
			sectionData["MD5".NlsNeutral()] = reader.NextChunk();
			sectionData["Revision".NlsNeutral()] = reader.NextChunk().Trim();
			sectionData["DataSize".NlsNeutral()] = reader.NextChunk();
			sectionData["Status".NlsNeutral()] = "final".NlsNeutral();

			dataSourceItem.RefersOriginalDocument();

			//revisionKey is null at moment
			var dataSourceRevisionItem = new DataSourceRevisionItem(null, sectionData, /*location*/ null) { DataSource = dataSourceItem };

			return dataSourceRevisionItem;
		}

		public List<DataSourceRevisionItem> Successors { get; internal set; }

		public List<HUReference> HUProjects { get; internal set; }

		/// <summary>
		/// Turns the hex MD5 text into bytes and returns null when no hash is stored. Text shorter
		/// than 32 characters is left-padded with '0'. For example, 30 characters become "00" plus
		/// the hash, then 16 bytes parsed two hex digits at a time. byte.Parse throws on non-hex
		/// characters.
		/// </summary>
		public byte[] MD5HashBytes()
		{
			if (MD5Hash != null)
			{
				// one had a string with just 30 characters so fill it up so it has the correct size
				string hashHexa;
				if (MD5Hash.Length < 32)
				{
					hashHexa = new string('0', 32 - MD5Hash.Length);
					hashHexa += MD5Hash;
				}
				else
				{
					hashHexa = MD5Hash;
				}


				var bytes = new byte[hashHexa.Length / 2];
				for (int i = 0; i < bytes.Length; i++)
				{
					string byteValue = hashHexa.Substring(i * 2, 2);
					bytes[i] = byte.Parse(byteValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				}
				return bytes;
			}
			return null;
		}

		public bool IsValid()
		{
			return RevisionKey != null && MD5Hash != null && DataSize > 0
				&& DataSourceName != null && ManagedFileName != null;
		}

		public bool ReadPredecessorRevision(ManagedRepositoryReader reader)
		{
			// Returns false without any lookup when there is no owner, no predecessor key, or the
			// owner is a managed document. Otherwise it looks the key up through FindRevision,
			// which reloads the owner's revisions.
			if (DataSource == null || PredecessorKey == null)
			{
				return false;
			}
			if (DataSource.IsManagedDocument())
			{
				return false;
			}
			Predecessor = DataSource.FindRevision(PredecessorKey, reader);
			return Predecessor != null;
		}

		public string ManagedLocation
		{
			get
			{
				if (DataSource == null)
				{
					return null;
				}
				// Returns null when there is no owner or the owner has no folder; otherwise the
				// file name is appended to the owner's location.
				var datafilelocation = DataSource.ManagedFilelocation;
				return datafilelocation == null ? null : Path.Combine(datafilelocation, ManagedFileName);
			}
		}

		public bool IsManagedDocument()
		{
			if (DataSource == null)
			{
				return false;
			}
			return DataSource.IsManagedDocument();
		}

		public bool RefersRevision(DataSourceRevisionItem otherRevisionItem)
		{
			// Both owners must be set and have the same ManagedType, ignoring case, along with an
			// equal DataSize. The final hash comparison ignores case and requires this item's
			// MD5Hash to be non-null.
			Contract.RequiresNotNull(otherRevisionItem, "otherRevisionItem");

			if (DataSource == null || otherRevisionItem.DataSource == null)
			{
				return false;
			}
			// must be of the same type , currently
			if (!DataSource.ManagedType.Equals(otherRevisionItem.DataSource.ManagedType, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			// must have the same data size
			if (DataSize != otherRevisionItem.DataSize)
			{
				return false;
			}
			// if all that matches than check the hash
			return MD5Hash.Equals(otherRevisionItem.MD5Hash, StringComparison.OrdinalIgnoreCase);
		}
	}
}
