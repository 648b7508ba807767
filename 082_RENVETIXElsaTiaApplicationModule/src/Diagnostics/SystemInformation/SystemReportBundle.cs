using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using NLog;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.SystemInformation
{
	/// <summary>
	/// One gathered system report: its text and the zip bundle that carries it. The bundle holds
	/// its data in memory, so it stays usable after the helper that made it has cleaned up.
	/// </summary>
	public class SystemReportBundle
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		private const string ReportEntryName = "SystemReport.txt";

		/// <summary>
		/// Gathers a new report without a description.
		/// </summary>
		public SystemReportBundle() : this(Guid.NewGuid(), null)
		{
		}

		/// <summary>
		/// Gathers a new report with the given id and the user's description.
		/// </summary>
		public SystemReportBundle(Guid id, string description)
		{
			Id = id;
			SystemReportText = SystemReport.CreateReportText(id, description);
		}

		/// <summary>
		/// The id of the report, also used in the bundle's file name.
		/// </summary>
		public Guid Id { get; }

		/// <summary>
		/// The plain text of the report.
		/// </summary>
		public string SystemReportText { get; }

		/// <summary>
		/// The file name the bundle is stored under.
		/// </summary>
		public string FileName => string.Format("SystemReport-{0:N}.zip".NlsNeutral(), Id);

		/// <summary>
		/// Returns the zipped bundle.
		/// </summary>
		public byte[] ToArray()
		{
			using var stream = new MemoryStream();
			using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
			{
				var entry = archive.CreateEntry(ReportEntryName);
				using var writer = new StreamWriter(entry.Open(), Encoding.UTF8);
				writer.Write(SystemReportText);
			}

			return stream.ToArray();
		}

		/// <summary>
		/// Writes the bundle into the given folder, or the temp folder when none is given.
		/// Returns null when the file cannot be written.
		/// </summary>
		public FileInfo StoreBundle(string folder = null)
		{
			try
			{
				string path = Path.Combine(folder ?? Path.GetTempPath(), FileName);
				File.WriteAllBytes(path, ToArray());
				return new FileInfo(path);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				Log.Warn(ex, "Could not store the system report bundle");
				return null;
			}
		}
	}
}
