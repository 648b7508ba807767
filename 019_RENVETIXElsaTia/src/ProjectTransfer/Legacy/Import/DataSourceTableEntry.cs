/*
 * Holds one row of a legacy data source table and parses the compact text fields behind it.
 * DataSourceTableEntry keeps the raw location, type, revision and renderer strings and turns the
 * access-info text into a DocumentAccessInfo. That object reads its trailing chunk as a
 * DocumentStorageState, and the stored size travels back out through LastContentSize to
 * IdentifierForExpectedContent.
 */
using System;
using System.IO;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Com.StructuredStorage;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import
{
	internal class DataSourceTableEntry
	{
		public string LocString;
		public ContentTypeHandler TypeHandler;
		DocumentAccessInfo accessInfo;
		internal LegacyProjectSpecialPathResource SpecialPathResource;
		string revisionString;
		public string RendererIdString;

		/// <summary>
		/// Yields an identifier made from the expected size alone, with no hash, so content can be
		/// matched by length. It is null when there is no access info or no recorded size.
		/// </summary>
		public ContentIdentifier? IdentifierForExpectedContent
		{
			get
			{
				if (accessInfo == null)
					return null;

				var size = accessInfo.LastContentSize;
				if (!size.HasValue)
					return null;

				return new ContentIdentifier(size.Value, (byte[])null);
			}
		}

		public DataSourceTableEntry(string loc, ContentTypeHandler typeHandler, string literalAccessInfo, string rev, string rend)
		{
			LocString = loc;
			TypeHandler = typeHandler;
			// Null or empty access text leaves accessInfo null, which makes
			// IdentifierForExpectedContent null.
			if (literalAccessInfo != null && literalAccessInfo.Length != 0)
			{
				accessInfo = new DocumentAccessInfo(literalAccessInfo);
			}
			revisionString = rev;
			RendererIdString = rend;
		}
	}

	public class DocumentStorageState
	{
		bool isStruturedStorage;
		DateTime? modificationTime;
		
		/// <summary>
		/// Reads up to four fields in order: a structured-storage flag, modification time in
		/// seconds, size, and the remaining text as version. Empty fields keep their defaults, and
		/// a non-numeric time or size makes Convert.ToInt64 throw.
		/// </summary>
		public DocumentStorageState(string compactTextualDescription)
		{
			using (TextReader reader = new StringReader(compactTextualDescription))
			{
				string nextEntry = reader.NextListEntryString();
				if (nextEntry != null && nextEntry.Length != 0)
				{
					// Only the exact entry "1" marks structured storage.
					isStruturedStorage = nextEntry.Equals("1".NlsNeutral());
				}

				nextEntry = reader.NextListEntryString();
				if (nextEntry != null && nextEntry.Length != 0)
				{
					modificationTime = DateTimeConverter.FromSeconds(Convert.ToInt64(nextEntry));
				}

				nextEntry = reader.NextListEntryString();
				if (nextEntry != null && nextEntry.Length != 0)
				{
					size = Convert.ToInt64(nextEntry);
				}

				nextEntry = reader.NextChunk().Trim();
				if (nextEntry != null && nextEntry.Length != 0)
				{
					version = nextEntry;
				}
			}
		}
		long? size;
		string version;

		public bool HasSize
		{
			get
			{
				return size != null;
			}
		}

		/// <summary>
		/// Returns 0 when no size was recorded; check HasSize to tell that apart from a real zero.
		/// </summary>
		public long Size
		{
			get
			{
				return size.GetValueOrDefault();
			}
		}
	}

	class DocumentAccessInfo
	{
		DateTime? accessTime;
		string locationCompact;
		DocumentStorageState documentStorageState;

		public long? LastContentSize
		{
			get
			{
				if (documentStorageState == null || !documentStorageState.HasSize)
				{
					return null;
				}
				return documentStorageState.Size;
			}
		}

		/// <summary>
		/// Fields come in order: access time in seconds, the compact location, then everything
		/// left, which is parsed as a storage state.
		/// </summary>
		public DocumentAccessInfo(string compactString)
		{
			using (TextReader reader = new StringReader(compactString))
			{
				var nextEntry = reader.NextListEntryString();
				if (nextEntry != null && nextEntry.Length > 0)
				{
					accessTime = DateTimeConverter.FromSeconds(Convert.ToInt64(nextEntry));
				}

				nextEntry = reader.NextChunkListEntry();
				if (nextEntry != null && nextEntry.Length > 0)
				{
					locationCompact = nextEntry;
				}

				nextEntry = reader.NextChunk();
				if (nextEntry != null && nextEntry.Length > 0)
				{
					documentStorageState = new DocumentStorageState(nextEntry);
				}
			}
		}
	}
}
