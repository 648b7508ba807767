using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.Devices;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Common.Telemetry
{
    public partial class SystemInformationGatherer
    {
        /// <summary>
        /// This is get-only and starts empty, so callers see a list, possibly empty, and never null
        /// after construction.
        /// </summary>
        public List<string> VideoCards { get; } = new();

        /// <summary>
        /// Gathering runs inside the constructor, so every new instance queries the system again.
        /// </summary>
        public SystemInformationGatherer()
        {
            GatherInformations();
        }

        private void GetOsInfo()
        {
            // Both values come from the runtime rather than from management queries, so they do
            // not depend on WMI being available.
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

        public long TotalPhysicalMemory { get; set; }
        public string TotalPhysicalMemoryString { get; set; }
        public long AvailablePhysicalMemory { get; set; }
        public string AvailablePhysicalMemoryString { get; set; }

        public long TotalVirtualMemory { get; set; }
        public string TotalVirtualMemoryString { get; set; }
        public long AvailableVirtualMemory { get; set; }
        public string AvailableVirtualMemoryString { get; set; }

        public double PercentFreePhysicalMemory { get; set; }
        public double PercentFreeVirualMemory { get; set; }

        public int NrOfVideoCards { get; set; }
        public int NrOfScreens { get; set; }

        public string Culture { get; set; }
        public string UICulture { get; set; }

        #endregion Properties
    }
}
