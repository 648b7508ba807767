using System;
using System.Globalization;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.SystemInformation
{
	/// <summary>
	/// Gathers the plain text of the system report and formats the values shown in it.
	/// </summary>
	public static class SystemReport
	{
		private static readonly string[] SizeUnits = { "B", "KB", "MB", "GB", "TB", "PB" };

		/// <summary>
		/// Formats a number of bytes with the largest unit that keeps the value at or above 1, e.g.
		/// "1.5 MB".
		/// </summary>
		public static string FormatBytesToHumanReadable(long bytes)
		{
			double value = bytes;
			int unit = 0;
			while (Math.Abs(value) >= 1024 && unit < SizeUnits.Length - 1)
			{
				value /= 1024;
				unit++;
			}

			return unit == 0
				? string.Format(CultureInfo.InvariantCulture, "{0} {1}".NlsNeutral(), bytes, SizeUnits[unit])
				: string.Format(CultureInfo.InvariantCulture, "{0:0.##} {1}".NlsNeutral(), value, SizeUnits[unit]);
		}

		/// <summary>
		/// Builds the report text: the user's description (if any), the application and the system
		/// information of this machine.
		/// </summary>
		public static string CreateReportText(Guid reportId, string description)
		{
			var sb = new StringBuilder();
			sb.AppendLine("## System Report ##".NlsNeutral());
			sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "Report Id: {0:D}".NlsNeutral(), reportId));
			sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "Created (UTC): {0:u}".NlsNeutral(), DateTime.UtcNow));
			sb.AppendLine(string.Format("Application: {0}".NlsNeutral(), ApplicationInformation.ProductNameWithVersion));

			if (!string.IsNullOrWhiteSpace(description))
			{
				sb.AppendLine();
				sb.AppendLine("## Description ##".NlsNeutral());
				sb.AppendLine(description);
			}

			sb.AppendLine();
			sb.AppendLine("## System ##".NlsNeutral());
			var info = new SystemInformationGatherer();
			sb.AppendLine(string.Format("Operating System: {0} ({1})".NlsNeutral(), info.OsVersion, info.OsArchitecture));
			sb.AppendLine(string.Format("Processor: {0}, {1} cores".NlsNeutral(), info.CPU_Name, info.ProcessorCount));
			sb.AppendLine(string.Format("Physical Memory: {0} total, {1} available".NlsNeutral(), FormatBytesToHumanReadable(info.TotalPhysicalMemory), FormatBytesToHumanReadable(info.AvailablePhysicalMemory)));
			sb.AppendLine(string.Format("Virtual Memory: {0} total, {1} available".NlsNeutral(), FormatBytesToHumanReadable(info.TotalVirtualMemory), FormatBytesToHumanReadable(info.AvailableVirtualMemory)));
			sb.AppendLine(string.Format("Screens: {0}, Video Cards: {1}".NlsNeutral(), info.NrOfScreens, string.Join(", ".NlsNeutral(), info.VideoCards)));
			sb.AppendLine(string.Format("Culture: {0}, UI Culture: {1}".NlsNeutral(), info.Culture, info.UICulture));
			sb.AppendLine(string.Format("Time Zone: {0}".NlsNeutral(), info.CurrentTimeZoneName));
			sb.AppendLine(string.Format("Anti-Virus: {0}".NlsNeutral(), info.InstalledAntiVirus));
			sb.AppendLine(string.Format("Long Paths Supported: {0}".NlsNeutral(), info.LongPathSupported));
			sb.AppendLine(string.Format("Terminal Server: {0}".NlsNeutral(), TerminalServerSupport.GetInfo()));

			return sb.ToString();
		}
	}
}
