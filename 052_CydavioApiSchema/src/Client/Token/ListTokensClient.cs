/*
 * Lists token metadata for one user or one organization. The input record builds a ListTokens
 * request. ListTokensClient dispatches it through CydavioApi with callbacks set beforehand by its
 * fluent setters. The output record turns each protobuf token entry into a client-side
 * TokenMetadata.
 */
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;
using static Cydavio.Api.Schema.Actions.Requests.Services.Types;

namespace Cydavio.Api.Schema.Client.Token;

internal readonly record struct ListTokensClientInput(string? UserId, string? OrganizationId)
{
    /// <summary>
    /// UserId wins when both are given, because OrganizationId is set only when UserId is null.
    /// With both null, the ListTokens message is sent with neither field set.
    /// </summary>
    public Services ToServiceRequest()
    {
        var services = new Services
        {
            TokenRequest = new TokenRequest
            {
                ListTokens = new TokenRequest.Types.ListTokens()
            }
        };
        if (UserId != null)
        {
            services.TokenRequest.ListTokens.UserId = UserId;
        }
        else if (OrganizationId != null)
        {
            services.TokenRequest.ListTokens.OrganizationId = OrganizationId;
        }
        return services;
    }
}

internal readonly record struct ListTokensClientOutput(IEnumerable<TokenMetadata>? TokenMetadata)
{
    public static ListTokensClientOutput? FromServiceReply(ActionReply actionReply)
    {
        // Null when the reply has no Success or no list-tokens result.
        var reply = actionReply.Success?.Services?.TokenReply?.ListTokens;
        if (reply == null)
        {
            return null;
        }

        // Select is lazy, so each TokenMetadata is converted when the sequence is enumerated, and
        // converted again on every later enumeration.
        return new ListTokensClientOutput
        (
            reply.TokenMetadata.Select(Client.Token.TokenMetadata.FromProtobuf)
        );
    }
}

internal sealed class ListTokensClient
{
    public CydavioApi CydavioApi { get; }
    public ListTokensClientInput Input { get; }

    private Func<ListTokensClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    /// <summary>
    /// Null falls back to SkipCache in ExecuteAsync.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public ListTokensClient(CydavioApi cydavioApi, ListTokensClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }
    
    public ListTokensClient OnSuccessAsync(Func<ListTokensClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public ListTokensClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }
    
    public ListTokensClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }
    
    public ListTokensClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// Nothing is returned, and results arrive only through callbacks. A null reply returns without
    /// running any of them. A failure runs only the failure callback. Otherwise usage cost is
    /// reported before the success callback receives the converted list.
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
                // These starting values are kept when the failure carries no exception. An empty
                // exception description also keeps the fixed message, though the code is still
                // taken from the exception.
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
                // A null UsageCost becomes an empty instance. The bool passes along whether the
                // reply was served from the cache.
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
            }
        }

        // A null output here, for instance when Success is absent, means the success callback does
        // not run.
        var output = ListTokensClientOutput.FromServiceReply(actionReply);
        if (output != null)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(output.Value);
            }
        }
    }
}
