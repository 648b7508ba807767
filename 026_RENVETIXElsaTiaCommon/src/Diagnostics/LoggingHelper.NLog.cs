/*
 * Builds the process-wide NLog configuration once, adds the matching maintenance controls, and
 * lets the log level be changed later. SetupLogging puts a rule from the chosen level up to Fatal
 * for each namespace pattern on every target: the caller's extra targets, a daily-archived file
 * when RENVETIX_LOGFILE_PATH is set, the console, and a bounded in-memory target when a
 * maintenance service exists. It then calls Update, which applies the level to the rules whose
 * pattern is in the list, logs a startup line at that level and stores the level in the
 * application configuration. The maintenance properties call back into Update and the shared
 * MemoryTarget, and PopLogLinesFromMemoryTarget drains that same MemoryTarget.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using System.Collections.Concurrent;
using System.Reflection;
using System.Text;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;

#pragma warning disable S3884 // "EventHandler" instances should be passed the correct arguments

namespace RENVETIX.ElsaTia.Common.Diagnostics;

/// <summary>
/// The logging helper. Makes use of NLog https://github.com/NLog/NLog.
/// </summary>
public static partial class LoggingHelper
{
    /// <summary>
    /// This is the helper's own logger, which Update writes its level-change messages to; its name
    /// starts with "RENVETIX", so the "RENVETIX*" rules route it.
    /// </summary>
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// LimitedMemoryTarget.Global finds the memory target in the active configuration by this name.
    /// </summary>
    public const string LimitedMemoryTargetName = "LimitedMemoryTarget";

    /// <summary>
    /// The line shows the time, the first letter of the level, the thread id, the caller's file,
    /// its class and method, the message, and any exception with up to five inner levels. The
    /// memory target always uses this layout, while the console and file use it only when
    /// RENVETIX_LOG_FORMAT is unset.
    /// </summary>
    private const string _layoutForConsoleAndMemoryTarget = "${date:format=HH\\:mm\\:ss.fff} ${level:format=FirstCharacter} ~${threadid} ${callsite:className=false:fileName=true:includeSourcePath=false:methodName=false} ${callsite:className=true:fileName=false:methodName=true:includeNamespace=false:cleanNamesOfAnonymousDelegates=true:cleanNamesOfAsyncContinuations=true}() ${message}${onexception: EXCEPTION OCCURRED\\:${exception:format=type,message,method:maxInnerExceptionLevel=5:innerFormat=shortType,message,method}}";

    /// <summary>
    /// This stays null unless SetupLogging ran while a maintenance service was registered.
    /// </summary>
    private static LimitedMemoryTarget? MemoryTarget;

    /// <summary>
    /// Makes a second SetupLogging call return at once, so the configuration is built only once.
    /// </summary>
    private static bool Initialized;

    /// <summary>
    /// Get the logging lines from the log memory target and clear the entries from that object.
    /// </summary>
    /// <returns>The current log lines below the MemoryTarget limit.</returns>
    public static IEnumerable<string> PopLogLinesFromMemoryTarget()
    {
        // Without a memory target there is nothing buffered, so an empty sequence is returned.
        if (MemoryTarget == null)
            return Array.Empty<string>(); // No log lines to return.
        // The lines are snapshotted before clearing so that the caller keeps them and the next pop
        // starts from an empty buffer.
        List<string> logLines = MemoryTarget.Logs.ToList();
        MemoryTarget.Clear();
        return logLines;
    }

    /// <summary>
    /// Initializes this instance.
    /// </summary>
    public static void SetupLogging(string[]? additionalNamespacePatterns = null, IList<Target>? additionalTargets = null)
    {
        if (Initialized) return;
        // The flag is set before any work is done.
        Initialized = true;
        // "RENVETIX*" is always included. Each pattern gets its own rule on every target, and
        // Update matches rules by these same strings.
        List<string> namespacePatterns = new() { "RENVETIX*" };
        if (additionalNamespacePatterns != null)
            namespacePatterns.AddRange(additionalNamespacePatterns);
        // The level is Info unless the configuration holds a non-blank value, which ToLogLevel
        // maps by its first letter, so "warning" becomes Warn.
        LogLevel logLevel = LogLevel.Info;
        string? logLevelString = ApplicationConfiguration.Get<LoggingConfigurationParameter>();
        if (logLevelString is not null && !string.IsNullOrWhiteSpace(logLevelString))
            logLevel = logLevelString.ToLogLevel();
        string? envLogFormat = null;
        // When set, this format replaces the default layout for the file and console targets only.
        string? envFormat = Environment.GetEnvironmentVariable("RENVETIX_LOG_FORMAT");
        if (envFormat is not null)
            envLogFormat = envFormat;

        // The file header reads these through ${var:OS}, ${var:ManagedThreadId} and
        // ${var:CommandLine}; the thread id is the one that called SetupLogging.
        var config = new LoggingConfiguration
        {
            Variables =
                    {
                        ["OS"] = Environment.OSVersion.VersionString,
                        ["ManagedThreadId"] = Environment.CurrentManagedThreadId.ToString(),
                        ["CommandLine"] = Environment.CommandLine,
                    }
        };

        // Apply logLevel setting to additional targets
        if (additionalTargets != null)
        {
            foreach (var additionalTarget in additionalTargets)
            {
                // Each extra target is registered and gets one rule per pattern, from the
                // configured level through Fatal.
                config.AddTarget(additionalTarget);
                foreach (var namespacePattern in namespacePatterns)
                    config.AddRule(logLevel, LogLevel.Fatal, additionalTarget, namespacePattern);
            }
        }

        string? logFilePath = Environment.GetEnvironmentVariable("RENVETIX_LOGFILE_PATH");
        if (logFilePath is not null)
        {
            // Present only when RENVETIX_LOGFILE_PATH is set. It archives daily and keeps 4 old
            // files.
            var fileTargetMain = new FileTarget
            {
                Header = "User: ${environment-user:userName=true:domain=true}, Started: ${longdate}${newline}" +
                         "OS: ${var:OS}${newline}" +
                         "Machine: ${machinename}, UI-Thread: ${var:ManagedThreadId}${newline}" +
                         "Folder: ${currentdir}${newline}" +
                         "Command Line: ${var:CommandLine}",
                Footer = "Exiting: ${longdate}${newline}",
                Encoding = Encoding.UTF8,
                WriteBom = true,
                Name = "File",
                MaxArchiveFiles = 4, // Keep 4 previous logs
                ArchiveEvery = FileArchivePeriod.Day, // Archive every day
                Layout = Layout.FromString(envLogFormat ?? _layoutForConsoleAndMemoryTarget),
                FileName = logFilePath
            };

            // Registered as "file", and it receives the same per-pattern rules as the other
            // targets.
            config.AddTarget("file", fileTargetMain);
            foreach (var namespacePattern in namespacePatterns)
                config.AddRule(logLevel, LogLevel.Fatal, fileTargetMain, namespacePattern);
        }

        // The console target is always added, with a rule for each pattern.
        var consoleTarget = new ConsoleTarget
        {
            Layout = Layout.FromString(envLogFormat ?? _layoutForConsoleAndMemoryTarget)
        };
        config.AddTarget("console", consoleTarget);
        foreach (var namespacePattern in namespacePatterns)
            config.AddRule(logLevel, LogLevel.Fatal, consoleTarget, namespacePattern);

        // The buffer keeps the newest 10000 lines and is created only when a maintenance service
        // exists.
        if (IMaintenanceService.Global is not null)
        {
            MemoryTarget = new(10000) { Layout = _layoutForConsoleAndMemoryTarget };
            config.AddTarget(LimitedMemoryTargetName, MemoryTarget);
            foreach (var namespacePattern in namespacePatterns)
                config.AddRule(logLevel, LogLevel.Fatal, MemoryTarget, namespacePattern);
        }

        // Assigning the configuration activates all targets and rules at once, so it must happen
        // before Update reads LogManager.Configuration.LoggingRules.
        LogManager.Configuration = config;

        string? entryAssemblyInfo = null;
        var assembly = Assembly.GetEntryAssembly();
        if (assembly is not null)
        {
            var aName = assembly.GetName();
            entryAssemblyInfo = $"{aName.Name}, Version: {aName.Version}";

            var path = assembly.Location;
            // Location is empty when no file path is available; the assembly name is then tried as
            // a path relative to the current directory.
            if (path.Length == 0)
            {
                path = aName.Name;
            }

            // The build date is added only if that path exists, using the "R" format in UTC.
            if (File.Exists(path))
            {
                var lastWriteTimeUtc = File.GetLastWriteTimeUtc(path);
                entryAssemblyInfo += $", Build date: {lastWriteTimeUtc:R}";
            }

            entryAssemblyInfo += ", Windows";
        }

        // The startup line passes the new rules because it is logged at the chosen level, and the
        // level is also written back to the configuration.
        Update(logLevel, namespacePatterns, entryAssemblyInfo);

        if (IMaintenanceService.Global is { } maintenanceService)
        {
            const string LoggingRootName = "🖨️Logging";
            // The logging properties and the "Clear log" command all go under this one node group.
            var loggingRoot = maintenanceService.GetOrAddNodeGroup(LoggingRootName);

            loggingRoot.AddProperty("Log Level",
                                    getValue: () =>
                                    {
                                        // The getter reads the configuration on every call, so it
                                        // reflects changes made through Update; when no value is
                                        // set it shows Info.
                                        string? logLevelString = ApplicationConfiguration.Get<LoggingConfigurationParameter>();
                                        return logLevelString is null ? LogLevel.Info.Name : logLevelString.ToLogLevel().Name;
                                    },
                                    setValue: changedValue =>
                                    {
                                        // Choosing a level in the GUI goes through Update, which
                                        // reapplies the rules, logs at that level and persists it.
                                        if (changedValue is string newLogLevelString)
                                            newLogLevelString.ToLogLevel().Update(namespacePatterns!);
                                    },
                                    new ValidValues(LogLevel.AllLevels.Select(level => level.Name).ToArray()));

            // The value shows "Yes" only when the stored parameter parses as true, and the setter
            // stores "true" or "false".
            loggingRoot.AddProperty("Shorten log output",
                                    getValue: static () =>
                                                    ApplicationConfiguration.Get<LoggingShortenOutputParameter>() is { } aString &&
                                                    bool.TryParse(aString, out bool isShorten) &&
                                                    isShorten ? "Yes" : "No",
                                    setValue: static changedValue =>
                                    {
                                        if (changedValue is string isShortenString)
                                            ApplicationConfiguration.Set<LoggingShortenOutputParameter>(isShortenString == "Yes" ? "true" : "false");
                                    },
                                    new ValidValues("Yes", "No"))
                       .AddCommand("Clear log",
                                   static _ =>
                                   {
                                       // Only the in-memory buffer is cleared, and this does
                                       // nothing when no memory target exists.
                                       MemoryTarget?.Clear();
                                       return "Log output cleared";
                                   });

            string? logFilePathForProperty = Environment.GetEnvironmentVariable("RENVETIX_LOGFILE_PATH");
            if (logFilePathForProperty is not null)
            {
                // This property is added only when a log file is configured, and it shows the path
                // as read at setup.
                loggingRoot.AddProperty("Log File", () => logFilePathForProperty);
            }

        }
    }

    /// <summary>
    /// Converts string to log level. Log level can be T-race, D-ebug,  I-nfo, W-arn, E-rror, F-atal.
    /// </summary>
    private static LogLevel ToLogLevel(this string newLogLevelString)
    {
        // Only the first character, in upper case, decides the level, and unknown letters give
        // Info. An empty string throws, because the slice needs one character, which is why
        // SetupLogging checks for blank values first.
        return newLogLevelString.ToUpper()[..1] switch
        {
            "T" => LogLevel.Trace,
            "D" => LogLevel.Debug,
            "I" => LogLevel.Info,
            "W" => LogLevel.Warn,
            "E" => LogLevel.Error,
            "F" => LogLevel.Fatal,
            _ => LogLevel.Info
        };
    }

    /// <summary>
    /// Updates an existing instance - abstracting the logger option away.
    /// </summary>
    public static void Update(this LogLevel logLevel, List<string> namespacePatterns, string? customMessage = null)
    {
        // Disable all levels lower than new log level
        foreach (var rule in LogManager.Configuration.LoggingRules)
        {
            // Only rules whose pattern string is in the list are changed, so rules added elsewhere
            // keep their levels.
            if (namespacePatterns.Contains(rule.LoggerNamePattern))
            {
                // For Warn (ordinal 3) this disables levels 0 through 3, and the next line enables
                // 3 through 5, leaving Warn, Error and Fatal.
                for (int i = LogLevel.Trace.Ordinal; i <= logLevel.Ordinal; i++)
                    rule.DisableLoggingForLevel(LogLevel.FromOrdinal(i));
                rule.EnableLoggingForLevels(logLevel, LogLevel.Fatal);
            }
        }

        // Refresh all loggers
        LogManager.ReconfigExistingLoggers();

        // Each message is logged at the new level so that it passes the rules just set; at Trace
        // level all environment variables are dumped as well.
        if (logLevel == LogLevel.Trace)
        {
            Log.Trace(customMessage ?? "Logging level set to trace.");
            Log.Trace("Environment variables: {EnvironmentVariables}", AllEnvironmentVariables());
        }
        else if (logLevel == LogLevel.Debug)
            Log.Debug(customMessage ?? "Logging level set to debug.");
        else if (logLevel == LogLevel.Info)
            Log.Info(customMessage ?? "Logging level set to info.");
        else if (logLevel == LogLevel.Warn)
            Log.Warn(customMessage ?? "Logging level set to warn.");
        else if (logLevel == LogLevel.Error)
            Log.Error(customMessage ?? "Logging level set to error.");
        else if (logLevel == LogLevel.Fatal)
            Log.Fatal(customMessage ?? "Logging level set to fatal.");

        // The level is persisted so that the maintenance getter and later startups see it.
        ApplicationConfiguration.Set<LoggingConfigurationParameter>(logLevel.Name);
    }

    /// <summary>
    /// Unlike Update, this touches every rule, but does not persist or
    /// log anything.
    /// </summary>
    public static void Change(this LogLevel level)
    {
        foreach (var rule in LogManager.Configuration.LoggingRules)
        {
            // Every rule is reset to exactly level through Fatal, whatever its pattern.
            rule.DisableLoggingForLevels(LogLevel.Trace, LogLevel.Fatal);
            rule.EnableLoggingForLevels(level, LogLevel.Fatal);
        }

        // Refresh all loggers
        LogManager.ReconfigExistingLoggers();
    }

    private static string AllEnvironmentVariables()
    {
        var stringBuilder = new StringBuilder();
        // Variables are sorted by name, and each goes on its own indented line.
        foreach (DictionaryEntry item in Environment.GetEnvironmentVariables().Cast<DictionaryEntry>().OrderBy(static key => key.Key))
        {
            stringBuilder.Append($"\n {item.Key}={item.Value}");
        }

        return stringBuilder.ToString();
    }
}
