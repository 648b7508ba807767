/*
 * Runs one rate-limiter create call through CydavioApi and reports the outcome to optional async
 * callbacks. A caller builds the client with its input, registers handlers through the chaining
 * setters, then awaits ExecuteAsync. ExecuteAsync builds the action request, dispatches it, and
 * takes one path only: nothing on a null reply, the failure handler on a failure, or else the
 * usage-cost handler followed by the success handler.
 */
namespace Cydavio.Api.Schema.Client.RateLimiter;

using Actions;
using ActionRequest = Actions.ActionRequest;

internal sealed class CreateRateLimitClient
{
    private Func<CreateRateLimitClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public CreateRateLimitClientInput Input { get; }

    public CreateRateLimitClient(CydavioApi cydavioApi, CreateRateLimitClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Each setter stores its handler in a field and returns this so calls can chain. Calling one
    /// twice keeps only the last handler.
    /// </summary>
    public CreateRateLimitClient OnSuccessAsync(Func<CreateRateLimitClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public CreateRateLimitClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public CreateRateLimitClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public CreateRateLimitClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        // Build action request
        var action = ActionRequestExtensions.CreateActionRequest();
        // Without an override the request uses SkipCache, and progress reporting is switched off
        // on every request.
        action.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        action.CloudContext.IgnoreProgress = true;
        action.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(action, cancellationToken: cancellationToken);

        // A null reply ends the call quietly: no handler runs, so the caller is not told of the
        // outcome.
        if (actionReply == null)
        {
            return;
        }

        // Handle failure
        var failure = actionReply.Failure;

        if (failure != null)
        {
            if (_onFailureAsync != null)
            {
                // These defaults stand when the failure carries no exception details. A present
                // but empty Description also keeps the default message, while the exception's code
                // is cast by number to ErrorCode.
                var code = ErrorCode.Unknown;
                var message = "No error context provided";

                var exceptionInfo = failure.ExceptionInfo;
                
                if (exceptionInfo != null)
                {
                    var exception = exceptionInfo.Exception;
                    
                    if (exception != null)
                    {
                        code = (ErrorCode)exception.Code;
                        message = string.IsNullOrEmpty(exception.Description) ? message : exception.Description;
                    }
                }
                
                await _onFailureAsync(code, message);
            }
            
            return;
        }

        // Handle usage cost
        var success = actionReply.Success;

        if (success is { } && _onUsageCostAsync != null)
        {
            await _onUsageCostAsync(success.UsageCost ?? new(), success.ServedFromCache);
        }

        // Handle success
        var successResult = CreateRateLimitClientOutput.FromServiceReply(actionReply);

        if (successResult is { } result && _onSuccessAsync != null)
        {
            await _onSuccessAsync(result);
        }
    }
}
