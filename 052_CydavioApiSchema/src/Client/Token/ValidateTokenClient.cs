/*
 * Checks one human-readable token and returns its metadata. The input record wraps the token in a
 * ValidateToken request. ValidateTokenClient dispatches it through CydavioApi with callbacks
 * stored by its fluent setters. The output record converts the returned protobuf metadata with
 * TokenMetadata.FromProtobuf.
 */
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;
using static Cydavio.Api.Schema.Actions.Requests.Services.Types;

namespace Cydavio.Api.Schema.Client.Token;

internal readonly record struct ValidateTokenClientInput(string? HumanReadableToken)
{
    /// <summary>
    /// A null token is sent as an empty string, because protobuf string fields cannot hold null.
    /// </summary>
    public Services ToServiceRequest()
    {
        var services = new Services
        {
            TokenRequest = new TokenRequest
            {
                ValidateToken = new TokenRequest.Types.ValidateToken
                {
                    HumanReadableToken = HumanReadableToken ?? string.Empty,
                }
            }
        };
        return services;
    }
}

internal readonly record struct ValidateTokenClientOutput(TokenMetadata TokenMetadata)
{
    public static ValidateTokenClientOutput? FromServiceReply(ActionReply actionReply)
    {
        // Null when the reply has no Success or no validate-token result.
        var reply = actionReply.Success?.Services?.TokenReply?.ValidateToken;
        if (reply == null)
        {
            return null;
        }

        // The conversion yields UTC timestamps, and empty strings rather than null for unset text
        // fields.
        return new ValidateTokenClientOutput
        (
            Client.Token.TokenMetadata.FromProtobuf(reply.TokenMetadata)
        );
    }
}

internal sealed class ValidateTokenClient
{
    public CydavioApi CydavioApi { get; }
    public ValidateTokenClientInput Input { get; }

    /// <summary>
    /// Receives the converted metadata. Each fluent setter replaces any delegate set earlier.
    /// </summary>
    private Func<ValidateTokenClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    /// <summary>
    /// Null means ExecuteAsync sends SkipCache.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public ValidateTokenClient(CydavioApi cydavioApi, ValidateTokenClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }
    
    public ValidateTokenClient OnSuccessAsync(Func<ValidateTokenClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public ValidateTokenClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }
    
    public ValidateTokenClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }
    
    public ValidateTokenClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// The outcome is reported only through callbacks. A null reply returns with no callback. A
    /// failure reply runs the failure callback alone and returns. Otherwise the usage-cost callback
    /// runs, followed by the success callback if the reply holds a validate-token result.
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
                // These defaults are kept when the failure has no exception info. With an
                // exception, its code is cast straight to ErrorCode, and its description replaces
                // the fixed text unless empty.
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
                // An absent UsageCost is replaced by an empty one. The second argument says
                // whether the reply was served from the cache.
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
            }
        }

        // A null output skips the success callback and reports nothing else.
        var output = ValidateTokenClientOutput.FromServiceReply(actionReply);
        if (output != null)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(output.Value);
            }
        }
    }
}
