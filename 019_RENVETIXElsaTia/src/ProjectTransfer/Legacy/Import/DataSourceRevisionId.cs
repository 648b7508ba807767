/*
 * Parses a legacy revision string into its revision number, hash string and optional storage
 * state, read in that order from list-encoded text.
 */
using RENVETIX.ElsaTia.Common;
using System.IO;
using NLog;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;

namespace  RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import
{
	public class DataSourceRevisionId
	{
		public readonly long RevisionNr;
		public readonly DocumentStorageState DocumentStorageState;
		public readonly string Md5HashString = string.Empty;

		public DataSourceRevisionId(string revisionId)
		{
			// Null or empty input leaves RevisionNr at 0, the hash empty and no storage state; an
			// unparsable number also leaves 0.
			if (string.IsNullOrEmpty(revisionId))
				return;

			var textReader = new StringReader(revisionId);

			long.TryParse(textReader.NextListEntryString(), out RevisionNr);
			Md5HashString = textReader.NextListEntryString();

			string nextListEntry = textReader.NextTrimmedChunk();
			if (!string.IsNullOrEmpty(nextListEntry))
			{
					DocumentStorageState = new DocumentStorageState(nextListEntry);
			}
		}
	}
}
