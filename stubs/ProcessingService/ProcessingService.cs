// Replacement for the cloud processing service (the server of 052's ProcessingServiceClient), which
// can't be had here. GrpcServer<ProcessingService> (part 015) hosts it on the address that
// ASPNETCORE_URLS or RENVETIX_GRPC_UNIX_DOMAIN_SOCKET_FILE names. Each request that the program
// has an action processor for is turned into the program's own ActionRequest and handed to that
// processor; its progress goes back as Processing replies and its reply as Success (or Failure
// with the processor's error). A request that no processor handles fails with HANDLER_MISSING.
// The processor sends a [CloudNative] method on to the cloud (outside a test run); this service is
// that cloud, so it runs such a method here, through the processor's own run in place.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Grpc.Core;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using CloudRequest = Cydavio.Api.Schema.Actions.ActionRequest;
using CloudReply = Cydavio.Api.Schema.Actions.ActionReply;
using CloudExceptionCode = Cydavio.Api.Schema.Actions.ExceptionCode;
using CloudExceptionInfo = Cydavio.Api.Schema.Actions.ExceptionInfo;
using RequestServices = Cydavio.Api.Schema.Actions.Requests.Services;
using ReplyServices = Cydavio.Api.Schema.Actions.Replies.Services;

namespace RENVETIX.ElsaTia.Stubs.ProcessingService;

/// <summary>
/// The processing service: requests in, the program's action processors' replies out.
/// </summary>
public sealed class ProcessingService : Cydavio.Api.Schema.Server.ProcessingService.ProcessingServiceBase
{
    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

