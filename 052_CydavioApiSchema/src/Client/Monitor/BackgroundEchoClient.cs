/*
 * Runs one background echo call against CydavioApi, using chained setters that store optional
 * callbacks and a cache mode and return the same instance. ExecuteAsync reads those fields once,
 * builds the request from Input and dispatches it with the progress callback if one was set. It
 * then routes the reply to one outcome: the failure callback, or the usage cost callback followed
 * by the success callback. Registering a callback again replaces the earlier one. If the dispatch
 * yields no reply, no callback runs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Replies;

namespace Cydavio.Api.Schema.Client.Monitor;

public sealed class BackgroundEchoClient
{
    /// <summary>
    /// Also decides whether progress is requested at all: while this stays null, ExecuteAsync sets
    /// IgnoreProgress to true.
    /// </summary>
    private Func<uint, TimeSpan, Task>? _onProgressAsync;
    private Func<BackgroundEchoClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public BackgroundEchoClientInput Input { get; }

    public BackgroundEchoClient(CydavioApi cydavioApi, BackgroundEchoClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public BackgroundEchoClient OnProgressAsync(Func<uint, TimeSpan, Task> onProgressAsync)
    {
        _onProgressAsync = onProgressAsync;
        return this;
    }

    public BackgroundEchoClient OnSuccessAsync(Func<BackgroundEchoClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public BackgroundEchoClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public BackgroundEchoClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public BackgroundEchoClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        // Without WithCacheMode the enum's default value is sent, so CacheMode is assigned on
        // every request.
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? default;
        // Progress is requested only when a callback will receive it, and the same callback,
        // possibly null, is handed to DispatchAsync below.
        actionRequest.CloudContext.IgnoreProgress = _onProgressAsync is null;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await this.CydavioApi.DispatchAsync(actionRequest, _onProgressAsync, cancellationToken: cancellationToken);
        if (actionReply is null)
        {
            return;
        }

        // A failure ends the run, and the usage cost and success callbacks are skipped even when
        // no failure callback is registered.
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
                        // Example: Code 5 with an empty Description yields (ErrorCode)5 and the
                        // fallback text. A missing ExceptionInfo or Exception keeps
                        // ErrorCode.Unknown.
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
            // Runs before the success callback. A reply without UsageCost still passes a newly
            // constructed object, never null.
            await _onUsageCostAsync(success.UsageCost ?? new(), success.ServedFromCache);
        }

        // Null when the reply lacks the expected echo entry, and then ExecuteAsync ends without
        // calling the success callback.
        var output = BackgroundEchoClientOutput.FromServiceReply(actionReply);
        if (output is not null)
        {
            if (_onSuccessAsync is not null)
            {
                await _onSuccessAsync(output.Value);
            }
        }
    }
}
