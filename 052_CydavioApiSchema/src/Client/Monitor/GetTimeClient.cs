/*
 * Fetches the current time from the monitor service. GetTimeClientInput has no fields and builds
 * an empty GetTime request. GetTimeClient dispatches that request and routes the reply to failure,
 * usage-cost and success callbacks. GetTimeClientOutput converts the reply's timestamp to a
 * DateTime. When no cache mode is set, the request carries SkipCache instead of the enum's zero
 * value.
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
/// Carries no data, so default(GetTimeClientInput) and new GetTimeClientInput() build identical
/// requests.
/// </summary>
public readonly struct GetTimeClientInput
{

    public Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        return new Cydavio.Api.Schema.Actions.Requests.Services
        {
            MonitorRequest = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest
            {
                GetTime = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest.Types.GetTime
                {
                }
            }
        };
    }
}

public readonly struct GetTimeClientOutput
{
    public System.DateTime CurrentTime { get; init; }

    public GetTimeClientOutput(System.DateTime currentTime)
    {
        CurrentTime = currentTime;
    }

    /// <summary>
    /// Null when the reply has no GetTime entry. Otherwise CurrentTime goes through
    /// Timestamp.ToDateTime, which returns a UTC DateTime, so comparisons against local time need a
    /// conversion.
    /// </summary>
    public static GetTimeClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var serviceReply = actionReply.Success.Services.MonitorReply.GetTime;
        if (serviceReply == null) return null;
        return new GetTimeClientOutput(
            serviceReply.CurrentTime.ToDateTime()
        );
    }
}

public sealed class GetTimeClient
{
    public CydavioApi CydavioApi { get; }
    public GetTimeClientInput Input { get; }

    private Func<GetTimeClientOutput, Task> _onSuccessAsync;
    private Func<ErrorCode, string, Task> _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task> _onUsageCostAsync;

    public GetTimeClient(CydavioApi cydavioApi, GetTimeClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public GetTimeClient OnSuccessAsync(Func<GetTimeClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public GetTimeClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public GetTimeClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public GetTimeClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        // Without an override the request is sent with SkipCache; WithCacheMode replaces that
        // mode.
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(
            actionRequest,
            null,
            null,
            cancellationToken
        );

        // A null reply ends the call with no callback.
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
                        // Any numeric code is cast into ErrorCode, whether or not it names a
                        // member.
                        errorCode = (ErrorCode)exception.Code;
                        errorDescription = string.IsNullOrEmpty(exception.Description) ? errorDescription : exception.Description;
                    }
                }

                // The failure callback is awaited, and the method then returns without the
                // usage-cost or success callbacks.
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
                // An absent UsageCost is passed as an empty message; the second argument is
                // ServedFromCache.
                await _onUsageCostAsync(
                    success.UsageCost ?? new UsageCost(),
                    success.ServedFromCache
                );
            }
        }

        var clientOutput = GetTimeClientOutput.FromServiceReply(actionReply);
        if (clientOutput != null)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(clientOutput.Value);
            }
        }
    }
}
