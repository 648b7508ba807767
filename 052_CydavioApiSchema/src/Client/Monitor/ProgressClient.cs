/*
 * Sends a Progress request carrying RuntimeSeconds and returns the CompleteIterations count from
 * the reply. Progress updates can optionally be received along the way. ProgressClientInput builds
 * the request, ProgressClient dispatches it and routes updates, failure, usage cost and success to
 * the stored callbacks, and ProgressClientOutput carries the count. Unlike the other monitor
 * clients, this one passes its progress callback to DispatchAsync. Progress is requested only when
 * that callback was set before ExecuteAsync.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using Grpc.Net.Client;
using Cydavio.Api.Schema.Actions;
using static Cydavio.Api.Schema.Actions.Replies.Services.Types;
using Empty = Google.Protobuf.WellKnownTypes.Empty;
using Monitor_Types_Person_Types_Sex = Cydavio.Api.Schema.Actions.Person.Types.Sex;

namespace Cydavio.Api.Schema.Client.Monitor;

/// <summary>
/// RuntimeSeconds is a uint, so negative values cannot be expressed; the default is 0.
/// </summary>
public readonly struct ProgressClientInput
{
    public uint RuntimeSeconds { get; init; }

    public ProgressClientInput(uint runtimeSeconds)
    {
        RuntimeSeconds = runtimeSeconds;
    }

    public Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        return new Cydavio.Api.Schema.Actions.Requests.Services
        {
            MonitorRequest = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest
            {
                Progress = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest.Types.Progress
                {
                    RuntimeSeconds = RuntimeSeconds,
                }
            }
        };
    }
}

public readonly struct ProgressClientOutput
{
    public uint CompleteIterations { get; init; }

    public ProgressClientOutput(uint completeIterations)
    {
        CompleteIterations = completeIterations;
    }

    /// <summary>
    /// Null when the reply has no Progress entry, and then the success callback is skipped.
    /// </summary>
    public static ProgressClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var serviceReply = actionReply.Success.Services.MonitorReply.Progress;
        if (serviceReply == null) return null;
        return new ProgressClientOutput(
            serviceReply.CompleteIterations
        );
    }
}

public sealed class ProgressClient
{
    public CydavioApi CydavioApi { get; }
    public ProgressClientInput Input { get; }

    /// <summary>
    /// DispatchAsync supplies this callback's arguments. While it is null, the request is sent with
    /// progress ignored.
    /// </summary>
    private Func<uint, TimeSpan, Task> _onProgressAsync;
    private Func<ProgressClientOutput, Task> _onSuccessAsync;
    private Func<ErrorCode, string, Task> _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task> _onUsageCostAsync;

    public ProgressClient(CydavioApi cydavioApi, ProgressClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Must be set before ExecuteAsync, since it decides both IgnoreProgress and the handler passed
    /// to DispatchAsync.
    /// </summary>
    public ProgressClient OnProgressAsync(Func<uint, TimeSpan, Task> onProgressAsync)
    {
        _onProgressAsync = onProgressAsync;
        return this;
    }

    public ProgressClient OnSuccessAsync(Func<ProgressClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public ProgressClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public ProgressClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public ProgressClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        // With no OnProgressAsync call, IgnoreProgress is true and null is passed below. After
        // OnProgressAsync(f), it is false and f is passed, so the flag and the handler stay in
        // step.
        actionRequest.CloudContext.IgnoreProgress = (_onProgressAsync == null);
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(
            actionRequest,
            _onProgressAsync,
            null,
            cancellationToken
        );

        if (actionReply == null)
        {
            return;
        }

        var failure = actionReply.Failure;
        if (failure != null)
        {
            if (_onFailureAsync != null)
            {
                var errorCode = ErrorCode.Unknown;
                var errorDescription = "No error context provided";
                var exceptionInfo = failure.ExceptionInfo;
                if (exceptionInfo != null)
                {
                    var exception = exceptionInfo.Exception;
                    if (exception != null)
                    {
                        errorCode = (ErrorCode)exception.Code;
                        errorDescription = string.IsNullOrEmpty(exception.Description) ? errorDescription : exception.Description;
                    }
                }

                // Failure ends the call here, so neither usage cost nor CompleteIterations is
                // reported.
                await _onFailureAsync(
                    errorCode,
                    errorDescription
                );
            }

            return;
        }

        var success = actionReply.Success;
        if (success != null)
        {
            if (_onUsageCostAsync != null)
            {
                // An absent UsageCost is passed as an empty message, and the usage-cost callback
                // finishes before the success callback starts.
                await _onUsageCostAsync(
                    success.UsageCost ?? new UsageCost(),
                    success.ServedFromCache
                );
            }
        }

        var clientOutput = ProgressClientOutput.FromServiceReply(actionReply);
        if (clientOutput != null)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(clientOutput.Value);
            }
        }
    }
}
