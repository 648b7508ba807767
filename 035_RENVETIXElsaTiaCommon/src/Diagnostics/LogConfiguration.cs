// ReSharper disable MemberCanBePrivate.Global
using System.IO;
using System;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

public static class LogConfiguration
{
    private const string LogfileName = "logfile.txt";

    public static string LogfilePath()
    {
        return Path.Combine(Content.FolderManager.Current.SpecialFolderATLASLogs(), LogfileName);
    }

    public static void SetupLogging()
    {
        // Exposes the path through the process environment so the logging configuration can read
        // it; call before logging starts.
        Environment.SetEnvironmentVariable("RENVETIX_LOGFILE_PATH", LogfilePath());
    }
}
