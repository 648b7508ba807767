/*
 * Wraps the monitor service's file URL check. CheckFileUrlClientInput nests the URL in a
 * MonitorRequest inside a Services request. CheckFileUrlClient dispatches that request and
 * interprets the reply, and CheckFileUrlClientOutput lifts the URL back out of the matching
 * MonitorReply entry. Callbacks and the cache mode are stored by chained setters and read once in
 * ExecuteAsync. ExecuteAsync invokes either the failure callback, or the usage cost callback
 * followed by the success callback, and it never requests progress for this call.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Replies;

namespace Cydavio.Api.Schema.Client.Monitor;

public readonly struct CheckFileUrlClientInput
{
    public string FileUrl { get; init; }

    public CheckFileUrlClientInput(string fileUrl)
    {
        FileUrl = fileUrl;
    }

    /// <summary>
    /// Builds a fresh three-level object on each call: Services holds a MonitorRequest whose
    /// CheckFileUrl entry carries FileUrl. Nothing from an earlier call is reused.
    /// </summary>
    public Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        var services = new Cydavio.Api.Schema.Actions.Requests.Services();
        var monitorRequest = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest();
        var _checkFileUrl = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest.Types.CheckFileUrl
        {
            FileUrl = this.FileUrl
        };
        monitorRequest.CheckFileUrl = _checkFileUrl;
        services.MonitorRequest = monitorRequest;
        return services;
    }
}

public readonly struct CheckFileUrlClientOutput
{
    public string FileUrl { get; init; }

    public CheckFileUrlClientOutput(string fileUrl)
    {
        FileUrl = fileUrl;
    }

    /// <summary>
    /// Reads the CheckFileUrl entry from the reply's success section. When that entry is absent it
    /// returns null, so the caller gets no output rather than an empty one.
    /// </summary>
    public static CheckFileUrlClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var checkFileUrl = actionReply.Success.Services.MonitorReply.CheckFileUrl;
        if (checkFileUrl is null)
        {
            return null;
        }
        var output = new CheckFileUrlClientOutput(
            checkFileUrl.FileUrl
        );
        return output;
    }
}

public sealed class CheckFileUrlClient
{
    private Func<CheckFileUrlClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    /// <summary>
    /// Null until WithCacheMode is called, and in that case ExecuteAsync sends the enum's default
    /// value.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public CheckFileUrlClientInput Input { get; }

    public CheckFileUrlClient(CydavioApi cydavioApi, CheckFileUrlClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public CheckFileUrlClient OnSuccessAsync(Func<CheckFileUrlClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public CheckFileUrlClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public CheckFileUrlClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public CheckFileUrlClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// Each callback is awaited in turn, so an exception thrown by one propagates out of
    /// ExecuteAsync and the later callbacks don't run.
    /// </summary>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? default;
        // This client has no progress callback, so progress reporting is always switched off and
        // DispatchAsync receives none.
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await this.CydavioApi.DispatchAsync(actionRequest, cancellationToken: cancellationToken);
        if (actionReply is null)
        {
            return;
        }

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
                        // An empty or missing Description keeps the fallback text, while the code
                        // still comes from the reply.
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
            await _onUsageCostAsync(success.UsageCost ?? new(), success.ServedFromCache);
        }

        // Parsed only after the failure check, so it reads the success section of a reply that
        // carried no failure.
        var output = CheckFileUrlClientOutput.FromServiceReply(actionReply);
        if (output is not null)
        {
            if (_onSuccessAsync is not null)
            {
                await _onSuccessAsync(output.Value);
            }
        }
    }
}
