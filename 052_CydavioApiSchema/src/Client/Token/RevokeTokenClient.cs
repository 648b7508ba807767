/*
 * Revokes one token given its human-readable form. The input record wraps the token in a
 * RevokeToken request. RevokeTokenClient sends it through CydavioApi and reports failure, usage
 * cost and success through callbacks set beforehand with its chaining setters. No data is read
 * back from a successful reply.
 */
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;
using static Cydavio.Api.Schema.Actions.Requests.Services.Types;

namespace Cydavio.Api.Schema.Client.Token;

internal readonly record struct RevokeTokenClientInput(string? HumanReadableToken)
{
    /// <summary>
    /// A null token is sent as an empty string, because protobuf string fields reject null.
    /// </summary>
    public Services ToServiceRequest()
    {
        var services = new Services
        {
            TokenRequest = new TokenRequest
            {
                RevokeToken = new TokenRequest.Types.RevokeToken
                {
                    HumanReadableToken = HumanReadableToken ?? string.Empty,
                }
            }
        };
        return services;
    }
}

internal sealed class RevokeTokenClient
{
    public CydavioApi CydavioApi { get; }
    public RevokeTokenClientInput Input { get; }

    /// <summary>
    /// Takes no arguments, because revoking produces no output to hand over.
    /// </summary>
    private Func<Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public RevokeTokenClient(CydavioApi cydavioApi, RevokeTokenClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }
    
    public RevokeTokenClient OnSuccessAsync(Func<Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public RevokeTokenClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }
    
    public RevokeTokenClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }
    
    public RevokeTokenClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// Callbacks fire in order: either failure, or usage cost followed by success. A null reply
    /// returns quietly with none of them run.
    /// </summary>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        // Without an override, the request asks to skip the cache.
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
                // Fallback code and message for a failure without exception info. An exception
                // replaces the code, and it replaces the message unless its description is empty.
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
                // A missing usage cost is passed as a new empty UsageCost.
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
            }
        }

        
        // Runs whenever the reply is non-null and has no Failure, even if Success is null, because
        // there is no output to check first.
        if (_onSuccessAsync != null)
        {
            await _onSuccessAsync();
        }
    }
}
