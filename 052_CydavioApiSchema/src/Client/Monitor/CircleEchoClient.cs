/*
 * Sends a circle to the monitor service's echo operation and hands back the circle from the reply.
 * The client-side Circle struct converts to and from the schema's Actions.Circle by copying
 * Radius. CircleEchoClientInput wraps the converted circle in a MonitorRequest, and
 * CircleEchoClientOutput converts the echoed circle back. CircleEchoClient gathers callbacks and
 * an optional cache mode through chained setters. ExecuteAsync then dispatches the request without
 * progress and routes the reply either to the failure callback or to the usage cost and success
 * callbacks.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Replies;

namespace Cydavio.Api.Schema.Client.Monitor;

/// <summary>
/// Mutable value type: Radius can be set after construction. Because the struct is copied into the
/// input by value, later edits to a local Circle do not reach an input already built from it.
/// </summary>
public struct Circle
{
    public int Radius { get; set; }

    public Circle(int radius)
    {
        Radius = radius;
    }

    /// <summary>
    /// Creates a new schema object on each call, so the returned message shares nothing with this
    /// struct. Example: new Circle(3).ToProtobuf() gives an Actions.Circle with Radius 3.
    /// </summary>
    public Cydavio.Api.Schema.Actions.Circle ToProtobuf()
    {
        var circle = new Cydavio.Api.Schema.Actions.Circle
        {
            Radius = this.Radius,
        };
        return circle;
    }

    /// <summary>
    /// Reverse of ToProtobuf. Only Radius is read, so a round trip keeps the value unchanged.
    /// </summary>
    public static Circle FromProtobuf(Cydavio.Api.Schema.Actions.Circle circle)
    {
        var result = new Circle(
            circle.Radius
        );
        return result;
    }
}

public readonly struct CircleEchoClientInput
{
    public Circle Circle { get; init; }

    public CircleEchoClientInput(Circle circle)
    {
        Circle = circle;
    }

    public Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        var services = new Cydavio.Api.Schema.Actions.Requests.Services();
        var monitorRequest = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest();
        // The conversion happens when the request is built, so the Radius sent is the one held in
        // Input when ExecuteAsync runs.
        var _circleEcho = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest.Types.CircleEcho
        {
            Circle = this.Circle.ToProtobuf()
        };
        monitorRequest.CircleEcho = _circleEcho;
        services.MonitorRequest = monitorRequest;
        return services;
    }
}

public readonly struct CircleEchoClientOutput
{
    public Circle Circle { get; init; }

    public CircleEchoClientOutput(Circle circle)
    {
        Circle = circle;
    }

    public static CircleEchoClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var circleEcho = actionReply.Success.Services.MonitorReply.CircleEcho;
        if (circleEcho is null)
        {
            return null;
        }
        var output = new CircleEchoClientOutput(
            Cydavio.Api.Schema.Client.Monitor.Circle.FromProtobuf(circleEcho.Circle)
        );
        return output;
    }
}

public sealed class CircleEchoClient
{
    private Func<CircleEchoClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public CircleEchoClientInput Input { get; }

    public CircleEchoClient(CydavioApi cydavioApi, CircleEchoClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public CircleEchoClient OnSuccessAsync(Func<CircleEchoClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public CircleEchoClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public CircleEchoClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public CircleEchoClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? default;
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        // Only the cancellation token is passed along. It is not forwarded to any of the
        // callbacks.
        var actionReply = await this.CydavioApi.DispatchAsync(actionRequest, cancellationToken: cancellationToken);
        if (actionReply is null)
        {
            return;
        }

        // A failure is checked first, so a reply that carries one never reaches the usage cost or
        // success callbacks.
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
                await _onFailureAsync(exceptionCode, exceptionDescription);
            }
            return;
        }

        var success = actionReply.Success;
        if (success is not null && _onUsageCostAsync is not null)
        {
            // The bool argument is the reply's ServedFromCache flag exactly as received.
            await _onUsageCostAsync(success.UsageCost ?? new(), success.ServedFromCache);
        }

        var output = CircleEchoClientOutput.FromServiceReply(actionReply);
        // When the success section has no CircleEcho entry, the run finishes with only the usage
        // cost callback having fired.
        if (output is not null)
        {
            if (_onSuccessAsync is not null)
            {
                await _onSuccessAsync(output.Value);
            }
        }
    }
}
