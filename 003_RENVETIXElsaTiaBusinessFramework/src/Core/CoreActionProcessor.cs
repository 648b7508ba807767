/*
 * Handles core requests for an action server. Each public static factory takes an ActionRequest
 * and returns an async delegate. When that delegate gets an AsyncActionContext, it checks the
 * request's oneof case and writes its result into the context's ActionReply. The requests cover
 * logging and proxy settings, shutdown, cancelling a running action, telemetry, configuration
 * lookup, and echo, roundtrip and exception tests. A static constructor registers maintenance
 * commands that build echo and roundtrip requests and pass them to the IActionServer held by the
 * maintenance switchboard. ChangeLogging rewrites NLog's global configuration, so its effect
 * reaches every logger in the process.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Configuration;
using static RENVETIX.ElsaTia.Common.Contract;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Net;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using ILogger = NLog.ILogger;
using LogManager = NLog.LogManager;
using LogLevel = NLog.LogLevel;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core;

/// <summary>
/// Holds only static members: request handlers, the logging reconfiguration they share, and
/// maintenance command registration that runs once when the type is first used.
/// </summary>
public sealed class CoreActionProcessor : AsyncActionProcessor
{
    private static readonly ILogger Log = LogManager.GetCurrentClassLogger();

    #region StaticConstructor
    
    /// <summary>
    /// Runs once per process. The commands are registered only if a global maintenance service
    /// exists at that moment; if it is null, no commands are added.
    /// </summary>
    static CoreActionProcessor()
    {
        IMaintenanceService maintenanceService = IMaintenanceService.Global;

        if (maintenanceService != null)
        {
            // The two-level node group places this processor's commands under a shared
            // action-processor group that other processors can also add to.
            INodeGroup coreActionProcessorRoot = maintenanceService.GetOrAddNodeGroup("🏭Action Processors", null);
            INodeGroup processor               = maintenanceService.GetOrAddNodeGroup(coreActionProcessorRoot, "Core Action Processor", null);
            // Both commands resolve the IActionServer at invocation time, not at registration, so
            // they use whatever server is in the switchboard when the command runs.
            processor.AddCommand("Echo Test",
                                 inputString =>
                                 {
                                     if (inputString == null)
                                     {
                                         return "No input";
                                     }

                                     // Tokens are parsed lazily, so parsing stops at the first
                                     // positive number. For "0 3 5" the 0 is skipped and 3 is
                                     // used. For "5 abc" the result is 5 and "abc" is never
                                     // parsed. If no token is positive, the iteration count is 1.
                                     int iterations = inputString.Split(' ')
                                                                 .Select(int.Parse)
                                                                 .FirstOrDefault(iteration => iteration > 0, defaultValue: 1);

                                     // The whole input string, including the number, is sent as
                                     // CustomData, so the echo reply returns exactly what was
                                     // typed.
                                     var request = new ActionRequest
                                     {
                                                     RequestId = Guid.NewGuid().ToString(), Core = new CoreRequest
                                                     {
                                                                     EchoTest = new CoreRequest.Types.EchoTest
                                                                     {
                                                                                     CustomData = Google.Protobuf.ByteString.CopyFromUtf8(inputString),
                                                                                     Iterations = iterations
                                                                     }
                                                     }
                                     };
                                     // A fresh progress context is created per invocation; it is
                                     // only passed to Process here and not read afterwards.
                                     ActionReplyProgress actionReplyProgress = new ActionReplyProgress(new ProgressContext());

                                     if (maintenanceService.RetrieveFromSwitchboard<IActionServer>(typeof(IActionServer)) is { } actionProcessor)
                                     {
                                         // Process is called synchronously, so the command blocks
                                         // until the server produces a reply. Only the reply's
                                         // status message is shown to the user.
                                         ActionReply actionReply = actionProcessor.Process(request, actionReplyProgress);

                                         return actionReply?.StatusMessage ?? "No reply";
                                     }

                                     return "No reply";
                                 },
                                 ValidValues.NonEmpty,
                                 null)
                     .AddCommand("Roundtrip Async",
                                 _ =>
                                 {
                                     // The roundtrip request carries no payload; it only exercises
                                     // a request/reply pass through the server.
                                     var request = new ActionRequest
                                                   {
                                                                   RequestId = Guid.NewGuid().ToString(),
                                                                   Core = new CoreRequest { Roundtrip = new CoreRequest.Types.Roundtrip() }
                                                   };
                                     ActionReplyProgress actionReplyProgress = new ActionReplyProgress(new ProgressContext());

                                     if (maintenanceService.RetrieveFromSwitchboard<IActionServer>(typeof(IActionServer)) is { } actionProcessor)
                                     {
                                         ActionReply actionReply = actionProcessor.Process(request, actionReplyProgress);

                                         return actionReply?.StatusMessage ?? "No reply";
                                     }

                                     return "No reply";
                                 },
                                 null,
                                 null);
        }
    }

    #endregion
    
    /// <summary>
    /// Converts an external log level and a bit mask of format flags into an NLog level and layout,
    /// then applies both globally. Any level outside the six mapped values throws before anything
    /// is changed.
    /// </summary>
    public static void ChangeLogging(ExternalLogLevel externalLogLevel,
                                     uint             externalLogFormat)
    {
        LogLevel logLevel;
        switch(externalLogLevel)
        {
            case ExternalLogLevel.Trace:
                logLevel = LogLevel.Trace;

                break;
            case ExternalLogLevel.Debug:
                logLevel = LogLevel.Debug;

                break;
            case ExternalLogLevel.Info:
                logLevel = LogLevel.Info;

                break;
            case ExternalLogLevel.Warn:
                logLevel = LogLevel.Warn;

                break;
            case ExternalLogLevel.Error:
                logLevel = LogLevel.Error;

                break;
            case ExternalLogLevel.Fatal:
                logLevel = LogLevel.Fatal;

                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        // The level is applied before the layout is built. If building or applying the layout
        // fails, the new level is already in effect.
        LoggingHelper.Change(logLevel);

        /*
         Possible flags for the log output format:
         
            1 => Date: yy-MM-dd
            2 => Time: HH:mm:ss.fff
            4 => ThreadId
            8 => Filename
            16 => Method name

            1 + 2 =>        yy-MM-dd HH:mm:ss.fff E Message
            1 + 2 + 4 =>    yy-MM-dd HH:mm:ss.fff E ~ThreadId Message
            1 + 2 + 8 =>    yy-MM-dd HH:mm:ss.fff E Filename Message
            1 + 2 + 16 =>   yy-MM-dd HH:mm:ss.fff E Method() Message
            then more combinations
        */
        StringBuilder nlogLayout = new StringBuilder();

        // Both date and time go into a single ${date} renderer. Format 3 gives
        // "${date:format=yy-MM-dd HH\:mm\:ss.fff}". Format 2 gives only the time part, with no
        // leading space.
        nlogLayout.Append("${date:format=");

        if((externalLogFormat & 1) != 0)
        {
            nlogLayout.Append("yy-MM-dd");
        }

        if((externalLogFormat & 2) != 0)
        {
            if((externalLogFormat & 1) != 0)
            {
                // A space separates the two parts only when both the date and time bits are set.
                nlogLayout.Append(' ');
            }

            // The colons are escaped because NLog uses ':' to separate layout renderer options;
            // unescaped, the time format would be cut at its first colon.
            nlogLayout.Append(@"HH\:mm\:ss.fff");
        }

        // The level always follows the date block as one character, for example "E" for Error,
        // whatever the flags are.
        nlogLayout.Append("} ${level:format=FirstCharacter}");

        // Bits 4, 8 and 16 each append one independent field in a fixed order: thread id, then
        // file name, then method name. For example, format 1+2+4+16 gives date, level,
        // "~ThreadId", "Method()", then the message.
        if((externalLogFormat & 4) > 0)
        {
            nlogLayout.Append(" ~${threadid}");
        }

        if((externalLogFormat & 8) > 0)
        {
            nlogLayout.Append(" ${callsite:className=false:fileName=true:includeSourcePath=false:methodName=false}");
        }

        if((externalLogFormat & 16) > 0)
        {
            nlogLayout.Append(" ${callsite:className=true:fileName=false:methodName=true:includeNamespace=false:cleanNamesOfAnonymousDelegates=true:cleanNamesOfAsyncContinuations=true}()");
        }

        // Always appended: the message, plus exception type, message and method down to five inner
        // exceptions, but only when an exception is attached to the log event.
        nlogLayout.Append(" ${message}${onexception: EXCEPTION OCCURRED\\:${exception:format=type,message,method:maxInnerExceptionLevel=5:innerFormat=shortType,message,method}}");

        // Every target that has a layout gets the same layout string, replacing any per-target
        // layout from the configuration file.
        foreach(var target in LogManager.Configuration.AllTargets)
        {
            if(target is NLog.Targets.TargetWithLayout targetWithLayout)
            {
                targetWithLayout.Layout = nlogLayout.ToString();
            }
        }

        // Needed so loggers that already exist pick up the changed level and layouts, not only
        // loggers created later.
        NLog.LogManager.ReconfigExistingLoggers();
        TextAnalysisActionProcessor.UpdateLogging();
        // Logged last, so it uses the new layout. It appears only if the new level still allows
        // Info, so it is suppressed for Warn, Error and Fatal.
        Log.Info("Changed log level to {LogLevel}, format to {LogFormat}", logLevel, nlogLayout);
    }

    /// <summary>
    /// Applies logging and proxy settings from one request. If ChangeLogging throws for an unknown
    /// level, the proxy is not initialized and no reply is set.
    /// </summary>
    public static Func<AsyncActionContext, Task> UpdateSettings(ActionRequest actionRequest)
    {
        return async actionContext =>
               {
                   #region Validation

                   // Checks that the dispatcher passed a request whose oneof case is
                   // UpdateSettings. The case names are compared as strings.
                   Contract.RequiresEqual(CoreRequest.RequestOneofCase.UpdateSettings.ToString(), actionRequest.Core.RequestCase.ToString());

                   #endregion
                   
                   CoreRequest.Types.UpdateSettings request = actionRequest.Core.UpdateSettings;

                   // The logging change runs on a thread-pool thread and is awaited, so it
                   // finishes before the proxy settings are applied.
                   await Task.Run(() =>
                                  {
                                      ChangeLogging(request.LogLevel, request.LogFormat);
                                  });
                   
                   // The proxy name and port are passed as they arrive in the request, with no
                   // checks here.
                   NetworkSettings.Initialize(request.WebProxyName, request.WebProxyPort);
                   
                   // An empty UpdateSettings reply only confirms that both steps completed.
                   actionContext.CoreEvent.ActionReply.Core = new CoreReply
                                                              {
                                                                              UpdateSettings = new CoreReply.Types.UpdateSettings()
                                                              };
               };
    }

    /// <summary>
    /// Disables an inclusive ordinal range on one rule. For example, Trace to Info disables Trace,
    /// Debug and Info, and leaves Warn and above as they were.
    /// </summary>
    private static void DisableLoggingForLevels(NLog.Config.LoggingRule rule,
                                                LogLevel                minLevel,
                                                LogLevel                maxLevel)
    {
        for(int i = minLevel.Ordinal; i <= maxLevel.Ordinal; i++)
        {
            rule.DisableLoggingForLevel(LogLevel.FromOrdinal(i));
        }
    }

    /// <summary>
    /// Stops background actions through the inherited ShutdownBackgroundActions and then announces
    /// the shutdown. If there is no global event publisher, no event is sent.
    /// </summary>
    private static void Shutdown()
    {
        if(Log.IsDebugEnabled)
        {
            Log.Debug("Shutting down.");
        }

        ShutdownBackgroundActions(true);
        // The task from PublishAsync is not awaited, so this method returns without waiting for
        // subscribers to handle the ShutdownEvent.
        IEventPublisher.Global?.PublishAsync(new ShutdownEvent());
    }

    /// <summary>
    /// Handler form of shutdown. The reply is written only after the private Shutdown has returned.
    /// </summary>
    public static Func<AsyncActionContext, Task> Shutdown(ActionRequest actionRequest)
    {
        return async actionContext =>
               {
                   #region Validation

                   Contract.RequiresEqual(CoreRequest.RequestOneofCase.Shutdown.ToString(), actionRequest.Core.RequestCase.ToString());

                   #endregion
                   
                   if(Log.IsDebugEnabled)
                   {
                       Log.Debug("Request received.");
                   }

                   // The method group resolves to the parameterless private Shutdown overload,
                   // which runs on a thread-pool thread.
                   await Task.Run(Shutdown);

                   if(Log.IsDebugEnabled)
                   {
                       Log.Debug("Replying");
                   }
                   
                   actionContext.CoreEvent.ActionReply.Core = new CoreReply
                                                              {
                                                              Shutdown = new CoreReply.Types.Shutdown()
                                                              };
               };
    }

    [CloudNative]
    public static Func<AsyncActionContext, Task> EchoTest(ActionRequest actionRequest)
    {
        return async actionContext =>
               {
                   #region Validation

                   Contract.RequiresEqual(CoreRequest.RequestOneofCase.EchoTest.ToString(), actionRequest.Core.RequestCase.ToString());

                   #endregion

                   CoreRequest.Types.EchoTest request = actionRequest.Core.EchoTest;
                   Log.Info("Starting background action.");

                   // The reply's Core is set before the loop because each iteration writes
                   // Iteration into this EchoTest object.
                   actionContext.CoreEvent.ActionReply.Core = new CoreReply
                                                                  {
                                                                      EchoTest = new CoreReply.Types.EchoTest
                                                                                 {
                                                                                     CustomData = request.CustomData
                                                                                 }
                                                                  };

                   // Seeding with the iteration count makes the sleep sequence repeat for the same
                   // count.
                   var rnd = new Random(request.Iterations);

                   // Runs i = 1 to Iterations-1. For Iterations = 4, the progress is 25, 50 and 75
                   // percent; 100 is never reported from the loop. For Iterations = 1 the loop
                   // does not run.
                   foreach (int i in Enumerable.Range(1, request.Iterations - 1))
                   {
                       // Float division, rounded by Convert.ToInt32. For Iterations = 3, i = 1
                       // gives 33 and i = 2 gives 67 (66.67 rounded).
                       int percentage = Convert.ToInt32(i * 100f / request.Iterations);

                       actionContext.CoreEvent.ActionReply.ProgressPercent = percentage;
                       actionContext.CoreEvent.ActionReply.StatusMessage = $"Iteration {i} of {request.Iterations}";
                       actionContext.CoreEvent.ActionReply.Core.EchoTest.Iteration = i;
                   
                       // Report is called after all three progress fields are updated, so each
                       // report carries a consistent set of values.
                       actionContext.Report();

                       int msToSleep = rnd.Next(100, 500);

                       if(Log.IsDebugEnabled)
                       {
                           Log.Debug("Sleeping for {SleepMs} ms.", msToSleep);
                       }

                       // The delay observes the context's cancellation token. Cancelling through
                       // CancelAsyncAction ends the wait with a cancellation exception instead of
                       // finishing the loop.
                       await Task.Delay(msToSleep, actionContext.CancellationToken);
                   }

                   if(Log.IsDebugEnabled)
                   {
                       Log.Debug("Finished loop");
                   }
                   
                   // The final status and the Iteration value equal to the count are set without
                   // calling Report.
                   actionContext.CoreEvent.ActionReply.StatusMessage = $"Last message for {request.Iterations} iterations.";
                   actionContext.CoreEvent.ActionReply.Core.EchoTest.Iteration = request.Iterations;
                   Log.Info("Finished background action.");
               };
    }

    /// <summary>
    /// Does no work beyond setting an empty reply; it measures the request/reply path. The await on
    /// a completed task only satisfies the async lambda.
    /// </summary>
    public static Func<AsyncActionContext, Task> Roundtrip(ActionRequest actionRequest)
    {
        return async actionContext =>
               {
                   #region Validation

                   Contract.RequiresEqual(CoreRequest.RequestOneofCase.Roundtrip.ToString(), actionRequest.Core.RequestCase.ToString());

                   #endregion

                   actionContext.CoreEvent.ActionReply.Core = new CoreReply
                                                              {
                                                                  Roundtrip = new CoreReply.Types.Roundtrip()
                                                              };

                   await Task.CompletedTask;
               };
    }

    /// <summary>
    /// Cancels another action by its identifier, and only if that action's context exists and is
    /// currently Running.
    /// </summary>
    public static Func<AsyncActionContext, Task> CancelAsyncAction(ActionRequest actionRequest)
    {
        return async actionContext =>
               {
                   #region Validation

                   Contract.RequiresEqual(CoreRequest.RequestOneofCase.CancelAsyncAction.ToString(),
                                          actionRequest.Core.RequestCase.ToString());

                   #endregion
                   
                   if(Log.IsDebugEnabled)
                   {
                       Log.Debug("Request received.");
                   }

                   // The lookup goes through the inherited GetActionContext, which holds the
                   // contexts of other asynchronous actions.
                   AsyncActionContext existingActionContext = GetActionContext(actionRequest.Core.CancelAsyncAction.ActionIdentifier);

                   // If the target is missing or not running, nothing is cancelled and no Core
                   // reply is set at all. Success is never sent as false.
                   if(existingActionContext != null && existingActionContext.CurrentStatus == AsyncActionContext.Status.Running)
                   {
                       // Cancel runs on a thread-pool thread and is awaited before the success
                       // reply is written.
                       await Task.Run(() => existingActionContext.Cancel());
                       
                       actionContext.CoreEvent.ActionReply.Core = new CoreReply
                                                                  {
                                                                  CancelAsyncAction = new CoreReply.Types.CancelAsyncAction
                                                                                      {
                                                                                      Success = true
                                                                                  }
                                                                  };
                       
                       if(Log.IsDebugEnabled)
                       {
                           Log.Debug("Replying");
                       }
                   }
               };
    }

    /// <summary>
    /// Throws at a stage chosen by the request, to test how callers handle failures that happen
    /// before and during processing.
    /// </summary>
    public static Func<AsyncActionContext, Task> ExceptionHandlingTest(ActionRequest actionRequest)
    {
        return async actionContext =>
               {
                   // The request is read before validation. That is harmless, because reading an
                   // unset protobuf oneof field does not throw.
                   CoreRequest.Types.ExceptionHandlingTest request = actionRequest.Core.ExceptionHandlingTest;

                   #region Validation

                   Contract.RequiresEqual(CoreRequest.RequestOneofCase.ExceptionHandlingTest.ToString(),
                                          actionRequest.Core.RequestCase.ToString());

                   #endregion

                   if(Log.IsDebugEnabled)
                   {
                       Log.Debug("Request received.");
                   }

                   if(request.Stage == CoreRequest.Types.ExceptionHandlingTest.Types.ExceptionStage.AtStart)
                   {
                       // The AtStart stage throws before any delay, so no reply data is produced.
                       throw new ExceptionWithCode(ExceptionCode.GeneralException, "Intended exception thrown at start of processing");
                   }

                   // The fixed pause makes the Middle stage throw after the action has already
                   // been running for almost a second.
                   await Task.Delay(950);

                   if(request.Stage == CoreRequest.Types.ExceptionHandlingTest.Types.ExceptionStage.Middle)
                   {
                       throw new ExceptionWithCode(ExceptionCode.GeneralException,
                                                   "Intended exception thrown in the middle of processing");
                   }

                   if(Log.IsDebugEnabled)
                   {
                       Log.Debug("Replying");
                   }

                   // The AtEnd stage does not throw here; it finishes normally with ShouldCrash
                   // set. Any other stage finishes with no Core reply.
                   if(request.Stage == CoreRequest.Types.ExceptionHandlingTest.Types.ExceptionStage.AtEnd)
                   {
                       actionContext.CoreEvent.ActionReply.Core = new CoreReply
                                                                  {
                                                                      ExceptionHandlingTest = new CoreReply.Types.ExceptionHandlingTest
                                                                                              {
                                                                                                  ShouldCrash = true
                                                                                              }
                                                                  };
                   }
               };
    }

    /// <summary>
    /// Runs the ExceptionHandlingTest delegate on a thread-pool thread. Task.Run unwraps the
    /// returned task, so awaiting it still surfaces that delegate's exceptions.
    /// </summary>
    public static Func<AsyncActionContext, Task> CrashTest(ActionRequest actionRequest)
    {
        return async actionContext => { await Task.Run(() => ExceptionHandlingTest(actionRequest)(actionContext)); };
    }

    /// <summary>
    /// Forwards a telemetry event key and its properties to ITelemetry, then confirms with an empty
    /// reply.
    /// </summary>
    public static Func<AsyncActionContext, Task> TelemetryTrackEvent(ActionRequest actionRequest)
    {
        return async actionContext =>
               {
                   CoreRequest.Types.TelemetryTrackEvent request = actionRequest.Core.TelemetryTrackEvent;

                   #region Validation

                   Contract.RequiresEqual(CoreRequest.RequestOneofCase.TelemetryTrackEvent.ToString(),
                                          actionRequest.Core.RequestCase.ToString());

                   #endregion

                   if(Log.IsDebugEnabled)
                   {
                       Log.Debug("Request received.");
                   }

                   ITelemetry.TrackEvent(request.Key, request.Properties, null);

                   actionContext.CoreEvent.ActionReply.Core = new CoreReply
                                                              {
                                                                      TelemetryTrackEvent = new CoreReply.Types.TelemetryTrackEvent()
                                                              };

                   await Task.CompletedTask;
               };
    }

    /// <summary>
    /// Forwards the user's feedback message and the like/dislike flag to ITelemetry, then confirms
    /// with an empty reply.
    /// </summary>
    public static Func<AsyncActionContext, Task> TelemetryTrackUserFeedback(ActionRequest actionRequest)
    {
        return async actionContext =>
               {
                   CoreRequest.Types.TelemetryTrackUserFeedback request = actionRequest.Core.TelemetryTrackUserFeedback;
              #region Validation
                   Contract.RequiresEqual(CoreRequest.RequestOneofCase.TelemetryTrackUserFeedback.ToString(),
                                          actionRequest.Core.RequestCase.ToString());
              #endregion

                   if(Log.IsDebugEnabled)
                   {
                       Log.Debug("Request received.");
                   }

                   ITelemetry.TrackUserFeedback(request.Message, request.UserLikesApp);

                   actionContext.CoreEvent.ActionReply.Core = new CoreReply
                                                              {
                                                                  TelemetryTrackUserFeedback =
                                                                      new CoreReply.Types.TelemetryTrackUserFeedback()
                                                              };

                   await Task.CompletedTask;
               };
    }

    /// <summary>
    /// Looks up one application configuration key and returns its value, or reports an exception
    /// description if there is none.
    /// </summary>
    public static Func<AsyncActionContext, Task> GetApplicationConfigurationProperty(ActionRequest actionRequest)
    {
        return async actionContext =>
               {
                   CoreRequest.Types.GetApplicationConfigurationProperty request =
                       actionRequest.Core.GetApplicationConfigurationProperty;

                   #region Validation

                   Contract.RequiresEqual(CoreRequest.RequestOneofCase.GetApplicationConfigurationProperty.ToString(),
                                          actionRequest.Core.RequestCase.ToString());

                   #endregion

                   if(Log.IsDebugEnabled)
                   {
                       Log.Debug("Request received.");
                   }

                   // Both null and empty results from GetKey count as not found.
                   string key = ApplicationConfiguration.GetKey(request.Key);

                   if(!string.IsNullOrEmpty(key))
                   {
                       actionContext.CoreEvent.ActionReply.Core = new CoreReply
                                                                  {
                                                                          GetApplicationConfigurationProperty = new CoreReply.Types
                                                                                  .GetApplicationConfigurationProperty
                                                                          {
                                                                                  Value = key
                                                                          }
                                                                  };
                   } else
                   {
                       // In the not-found case only ExceptionInfo is set; the reply's Core stays
                       // unset, so callers must check ExceptionInfo rather than expect an empty
                       // value.
                       string exceptionMessage = "Property “" + request.Key + "“ Not Found";

                       actionContext.CoreEvent.ActionReply.ExceptionInfo = new ExceptionInfo
                                                                           {
                                                                                   Exception = new ExceptionInfo.Types.Exception
                                                                                               {
                                                                                                 Description = exceptionMessage
                                                                                               }
                                                                           };
                   }

                   await Task.CompletedTask;
               };
    }
}