    /// <summary>
    /// The program's action processors that requests are handed to: one of each concrete
    /// <see cref="AsyncActionProcessor"/> that the program holds.
    /// </summary>
    private static readonly Lazy<IReadOnlyList<IAsyncActionProcessor>> LazyProcessors = new(() =>
    {
        Type[] types;
        try
        {
            types = typeof(AsyncActionProcessor).Assembly.GetTypes();
        }
        catch (System.Reflection.ReflectionTypeLoadException exception)
        {
            types = exception.Types.Where(type => type != null).ToArray()!;
        }

        return types
            .Where(type => typeof(AsyncActionProcessor).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            .Select(type =>
            {
                try
                {
                    return (IAsyncActionProcessor?)Activator.CreateInstance(type);
                }
                catch (Exception exception)
                {
                    Log.Warn(exception, "Action processor {Processor} is not available", type.Name);
                    return null;
                }
            })
            .Where(processor => processor != null)
            .Select(processor => processor!)
            .ToList();
    });

    private static IReadOnlyList<IAsyncActionProcessor> Processors => LazyProcessors.Value;

    /// <summary>
    /// The processor's run of a method in place (what it does with a [CloudNative] method in a test
    /// run, and with every other method that returns an action).
    /// </summary>
    private static readonly MethodInfo LocalMethodCall = typeof(AsyncActionProcessor)
        .GetMethod("LocalMethodCallAsync", BindingFlags.NonPublic | BindingFlags.Static)!;

    public override async Task Request(CloudRequest request, IServerStreamWriter<CloudReply> responseStream, ServerCallContext context)
    {
        var actionRequest = ToActionRequest(request);
        var processor = actionRequest is null ? null : Processors.FirstOrDefault(p => p.CanHandleRequest(actionRequest));
        if (actionRequest is null || processor is null)
        {
            await responseStream.WriteAsync(Failure(request, CloudExceptionCode.HandlerMissing,
                $"No action processor handles {DescribeRequest(request)}."));
            return;
        }

        // Progress arrives on the processor's thread; the stream takes one write at a time.
        using var writeLock = new SemaphoreSlim(1, 1);
        var progress = new ProgressSync<ActionReply>(progressReply =>
        {
            writeLock.Wait();
            try
            {
                responseStream.WriteAsync(new CloudReply
                {
                    ReplyId = request.RequestId,
                    StatusMessage = progressReply.StatusMessage ?? "",
                    Processing = new CloudReply.Types.Processing
                    {
                        ProgressPercent = (uint)Math.Clamp(progressReply.ProgressPercent, 0, 100),
                        EstimatedRemainingSeconds = progressReply.EstimatedRemainingSeconds
                    }
                }).GetAwaiter().GetResult();
            }
            finally
            {
                writeLock.Release();
            }
        });

        var reply = CloudNativeMethod(processor, actionRequest) is { } cloudNative
            ? await (Task<ActionReply>)LocalMethodCall.Invoke(null, new object[] { actionRequest, request.RequestId, cloudNative, context.CancellationToken })!
            : await processor.ProcessAsync(actionRequest, request.RequestId, progress, context.CancellationToken);
        Log.Info("Request {RequestId} handled by {Processor}", request.RequestId, processor.GetType().Name);

        await writeLock.WaitAsync();
        try
        {
            if (reply.ExceptionInfo?.Exception is { } exception)
            {
                await responseStream.WriteAsync(Failure(request, CloudExceptionCode.Unknown, exception.Description));
                return;
            }

            await responseStream.WriteAsync(new CloudReply
            {
                ReplyId = request.RequestId,
                StatusMessage = reply.StatusMessage ?? "",
                Success = new CloudReply.Types.Success { Services = ToReplyServices(request, reply) }
            });
        }
        finally
        {
            writeLock.Release();
        }
    }

    /// <summary>
    /// The processor's method for the request (named as the processor finds it: the request case of
    /// the category that the processor's name gives) when it is a [CloudNative] action, else null.
    /// </summary>
    private static MethodInfo? CloudNativeMethod(IAsyncActionProcessor processor, ActionRequest actionRequest)
    {
        var category = actionRequest.GetType().GetProperty(processor.GetType().Name[..^"ActionProcessor".Length])?.GetValue(actionRequest);
        var requestCase = category?.GetType().GetProperty("RequestCase")?.GetValue(category)?.ToString();
        var method = requestCase is null ? null : processor.GetType().GetMethod(requestCase);
        return method?.ReturnType == typeof(Func<AsyncActionContext, Task>) && method.IsDefined(typeof(CloudNativeAttribute), false) ? method : null;
    }

    /// <summary>
    /// The program's request for a cloud request, or null when the program has no processor for it.
    /// A simple echo is the core processor's echo test of the text, in one iteration.
    /// </summary>
    private static ActionRequest? ToActionRequest(CloudRequest request)
    {
        var services = request.Services;
        if (services?.ServiceCase == RequestServices.ServiceOneofCase.MonitorRequest
            && services.MonitorRequest.RequestCase == RequestServices.Types.MonitorRequest.RequestOneofCase.SimpleEcho)
        {
            return new ActionRequest
            {
                RequestId = request.RequestId,
                Core = new CoreRequest
                {
                    EchoTest = new CoreRequest.Types.EchoTest
                    {
                        Iterations = 1,
                        CustomData = ByteString.CopyFromUtf8(services.MonitorRequest.SimpleEcho.Hello)
                    }
                }
            };
        }

        return null;
    }

    /// <summary>The cloud reply's services for the program's reply to <paramref name="request"/>.</summary>
    private static ReplyServices ToReplyServices(CloudRequest request, ActionReply reply)
    {
        var echoed = reply.Core?.EchoTest?.CustomData.ToStringUtf8() ?? "";
        return new ReplyServices
        {
            MonitorReply = new ReplyServices.Types.MonitorReply
            {
                SimpleEcho = new ReplyServices.Types.MonitorReply.Types.SimpleEcho
                {
                    World = echoed,
                    Sentence = reply.StatusMessage ?? ""
                }
            }
        };
    }

    private static string DescribeRequest(CloudRequest request)
        => request.Services is null ? "an empty request" : request.Services.ServiceCase.ToString();

    private static CloudReply Failure(CloudRequest request, CloudExceptionCode code, string description) => new()
    {
        ReplyId = request.RequestId,
        Failure = new CloudReply.Types.Failure
        {
            ExceptionInfo = new CloudExceptionInfo
            {
                Exception = new CloudExceptionInfo.Types.Exception { Description = description, Code = code }
            }
        }
    };
}
