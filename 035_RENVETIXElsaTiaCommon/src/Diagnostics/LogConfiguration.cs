// ReSharper disable MemberCanBePrivate.Global
using System.IO;
using System;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

public static class LogConfiguration
{
    private const string LogfileName = "logfile.txt";

    /// <summary>
    /// The highest level that a user can pick as the global threshold; switching logging off is
    /// <see cref="IsLoggingDisabled"/>.
    /// </summary>
    public static NLog.LogLevel MaximumLogLevel => NLog.LogLevel.Fatal;

    /// <summary>
    /// Whether logging is suspended (NLog's logging switch, not the threshold).
    /// </summary>
    public static bool IsLoggingDisabled
    {
        get => !NLog.LogManager.IsLoggingEnabled();
        set
        {
            if (value == IsLoggingDisabled)
                return;
            if (value)
                NLog.LogManager.SuspendLogging();
            else
                NLog.LogManager.ResumeLogging();
        }
    }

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
