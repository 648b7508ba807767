using NLog;
using NLog.Common;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using static System.Environment;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
/// Keeps licensing log events in memory so the text can be read out later, for example for a
/// diagnostic report.
/// </summary>
public class DiagnosticLogger
{
    /// <summary>
    /// Built once, when the type is first used, so the memory target is added to the NLog
    /// configuration a single time.
    /// </summary>
    private static readonly DiagnosticLogger Current = new();

    private readonly MemoryTarget MemoryTarget;

    public DiagnosticLogger()
    {
        MemoryTarget = new()
        {
            Name = "DiagnosticLogger_MemoryTarget",
            Layout =
                "${date:format=HH\\:mm\\:ss.fff} ${level:format=FirstCharacter} ~${threadid} " +
                "${callsite:className=false:fileName=true:includeSourcePath=false:methodName=false} " +
                "${callsite:className=true:fileName=false:methodName=true:includeNamespace=false:" +
                "cleanNamesOfAnonymousDelegates=true:cleanNamesOfAsyncContinuations=true}() " +
                "${message}",
        };

        // Creates a configuration when none exists, so the rule below has somewhere to go.
        LogManager.Configuration ??= new();
        // Only loggers in the licensing namespace are captured, at every level from Trace to
        // Fatal.
        LogManager.Configuration.AddRule(LogLevel.Trace, LogLevel.Fatal, MemoryTarget, "RENVETIX.ElsaTia.Common.Licensing.*".NlsNeutral());
        // Loggers made before this rule existed only start writing to the memory target after this
        // call.
        LogManager.ReconfigExistingLoggers();
    }

    public static DiagnosticLogger GetCurrent() => Current;

    /// <summary>
    ///     Clears the logbook.
    /// </summary>
    public void Clear()
    {
        MemoryTarget.Logs.Clear();
    }

    /// <summary>
    ///     Returns the whole logbook as a multi-line text. Clears the logbook if clear is true.
    /// </summary>
    public string GetText(bool clear = false)
    {
        // Joins the entries with the platform newline and returns an empty string when the logbook
        // is empty.
        var text = string.Join(NewLine, MemoryTarget.Logs);
        if (clear)
        {
            Clear();
        }

        return text;
    }

    /// <summary>
    /// Writes straight to the memory target at Trace level, bypassing the logger's own rules, under
    /// the logger's name.
    /// </summary>
    internal static void WriteMessage(Logger logger, string message)
    {
        // Write to the logger's memorytarget
        var memoryTarget = GetCurrent().MemoryTarget;
        if (memoryTarget is not null)
        {
            // Create a logevent with the message
            var logEventInfo = new LogEventInfo(LogLevel.Trace, logger.Name, message);
            var eventInfo = new AsyncLogEventInfo(logEventInfo, _ => { });
            memoryTarget.WriteAsyncLogEvent(eventInfo);
            // And flush it so that we get the result quickly (so we can see it when stepping through DEBUG-code)
            memoryTarget.Flush(_ => { });
        }
    }
}
