/*
 * Echoes a ComplexPayload through the monitor service and reports the returned payload together
 * with a success flag. The input converts the payload with its ToProtobuf into a ComplexEcho entry
 * of a MonitorRequest. The output converts it back with ComplexPayload.FromProtobuf and copies the
 * echo entry's Success flag. ComplexEchoClient stores callbacks and a cache mode from chained
 * setters. ExecuteAsync sends one request, then calls either the failure callback or the usage
 * cost and success callbacks, in that order.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Replies;

namespace Cydavio.Api.Schema.Client.Monitor;

public readonly struct ComplexEchoClientInput
{
    public ComplexPayload Payload { get; init; }

    public ComplexEchoClientInput(ComplexPayload payload)
    {
        Payload = payload;
    }

    /// <summary>
    /// Builds the request tree afresh on each call, so each ExecuteAsync run sends its own request
    /// objects.
    /// </summary>
    public Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        var services = new Cydavio.Api.Schema.Actions.Requests.Services();
        var monitorRequest = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest();
        var _complexEcho = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest.Types.ComplexEcho
        {
            Payload = this.Payload.ToProtobuf()
        };
        monitorRequest.ComplexEcho = _complexEcho;
        services.MonitorRequest = monitorRequest;
        return services;
    }
}

public readonly struct ComplexEchoClientOutput
{
    public ComplexPayload Payload { get; init; }
    /// <summary>
    /// Copied from the echo entry itself, not from the reply's success section. The success
    /// callback receives the output whether this flag is true or false.
    /// </summary>
    public bool Success { get; init; }

    public ComplexEchoClientOutput(ComplexPayload payload, bool success)
    {
        Payload = payload;
        Success = success;
    }

    /// <summary>
    /// Returns null, not an empty output, when the success section carries no ComplexEcho entry.
    /// ExecuteAsync then skips the success callback.
    /// </summary>
    public static ComplexEchoClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var complexEcho = actionReply.Success.Services.MonitorReply.ComplexEcho;
        if (complexEcho is null)
        {
            return null;
        }
        var output = new ComplexEchoClientOutput(
            ComplexPayload.FromProtobuf(complexEcho.Payload),
            complexEcho.Success
        );
        return output;
    }
}

public sealed class ComplexEchoClient
{
    private Func<ComplexEchoClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    /// <summary>
    /// Stays null unless WithCacheMode is called, and calling it twice keeps the later mode.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public ComplexEchoClientInput Input { get; }

    public ComplexEchoClient(CydavioApi cydavioApi, ComplexEchoClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public ComplexEchoClient OnSuccessAsync(Func<ComplexEchoClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public ComplexEchoClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public ComplexEchoClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public ComplexEchoClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? default;
        // Progress is switched off unconditionally because this client accepts no progress
        // callback.
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await this.CydavioApi.DispatchAsync(actionRequest, cancellationToken: cancellationToken);
        if (actionReply is null)
        {
            return;
        }

        // Checked before success, so a failed reply never reaches the usage cost or success
        // callbacks, even when no failure callback is registered.
        var failure = actionReply.Failure;
        if (failure is not null)
        {
            if (_onFailureAsync is not null)
            {
                var exceptionCode = ErrorCode.Unknown;
                var exceptionDescription = "No error context provided";
                var exceptionInfo = failure.ExceptionInfo;
                if (exceptionInfo is not null)
                {
                    var exception = exceptionInfo.Exception;
                    if (exception is not null)
                    {
                        exceptionCode = (ErrorCode)exception.Code;
                        exceptionDescription = string.IsNullOrEmpty(exception.Description) ? exceptionDescription : exception.Description;
                    }
                }
                // Receives the extracted pair, for example ErrorCode.Unknown and the fallback text
                // when the failure has no ExceptionInfo.
                await _onFailureAsync(exceptionCode, exceptionDescription);
            }
            return;
        }

        var success = actionReply.Success;
        if (success is not null && _onUsageCostAsync is not null)
        {
            await _onUsageCostAsync(success.UsageCost ?? new(), success.ServedFromCache);
        }

        var output = ComplexEchoClientOutput.FromServiceReply(actionReply);
        if (output is not null)
        {
            if (_onSuccessAsync is not null)
            {
                // output.Value unwraps the nullable struct after the null check above.
                await _onSuccessAsync(output.Value);
            }
        }
    }
}
