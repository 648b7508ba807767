/*
 * Collects facts about the machine once, in the constructor: operating system, time zone, culture,
 * processor, memory, video controllers, screens, antivirus products and the long-path registry
 * flag, read mostly through WMI, ComputerInfo and the registry. A section that throws leaves its
 * properties at their defaults (0, false or null). After all sections have run, the numeric
 * results are copied into Metrics under fixed names for telemetry. RemoveSpecialChars reduces a
 * name to the characters allowed for metric and dimension names.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.Devices;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using NLog;

namespace RENVETIX.ElsaTia.Common.Telemetry
{
    public partial class SystemInformationGatherer
    {
        /// <summary>
        /// GetVideoInfo fills this list, and NrOfVideoCards holds its count after gathering.
        /// </summary>
        public List<string> VideoCards { get; } = new();

        public SystemInformationGatherer()
        {
            // All gathering happens here, so constructing an instance runs the WMI queries and the
            // registry read synchronously.
            GatherInformations();
        }

        private void GetOsInfo()
        {
            OsVersion = RuntimeInformation.OSDescription.ToString();
            OsArchitecture = RuntimeInformation.OSArchitecture.ToString(); // x86 oder x64
        }

        #region Properties

        public bool LongPathSupported { get; set; }

        /// <summary>
        /// liste der installierten Antiviren-Programme
        /// </summary>
        public string InstalledAntiVirus { get; set; }

        public string OsVersion { get; set; }
        public string OsArchitecture { get; set; }

        public int TimeZoneOffset { get; set; }
        public string CurrentTimeZoneName { get; set; }

        public TimeZoneInfo CurrentTimeZoneInfo { get; set; }

        public string CPU_Name { get; set; }
        public int ProcessorCount { get; set; }
        public uint CPU_CurrentSpeed { get; set; }
        public uint CPU_MaxSpeed { get; set; }

        /// <summary>
        /// These are byte counts; the String variants hold the same values formatted by
        /// ToHumanReadableByteSize.
        /// </summary>
        public long TotalPhysicalMemory { get; set; }
        public string TotalPhysicalMemoryString { get; set; }
        public long AvailablePhysicalMemory { get; set; }
        public string AvailablePhysicalMemoryString { get; set; }

        public long TotalVirtualMemory { get; set; }
        public string TotalVirtualMemoryString { get; set; }
        public long AvailableVirtualMemory { get; set; }
        public string AvailableVirtualMemoryString { get; set; }

        /// <summary>
        /// This is a percentage from 0 to 100, and it is also 0 when the total is 0 or memory
        /// gathering failed.
        /// </summary>
        public double PercentFreePhysicalMemory { get; set; }
        public double PercentFreeVirualMemory { get; set; }

        public int NrOfVideoCards { get; set; }
        public int NrOfScreens { get; set; }

        public string Culture { get; set; }
        public string UICulture { get; set; }

        #endregion Properties
    }
}

namespace RENVETIX.ElsaTia.Common.Telemetry
{
    public partial class SystemInformationGatherer
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The gathered numbers by metric name, as the telemetry sends them.
        /// </summary>
        public Dictionary<string, double> Metrics { get; } = new();

        /// <summary>
        /// Keeps letters, digits, '.', '_' and '-' of a metric or dimension name and drops every other character.
        /// </summary>
        public static string RemoveSpecialChars(string name)
        {
            // Null or empty input comes back unchanged.
            if (string.IsNullOrEmpty(name))
                return name;

            var Result = new StringBuilder(name.Length);
            // Example: CPU Name (GHz) becomes CPUNameGHz; char.IsLetterOrDigit also keeps
            // non-ASCII letters such as ü.
            foreach (var c in name.Where(c => char.IsLetterOrDigit(c) || c == '.' || c == '_' || c == '-'))
                Result.Append(c);

            return Result.ToString();
        }

        /// <summary>
        /// Each section is gathered on its own, so a section that fails (no management service, no access)
        /// leaves only its own values unset.
        /// </summary>
        private void GatherInformations()
        {
            // Order matters only for FillMetrics, which must run after every section so it copies
            // the gathered values.
            Gather(nameof(GetOsInfo), GetOsInfo);
            Gather(nameof(GetTimeZoneInfo), GetTimeZoneInfo);
            Gather(nameof(GetCultureInfo), GetCultureInfo);
            Gather(nameof(GetCpuInfo), GetCpuInfo);
            Gather(nameof(GetMemoryInfo), GetMemoryInfo);
            Gather(nameof(GetVideoInfo), GetVideoInfo);
            Gather(nameof(GetAntiVirusInfo), GetAntiVirusInfo);
            Gather(nameof(GetLongPathInfo), GetLongPathInfo);
            FillMetrics();
        }

        private static void Gather(string section, Action gather)
        {
            try
            {
                gather();
            }
            catch (Exception ex)
            {
                // The section name identifies the failed part in the log, and the exception does
                // not propagate.
                Log.Warn(ex, "Could not gather system information: {0}", section);
            }
        }

        private void GetTimeZoneInfo()
        {
            CurrentTimeZoneInfo = TimeZoneInfo.Local;
            CurrentTimeZoneName = CurrentTimeZoneInfo.Id;
            // GetUtcOffset(DateTime.Now) includes any daylight saving in effect now, so Central
            // European time gives 120 in summer and 60 in winter.
            TimeZoneOffset = (int)CurrentTimeZoneInfo.GetUtcOffset(DateTime.Now).TotalMinutes;
        }

        private void GetCultureInfo()
        {
            // Name is the culture tag, e.g. de-DE; the invariant culture gives an empty string.
            Culture = CultureInfo.CurrentCulture.Name;
            UICulture = CultureInfo.CurrentUICulture.Name;
        }

        private void GetCpuInfo()
        {
            // This is the logical processor count from the runtime, while the WMI query below
            // reads only the first processor object.
            ProcessorCount = Environment.ProcessorCount;

            using var Searcher = new ManagementObjectSearcher("SELECT Name, CurrentClockSpeed, MaxClockSpeed FROM Win32_Processor");
            foreach (var Processor in Searcher.Get().Cast<ManagementObject>().Take(1))
            {
                CPU_Name = Processor["Name"]?.ToString()?.Trim();
                // A missing value becomes 0 through the 0u fallback; the speeds are in MHz as
                // Win32_Processor reports them.
                CPU_CurrentSpeed = Convert.ToUInt32(Processor["CurrentClockSpeed"] ?? 0u);
                CPU_MaxSpeed = Convert.ToUInt32(Processor["MaxClockSpeed"] ?? 0u);
            }
        }

        private void GetMemoryInfo()
        {
            // ComputerInfo reports sizes in bytes as ulong, and the casts convert them to the long
            // properties.
            var Info = new ComputerInfo();

            TotalPhysicalMemory = (long)Info.TotalPhysicalMemory;
            AvailablePhysicalMemory = (long)Info.AvailablePhysicalMemory;
            TotalVirtualMemory = (long)Info.TotalVirtualMemory;
            AvailableVirtualMemory = (long)Info.AvailableVirtualMemory;

            TotalPhysicalMemoryString = TotalPhysicalMemory.ToHumanReadableByteSize();
            AvailablePhysicalMemoryString = AvailablePhysicalMemory.ToHumanReadableByteSize();
            TotalVirtualMemoryString = TotalVirtualMemory.ToHumanReadableByteSize();
            AvailableVirtualMemoryString = AvailableVirtualMemory.ToHumanReadableByteSize();

            // Example: 4 GB available of 16 GB total gives 25.0; a total of 0 gives 0 instead of
            // dividing by zero.
            PercentFreePhysicalMemory = TotalPhysicalMemory > 0 ? 100.0 * AvailablePhysicalMemory / TotalPhysicalMemory : 0;
            PercentFreeVirualMemory = TotalVirtualMemory > 0 ? 100.0 * AvailableVirtualMemory / TotalVirtualMemory : 0;
        }

        private void GetVideoInfo()
        {
            // Windows Forms counts the screens independently of the video controllers found by
            // WMI.
            NrOfScreens = System.Windows.Forms.Screen.AllScreens.Length;

            using var Searcher = new ManagementObjectSearcher("SELECT Name FROM Win32_VideoController");
            foreach (var Controller in Searcher.Get().Cast<ManagementObject>())
            {
                var Name = Controller["Name"]?.ToString();
                // Controllers without a name are left out, so NrOfVideoCards can be lower than the
                // number of WMI entries.
                if (!string.IsNullOrWhiteSpace(Name))
                    VideoCards.Add(Name.Trim());
            }

            NrOfVideoCards = VideoCards.Count;
        }

        /// <summary>
        /// The names of the antivirus products that the Windows security center knows, separated by ", ".
        /// </summary>
        private void GetAntiVirusInfo()
        {
            using var Searcher = new ManagementObjectSearcher(@"root\SecurityCenter2", "SELECT displayName FROM AntiVirusProduct");
            var Names = Searcher.Get().Cast<ManagementObject>()
                .Select(product => product["displayName"]?.ToString())
                .Where(name => !string.IsNullOrWhiteSpace(name))
                .Distinct();

            // Products listed twice appear once, and no product gives an empty string.
            InstalledAntiVirus = string.Join(", ", Names);
        }

        private void GetLongPathInfo()
        {
            using var Key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\FileSystem");
            // LongPathsEnabled must be exactly 1; a missing key or value counts as 0, i.e. false.
            LongPathSupported = Convert.ToInt32(Key?.GetValue("LongPathsEnabled") ?? 0) == 1;
        }

        private void FillMetrics()
        {
            // Every value is copied even if its section failed, so a failed section sends 0.
            Metrics["SystemInfo.TimeZoneUTCOffset"] = TimeZoneOffset;
            Metrics["SystemInfo.ProcessorCount"] = ProcessorCount;
            Metrics["SystemInfo.CPUCurrentSpeed"] = CPU_CurrentSpeed;
            Metrics["SystemInfo.CPUMaximumSpeed"] = CPU_MaxSpeed;
            Metrics["SystemInfo.TotalPhysicalMemory"] = TotalPhysicalMemory;
            Metrics["SystemInfo.AvailablePhysicalMemory"] = AvailablePhysicalMemory;
            Metrics["SystemInfo.TotalVirtualMemory"] = TotalVirtualMemory;
            Metrics["SystemInfo.AvailableVirtualMemory"] = AvailableVirtualMemory;
            Metrics["SystemInfo.PercentFreePhysicalMemory"] = PercentFreePhysicalMemory;
            Metrics["SystemInfo.PercentFreeVirtualMemory"] = PercentFreeVirualMemory;
            Metrics["SystemInfo.NumberVideoCards"] = NrOfVideoCards;
            Metrics["SystemInfo.NumberMonitors"] = NrOfScreens;
            // The long-path metric is 0 when LongPathSupported is true and 1 when it is false.
            Metrics["SystemInfo.LongPathSupported"] = LongPathSupported ? 0 : 1;
        }
    }
}
