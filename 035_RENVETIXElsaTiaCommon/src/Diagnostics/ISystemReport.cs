/*
 * Describes a report with an identifier, a temporary bundle, a report file with optional
 * description, a compact text and cleanup.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Common.Diagnostics
{
    public interface ISystemReport
    {
        Guid ReportId { get; }

        bool OpenTempBundle();

        FileInfo GetSystemReportFile(string description = null);

        string GetCompactReport();

        void CleanUp();
    }
}
