/*
 * Runs a monitor health check and reports whether the service is healthy. HealthCheckClientInput
 * holds one Extensive flag, which is copied into the HealthCheck request. HealthCheckClient sends
 * that request through CydavioApi.DispatchAsync and sorts the reply into failure, usage-cost and
 * success callbacks. HealthCheckClientOutput carries the Healthy flag back. ExecuteAsync reads the
 * callbacks and cache mode when it starts, so they must be set first.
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
/// default(HealthCheckClientInput) has Extensive false and sends the same request as new
/// HealthCheckClientInput(false).
/// </summary>
public readonly struct HealthCheckClientInput
{
    public bool Extensive { get; init; }

    public HealthCheckClientInput(bool extensive)
    {
        Extensive = extensive;
    }

    public Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        return new Cydavio.Api.Schema.Actions.Requests.Services
        {
            MonitorRequest = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest
            {
                HealthCheck = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest.Types.HealthCheck
                {
                    Extensive = Extensive,
                }
            }
        };
    }
}

public readonly struct HealthCheckClientOutput
{
    public bool Healthy { get; init; }

    public HealthCheckClientOutput(bool healthy)
    {
        Healthy = healthy;
    }

    /// <summary>
    /// Null when the reply has no HealthCheck entry, and in that case no success callback runs.
    /// </summary>
    public static HealthCheckClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var serviceReply = actionReply.Success.Services.MonitorReply.HealthCheck;
        if (serviceReply == null) return null;
        return new HealthCheckClientOutput(
            serviceReply.Healthy
        );
    }
}

public sealed class HealthCheckClient
{
    public CydavioApi CydavioApi { get; }
    public HealthCheckClientInput Input { get; }

    /// <summary>
    /// Receives Healthy as reported, including false; an unhealthy result is not routed to the
    /// failure callback.
    /// </summary>
    private Func<HealthCheckClientOutput, Task> _onSuccessAsync;
    private Func<ErrorCode, string, Task> _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task> _onUsageCostAsync;

    public HealthCheckClient(CydavioApi cydavioApi, HealthCheckClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public HealthCheckClient OnSuccessAsync(Func<HealthCheckClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public HealthCheckClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public HealthCheckClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public HealthCheckClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        // SkipCache is sent unless WithCacheMode set another mode.
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(
            actionRequest,
            null,
            null,
            cancellationToken
        );

        // No reply means no callback at all.
        if (actionReply == null)
        {
            return;
        }

        var failure = actionReply.Failure;
        if (failure != null)
        {
            if (_onFailureAsync != null)
            {
                // For example, an exception with Code 5 and an empty Description reaches the
                // callback as (ErrorCode)5 together with the fallback text.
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
                await _onUsageCostAsync(
                    success.UsageCost ?? new UsageCost(),
                    success.ServedFromCache
                );
            }
        }

        // A reply with Healthy false still lands here and reaches the success callback; only the
        // failure branch goes to OnFailureAsync.
        var clientOutput = HealthCheckClientOutput.FromServiceReply(actionReply);
        if (clientOutput != null)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(clientOutput.Value);
            }
        }
    }
}
