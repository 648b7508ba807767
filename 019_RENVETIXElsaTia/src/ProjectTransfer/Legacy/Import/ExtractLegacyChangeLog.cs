/*
 * Reads the ChangeLog stream out of the compound file at a revision's managed location and returns
 * it as text. The constructor only binds the file; Execute opens it read-only, returns null when
 * the stream is absent, and closes the file even when reading throws.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Com.StructuredStorage;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import
{
	public class ExtractLegacyChangeLog
	{
		OLECompoundFile oleFile;
		DataSourceRevisionItem revision;

		public ExtractLegacyChangeLog(DataSourceRevisionItem revision)
		{
			Contract.RequiresNotNull(revision, nameof(revision));
			this.revision = revision;
			string fileName = revision.ManagedLocation;
			oleFile = new OLECompoundFile(fileName);
		}

		public string Execute()
		{
			string changeLog = null;
			try
			{
				oleFile.OpenReadOnly();
				if (oleFile.StreamNames().Contains(StringExtensions.NlsNeutral("ChangeLog")))
				{
					oleFile.WithReadOnlyStreamDo(StringExtensions.NlsNeutral("ChangeLog"), decompStr =>
					{
						using (var reader = new StreamReader(decompStr))
						{
							changeLog = reader.ReadToEnd();
						}
					}, false);
				}
			}
			finally
			{
				oleFile.Close();
			}
			return changeLog;
		}
	}
}
