using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using Google.Protobuf;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.ProcessingCloud;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;
using static RENVETIX.ElsaTia.Common.Contract;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

public abstract class AsyncActionProcessor : IAsyncActionProcessor
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    private static readonly ConcurrentDictionary<string, AsyncActionContext> AsyncActionContexts = new();

    public static CultureInfo CurrentCulture { get; set; } = CultureInfo.CurrentCulture;

    /// <summary>
    /// Sync conversion of the action request into an action reply.
    /// </summary>
    /// <param name="actionRequest"></param>
    /// <param name="progress"></param>
    /// <returns></returns>
    public ActionReply Process(ActionRequest actionRequest, IProgress<ActionReply> progress)
    {
        ActionReply actionReply = new ();

        try
        {
            string actionIdentifier = actionRequest.RequestId;
            actionReply = ProcessAsync(actionRequest, actionIdentifier, progress).GetAwaiter().GetResult();
        }
        catch (Exception exception)
        {
            actionReply.ExceptionInfo = exception.ToExceptionInfo();
        }

        return actionReply;
    }

    private string? CategoryName
    {
        get
        {
            string name = GetType().Name;
            RequiresTrue(condition: name.EndsWith(value: "ActionProcessor"), name: "Subclasses of AsyncActionProcessor should end with ActionProcessor");

            return name[..^"ActionProcessor".Length];
        }
    }

    public bool CanHandleRequest(ActionRequest actionRequest)
    {
        return actionRequest.GetType().GetProperty(name: CategoryName!)?.GetValue(obj: actionRequest) != null;
    }

    /// <summary>
    /// Cloud native async conversion of the action request into an action reply.
    /// </summary>
    /// <param name="actionRequest"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<ActionReply> ProcessAsync(ActionRequest actionRequest, string actionIdentifier, CancellationToken cancellationToken = default)
    {
        return await ProcessAsync(actionRequest, actionIdentifier, progress: null, cancellationToken);
    }

    public async Task<ActionReply> ProcessAsync(ActionRequest actionRequest, string actionIdentifier, IProgress<ActionReply>? progress, CancellationToken cancellationToken = default)
    {
        object? categoryInstance = actionRequest.GetType().GetProperty(name: CategoryName!)?.GetValue(actionRequest);
        object? requestCase = categoryInstance?.GetType().GetProperty(name: "RequestCase")?.GetValue(categoryInstance);
        RequiresNotNull(value: requestCase, name: $"Could not get RequestCase from {categoryInstance}");

        string? methodName = requestCase?.ToString();
        if (methodName != null)
        {
            MethodInfo? methodInfo = GetType().GetMethod(name: methodName);
            if (methodInfo != null)
            {
                string message = string.Empty;
                Stopwatch? stopwatch = null;
                if (Log.IsTraceEnabled)
                {
                    stopwatch = new Stopwatch();
                    stopwatch.Start();
                    message = $"{GetType().ToString().Split(separator: ".").Last()}.{methodName}({actionRequest.RequestId})";
                    Log.Trace("Calling {Message}…", message);
                }

                ActionReply? actionReply = await CallMethodAsync(method: methodInfo, actionRequest: actionRequest, actionIdentifier: actionIdentifier, progress: progress, cancellationToken: cancellationToken) as ActionReply;
                if (actionReply != null)
                {
                    if (stopwatch != null)
                    {
                        stopwatch.Stop();
                        Log.Trace("Finished {Message}, took {StopwatchElapsedMilliseconds} ms", message, stopwatch.ElapsedMilliseconds);
                    }

                    return actionReply;
                }
            }
        }

        throw new ArgumentOutOfRangeException($"Could not determine correct method to call for {actionRequest}.");
    }

    private static async Task<object?> CallMethodAsync(MethodBase method, ActionRequest actionRequest, string? actionIdentifier, IProgress<ActionReply>? progress, CancellationToken cancellationToken = default)
    {
        Thread.CurrentThread.CurrentCulture = CurrentCulture;

        try
        {
            if (
                method is MethodInfo methodInfo && methodInfo.ReturnType == typeof(Func<AsyncActionContext, Task>)
                && !UnitTestDetector.IsInUnitTest
                && methodInfo.GetCustomAttributes(typeof(CloudNativeAttribute), false).Length != 0)
            {
                return await RemoteMethodCallAsync(actionRequest: actionRequest, actionIdentifier: actionIdentifier!, cancellationToken);
            }

            if (method is MethodInfo methodInfoAsync && methodInfoAsync.ReturnType == typeof(Func<AsyncActionContext, Task>))
            {
                return await LocalMethodCallAsync(actionRequest, actionIdentifier!, methodInfoAsync, cancellationToken);
            }

            object[] parameters = new object[] { actionRequest };
            int parameterCount = method.GetParameters().Length;

            if (progress != null && parameterCount == 2)
            {
                parameters = new object[] { actionRequest, progress };
            }
            else if (parameterCount != 1)
            {
                throw new ArgumentException("Method " + method.Name + " has an invalid number of parameters.");
            }

            return method.Invoke(obj: null, parameters: parameters);
        }
        catch (Exception exception)
        {
            // Could not convert to ActionReply, return error as ActionReply
            Exception cause = exception.InnerException ?? exception;
            Log.Fatal(exception: cause, message: "Exception occurred while converting to ActionReply");
            return actionRequest.CreateActionReply(exception: cause);
        }
    }

    private static async Task<ActionReply> LocalMethodCallAsync(
        ActionRequest actionRequest,
        string actionIdentifier,
        MethodBase methodInfo,
        CancellationToken cancellationToken = default)
    {
        return await ExecuteActionRequestAsync(actionRequest: actionRequest, actionIdentifier: actionIdentifier, asyncAction: (
            async Task (actionContext) =>
            {
                object[] parameters = { actionRequest };
                actionContext.IsCloudNative = methodInfo.GetCustomAttributes(typeof(CloudNativeAttribute), false).Length != 0;
                if (methodInfo.Invoke(obj: null, parameters: parameters) is Func<AsyncActionContext, Task> methodTask)
                {
                    await methodTask(actionContext);
                }
                else
                {
                    throw new ArgumentException("Method " + methodInfo.Name + " has an invalid return type.");
                }
            }), cancellationToken);
    }

    private static async Task<ActionReply> RemoteMethodCallAsync(
        ActionRequest actionRequest,
        string actionIdentifier,
        CancellationToken cancellationToken = default)
    {
        return await ExecuteActionRequestAsync(actionRequest: actionRequest, actionIdentifier: actionIdentifier, asyncAction: async actionContext =>
        {
            IAuthorizedBackend authorizedBackend = IAuthorizedBackend.Global ?? throw new InvalidOperationException("No authorized backend found.");
            await authorizedBackend.AttachAuthorizationAsync(actionRequest, cancellationToken: cancellationToken);

            IAsyncRequestDispatcher dispatcher = IAsyncRequestDispatcher.Global ?? throw new InvalidOperationException("No action dispatcher found.");

            actionRequest.CreateAuthenticatedStorageProvider(authorizedBackend);

            AsyncActionProgress progress = new (actionContext);

            CacheMode cacheMode = actionRequest.CloudContext == null ? CacheMode.Default : actionRequest.CloudContext.CacheMode switch
            {
                ActionRequest.Types.CloudContext.Types.CacheMode.Default => CacheMode.Default,
                ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache => CacheMode.SkipCache,
                ActionRequest.Types.CloudContext.Types.CacheMode.RealTimeProcessing => CacheMode.RealTimeProcessing,
                _ => throw new ArgumentOutOfRangeException()
            };

            (CoreEvent? coreEvent, DataSource? dataSource) = await dispatcher.ExecuteAsync<ActionRequest, CoreEvent>(actionRequest, CoreEvent.Parser, cacheMode, TimeSpan.FromMinutes(10), progress, cancellationToken);
            if (coreEvent == null)
            {
                throw new InvalidOperationException("No core event found.");
            }

            actionContext.CoreEvent.ActionReply = coreEvent.ActionReply;

            actionContext.CoreEvent.ActionReply.ActionIdentifier = actionContext.Identifier;
        }, cancellationToken);
    }

    private static async Task<ActionReply> ExecuteActionRequestAsync(ActionRequest actionRequest, string actionIdentifier, Func<AsyncActionContext, Task> asyncAction, CancellationToken cancellationToken = default)
    {
        bool attachLogToResponse = actionRequest.CloudContext is { AttachLogToResponse: true };
        AsyncActionContext actionContext = new (actionIdentifier: actionIdentifier, attachLogToResponse: attachLogToResponse, ownerId: actionRequest.AuthorizedBackend()?.DisplayId);

        AsyncActionContexts.TryAdd(key: actionContext.Identifier, value: actionContext);
        using CancellationTokenRegistration cancellationRegistration = cancellationToken.Register(() => actionContext.Cancel());

        ActionReply result = new ()
        {
            ReplyId = actionRequest.RequestId,
            ActionIdentifier = actionContext.Identifier,
            ProgressPercent = 100,
            Complete = true
        };

        try
        {
            actionContext.CurrentStatus = AsyncActionContext.Status.Running;

            await asyncAction(actionContext);

            actionContext.CurrentStatus = AsyncActionContext.Status.Finished;

            actionContext.MoveToActionReply(actionRequest: actionRequest, actionReply: result);
        }
        catch (Exception exception)
        {
            await Console.Error.WriteLineAsync($"💔 {exception}");

            Log.Fatal("Stack trace: {StackTrace}", exception.StackTrace);
            Log.Fatal(exception, "Exception occurred while executing async action {ActionContext}", actionContext.Identifier);
            actionContext.Exception = exception;
            actionContext.CurrentStatus = AsyncActionContext.Status.Failed;
            actionContext.MoveToActionReply(actionRequest: actionRequest, actionReply: result);
        }
        finally
        {
            AsyncActionContexts.TryRemove(key: actionContext.Identifier, value: out _);
        }

        return result;
    }

    protected static void ShutdownBackgroundActions(bool cancelAll = false)
    {
        int pendingActionCount;
        do
        {
            pendingActionCount = 0;
            foreach (AsyncActionContext actionContext in AsyncActionContexts.Values)
            {
                if (actionContext.CurrentStatus != AsyncActionContext.Status.Running)
                {
                    continue;
                }

                if (cancelAll)
                {
                    actionContext.Cancel();
                }
                else
                {
                    pendingActionCount++;
                }
            }

            if (pendingActionCount > 0)
            {
                Log.Info("Waiting for {RunningActionCount} actions to finish.", pendingActionCount);
                Thread.Sleep(10);
            }
        } while (pendingActionCount > 0);
    }

    protected static AsyncActionContext? GetActionContext(string identifier)
    {
        return AsyncActionContexts.TryGetValue(key: identifier, value: out AsyncActionContext? asyncActionContext)
            ? asyncActionContext
            : null;
    }
}
