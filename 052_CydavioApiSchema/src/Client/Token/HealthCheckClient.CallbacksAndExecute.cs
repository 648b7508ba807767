/*
 * Sends a health-check action and reports the result through callbacks registered beforehand with
 * the fluent setters. Each setter stores one delegate and returns the same instance for chaining.
 * ExecuteAsync builds the request from the input, dispatches it through CydavioApi, then routes
 * the reply to the failure, usage-cost or success callback.
 */
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.Token;

internal sealed class HealthCheckClient
{
    public CydavioApi CydavioApi { get; }
    public HealthCheckClientInput Input { get; }

    private Func<HealthCheckClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    /// <summary>
    /// When this is left null, ExecuteAsync sends SkipCache, so by default the request asks to skip
    /// the cache.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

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

    /// <summary>
    /// A null reply from DispatchAsync ends the call silently. A failure reply runs only the
    /// failure callback and returns. Otherwise the usage-cost callback runs before the success
    /// callback.
    /// </summary>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(actionRequest, cancellationToken:cancellationToken);
        if (actionReply == null) { return; }
        
        var failure = actionReply.Failure;
        if (failure != null)
        {
            if (_onFailureAsync != null)
            {
                // Fallbacks for a failure without exception info. When an exception is present, it
                // overrides the code, and it overrides the description too unless that description
                // is empty.
                var errorCode = ErrorCode.Unknown;
                var errorDescription = "No error context provided";
                var exception = failure.ExceptionInfo?.Exception;
                if (exception != null)
                {
                    errorCode = (ErrorCode) exception.Code;
                    errorDescription = string.IsNullOrEmpty(exception.Description) ? errorDescription : exception.Description;
                }
                await _onFailureAsync(errorCode, errorDescription);
            }
            return;
        }
        
        var success = actionReply.Success;
        if (success != null)
        {
            if (_onUsageCostAsync != null)
            {
                // A null UsageCost is swapped for an empty instance, so the callback always gets
                // an object.
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
            }
        }

        // Runs even when Success is null; the output is then null and no success callback runs.
        var output = HealthCheckClientOutput.FromServiceReply(actionReply);
        if (output != null)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(output.Value);
            }
        }
    }
}
