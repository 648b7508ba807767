/*
 * Sends one monitor echo request built from Input through CydavioApi and hands the reply to
 * whichever callbacks were registered. The fluent setters only store a callback or cache mode in a
 * field and return the same instance, so they must be called before ExecuteAsync, which reads
 * those fields when it runs. A failure reply reaches only the failure callback. Otherwise the
 * usage cost callback runs first, and the success callback follows once the reply converts to an
 * output.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Monitor;
public sealed class EchoArrayTypesClient
{
    public CydavioApi CydavioApi { get;  }
    public EchoArrayTypesClientInput Input { get;  }

    public EchoArrayTypesClient(
        CydavioApi cydavioApi,
        EchoArrayTypesClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    private Func<EchoArrayTypesClientOutput, Task>? _onSuccessAsync;

    public EchoArrayTypesClient OnSuccessAsync(
        Func<EchoArrayTypesClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    private Func<ErrorCode, string?, Task>? _onFailureAsync;

    public EchoArrayTypesClient OnFailureAsync(
        Func<ErrorCode, string?, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    /// <summary>
    /// Null means no cache mode was chosen; ExecuteAsync then sends the enum's default value.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;

    public EchoArrayTypesClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    private Func<UsageCost, bool, Task>? _onUsageCostAsync;
    public EchoArrayTypesClient OnUsageCostAsync(
        Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions
            .CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? default;
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(actionRequest, cancellationToken: cancellationToken);
        // A null reply ends the call without invoking any callback.
        if (actionReply is null)
            return;

        if (actionReply.Failure is {} failure)
        {
            if (_onFailureAsync is not null)
            {
                // These fallbacks are used when the failure carries no exception; a present
                // exception with an empty description keeps the fallback text but still supplies
                // its code.
                var errorCode = ErrorCode.Unknown;
                var errorDescription = "No error context provided";

                if (failure.ExceptionInfo is {} exceptionInfo)
                {
                    if (exceptionInfo.Exception is {} exception)
                    {
                        errorCode = (ErrorCode)exception.Code;
                        errorDescription = string.IsNullOrEmpty(exception.Description) ? errorDescription : exception.Description;
                    }
                }
                await _onFailureAsync(errorCode, errorDescription);
            }

            return;
        }

        if (actionReply.Success is {} success)
        {
            if (_onUsageCostAsync is not null)
            {
                // A missing usage cost is replaced by a new instance so the callback receives an
                // object, paired with the flag telling whether the reply came from cache.
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
            }
        }

        if (EchoArrayTypesClientOutput.FromServiceReply(actionReply) is {} serviceReply)
        {
            if (_onSuccessAsync is not null)
            {
                await _onSuccessAsync(serviceReply);
            }
        }

        return;
    }
}
