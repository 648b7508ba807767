/*
 * Sends one request to push back a token's expiration and reports the outcome through optional
 * async callbacks. ExtendTokenClientInput turns the token text and new expiry into the nested
 * Services/TokenRequest message. ExtendTokenClient wraps that message in an action request,
 * dispatches it through CydavioApi, and routes the reply to the failure, usage-cost or success
 * callback. Callbacks and the cache mode are read when ExecuteAsync runs, so they must be set
 * before that call.
 */
using Google.Protobuf.WellKnownTypes;
using Cydavio.Api.Schema.Actions;
using GimmeTokens = Cydavio.Api.Schema.Actions.Requests.Services.Types.TokenRequest.Types.ExtendToken;

namespace Cydavio.Api.Schema.Client.Token;

internal readonly record struct ExtendTokenClientInput
{
    public string? HumanReadableToken { get; init; }
    public DateTime NewExpirationTimestamp { get; init; }

    public ExtendTokenClientInput(string humanReadableToken, DateTime newExpirationTimestamp)
    {
        HumanReadableToken = humanReadableToken;
        NewExpirationTimestamp = newExpirationTimestamp;
    }

    /// <summary>
    /// A null token becomes "" because protobuf string fields reject null. ToTimestamp accepts only
    /// a DateTime of kind Utc and throws ArgumentException otherwise, so a default or local expiry
    /// fails here before anything is sent.
    /// </summary>
    public global::Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest() => new()
    {
        TokenRequest = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.TokenRequest
        {
            ExtendToken = new GimmeTokens
            {
                HumanReadableToken = HumanReadableToken ?? string.Empty,
                NewExpirationTimestamp = NewExpirationTimestamp.ToTimestamp(),
            }
        }
    };
}


internal sealed class ExtendTokenClient
{
    public CydavioApi CydavioApi { get; }
    public ExtendTokenClientInput Input { get; }

    public ExtendTokenClient(CydavioApi cydavioApi, ExtendTokenClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Each On... and With... setter replaces any value set before it and returns this, so the
    /// calls can be chained.
    /// </summary>
    private Func<Task>? _onSuccessAsync;
    public ExtendTokenClient OnSuccessAsync(Func<Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    public ExtendTokenClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    public ExtendTokenClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }
    
    
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;
    public ExtendTokenClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var request = ActionRequestExtensions.CreateActionRequest();
        // Without an override, the request skips the cache. Progress reporting is turned off for
        // this single request.
        request.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        request.CloudContext.IgnoreProgress = true;
        request.Services = Input.ToServiceRequest();

        
        var reply = await CydavioApi.DispatchAsync(
            request
            ,null
            ,null
            ,cancellationToken);
        
        // A null reply ends the call quietly, with no callback invoked.
        if (reply is null)
            return;

        if (reply.Failure is not null)
        {
            if (_onFailureAsync is not null)
            {
                // If the failure has no exception info, the callback gets ErrorCode.Unknown and
                // the default text. If an exception is present, its Code is cast straight to
                // ErrorCode, but an empty Description still keeps the default text.
                var errorCode = ErrorCode.Unknown;
                var errorContext = "No error context provided";
                var exception = reply.Failure.ExceptionInfo?.Exception;
                if (exception is not null)
                {
                    errorCode = (ErrorCode)exception.Code;
                    errorContext = string.IsNullOrEmpty(exception.Description) ? errorContext : exception.Description;
                }
                await _onFailureAsync(errorCode, errorContext);
            }
            return; 
        }

        if (reply.Success is not null && _onUsageCostAsync is not null)
        {
            await _onUsageCostAsync(reply.Success.UsageCost ?? new UsageCost(), reply.Success.ServedFromCache);
        }
        
        // The success callback runs whenever no Failure came back, even if Success is absent,
        // because there is no result payload to check.
        if (_onSuccessAsync is not null)
        {
            await _onSuccessAsync();
        }
    }
}
