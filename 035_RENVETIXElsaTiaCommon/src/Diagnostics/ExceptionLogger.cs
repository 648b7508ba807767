using System;
using System.Globalization;
using System.IO;
using System.Runtime.Versioning;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

public partial class ExceptionLogger
{

    public static readonly ExceptionLogger Current = new();

    private StreamWriter? Log;

    private readonly object SyncLock = new();

    private ExceptionLogger()
    {
        
    }

    public void Open()
    {
        // The empty string is passed as the name argument to OpenLogFile.
        Log = OpenLogFile(string.Empty);
    }

    /// <summary>
    /// Opens (appending) the exception log "exceptions{name}.txt" beside the application's log file
    /// (the path in RENVETIX_LOGFILE_PATH, which the start of the program sets). Without that path
    /// there is no exception log, as there is no log file: null.
    /// </summary>
    private static StreamWriter? OpenLogFile(string name)
    {
        var logFilePath = Environment.GetEnvironmentVariable("RENVETIX_LOGFILE_PATH");
        var folder = string.IsNullOrEmpty(logFilePath) ? null : Path.GetDirectoryName(logFilePath);
        if (string.IsNullOrEmpty(folder))
        {
            return null;
        }

        Directory.CreateDirectory(folder);
        var path = Path.Combine(folder, "exceptions".NlsNeutral() + name + ".txt".NlsNeutral());
        return new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true };
    }

    /// <summary>
    /// Appends an exception (or any other thrown object) to the exception log, opening the log on
    /// first use (nothing is written when there is no log). <paramref name="fatal"/> marks an exception that nothing caught,
    /// <paramref name="handled"/> one that the caller has dealt with. A failure to write is ignored,
    /// so that logging never throws in place of the logged exception.
    /// </summary>
    public void LogException(object exception, bool fatal, bool handled)
    {
        lock (SyncLock)
        {
            try
            {
                if (Log == null)
                {
                    Open();
                    if (Log == null)
                    {
                        return;
                    }
                }

                Log.WriteLine("{0:o} fatal={1} handled={2}".NlsNeutralFormat(DateTime.UtcNow, fatal, handled));
                Log.WriteLine(Convert.ToString(exception, CultureInfo.InvariantCulture));
                Log.WriteLine();
            }
            catch (Exception)
            {
                AppServices.NoOp();
            }
        }
    }
}
