/*
 * Creates or updates an automatic token in one dispatched request and hands back the readable
 * token text through optional async callbacks. The input struct carries a token GUID plus user,
 * organization, naming and expiry data, and maps them into the nested
 * GenerateOrUpdateAutomaticToken message. The client wraps that message in an action request sent
 * through CydavioApi, and the output struct extracts HumanReadableToken from the reply.
 * ExecuteAsync calls at most one of the failure and success callbacks, and the usage-cost callback
 * always comes before success.
 */
using Google.Protobuf.WellKnownTypes;
using Cydavio.Api.Schema.Actions;
using GimmeTokens = Cydavio.Api.Schema.Actions.Requests.Services.Types.TokenRequest.Types.GenerateOrUpdateAutomaticToken;

namespace Cydavio.Api.Schema.Client.Token;

internal readonly record struct GenerateOrUpdateAutomaticTokenClientInput
{
    public string? TokenGuid { get; init; }
    public string? UserId { get; init; }
    public string? UserEmail { get; init; }
    public string? UserName { get; init; }
    public string? OrganizationId { get; init; }
    public string? OrganizationName { get; init; }
    public string? Name { get; init; }
    public string? Description { get; init; }
    public DateTime ExpirationTimestamp { get; init; }

    /// <summary>
    /// The constructor takes non-null strings, but the init properties are nullable. Values set
    /// through an initializer, or left at default, can therefore still be null, and
    /// ToServiceRequest handles them.
    /// </summary>
    public GenerateOrUpdateAutomaticTokenClientInput(string tokenGuid, string userId, string userEmail, string userName, string organizationId, string organizationName, string name, string description, DateTime expirationTimestamp)
    {
        TokenGuid = tokenGuid;
        UserId = userId;
        UserEmail = userEmail;
        UserName = userName;
        OrganizationId = organizationId;
        OrganizationName = organizationName;
        Name = name;
        Description = description;
        ExpirationTimestamp = expirationTimestamp;
    }

    /// <summary>
    /// Every null string becomes "" because protobuf string setters reject null. For example, an
    /// input with only TokenGuid and a UTC expiry set sends seven empty strings. ToTimestamp throws
    /// ArgumentException for any DateTime whose kind is not Utc.
    /// </summary>
    public global::Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest() => new()
    {
        TokenRequest = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.TokenRequest
        {
            GenerateOrUpdateAutomaticToken = new GimmeTokens
            {
                TokenGuid = TokenGuid ?? string.Empty,
                UserId = UserId ?? string.Empty,
                UserEmail = UserEmail ?? string.Empty,
                UserName = UserName ?? string.Empty,
                OrganizationId = OrganizationId ?? string.Empty,
                OrganizationName = OrganizationName ?? string.Empty,
                Name = Name ?? string.Empty,
                Description = Description ?? string.Empty,
                ExpirationTimestamp = ExpirationTimestamp.ToTimestamp(),
            }
        }
    };
}


internal readonly record struct GenerateOrUpdateAutomaticTokenClientOutput
{
    public string? HumanReadableToken { get; init; }

    public GenerateOrUpdateAutomaticTokenClientOutput(string humanReadableToken)
    {
        HumanReadableToken = humanReadableToken;
    }

    /// <summary>
    /// Returns null when the reply has no Success or no token result.
    /// </summary>
    public static GenerateOrUpdateAutomaticTokenClientOutput? FromServiceReply(ActionReply actionReply)
    {
        // A null at any step, such as a Success without Services, yields null so the caller can
        // skip the success callback.
        var source = actionReply.Success?.Services?.TokenReply?.GenerateOrUpdateAutomaticToken;
        if (source is null) return null;

        return new GenerateOrUpdateAutomaticTokenClientOutput(source.HumanReadableToken);
    }
}


internal sealed class GenerateOrUpdateAutomaticTokenClient
{
    public CydavioApi CydavioApi { get; }
    public GenerateOrUpdateAutomaticTokenClientInput Input { get; }

    public GenerateOrUpdateAutomaticTokenClient(CydavioApi cydavioApi, GenerateOrUpdateAutomaticTokenClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Setters keep one callback per kind, overwrite any earlier one, and return this for chaining.
    /// </summary>
    private Func<GenerateOrUpdateAutomaticTokenClientOutput, Task>? _onSuccessAsync;
    public GenerateOrUpdateAutomaticTokenClient OnSuccessAsync(Func<GenerateOrUpdateAutomaticTokenClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    public GenerateOrUpdateAutomaticTokenClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    public GenerateOrUpdateAutomaticTokenClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }
    
    
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;
    public GenerateOrUpdateAutomaticTokenClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var request = ActionRequestExtensions.CreateActionRequest();
        // Caching is skipped unless WithCacheMode chose another mode, and progress reporting is
        // switched off for this request.
        request.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        request.CloudContext.IgnoreProgress = true;
        request.Services = Input.ToServiceRequest();

        
        var reply = await CydavioApi.DispatchAsync(
            request
            ,null
            ,null
            ,cancellationToken);
        
        // If dispatch produced no reply, ExecuteAsync returns without calling anything.
        if (reply is null)
            return;

        if (reply.Failure is not null)
        {
            if (_onFailureAsync is not null)
            {
                // Unknown and the default text apply when the failure lacks exception info. An
                // exception with an empty Description still supplies its cast Code but keeps "No
                // error context provided".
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
            // Returning here keeps the usage-cost and success callbacks from running after a
            // failure.
            return; 
        }

        if (reply.Success is not null && _onUsageCostAsync is not null)
        {
            // A null UsageCost is swapped for an empty instance, and the bool passed along is
            // ServedFromCache.
            await _onUsageCostAsync(reply.Success.UsageCost ?? new UsageCost(), reply.Success.ServedFromCache);
        }
        
        var output = GenerateOrUpdateAutomaticTokenClientOutput.FromServiceReply(reply);
        // A reply with neither a Failure nor a token result ends without calling success.
        // output.Value is read only after the null check, because reading Value on a null nullable
        // struct throws.
        if (output is not null && _onSuccessAsync is not null)
        {
            await _onSuccessAsync(output.Value);
        }
    }
}
