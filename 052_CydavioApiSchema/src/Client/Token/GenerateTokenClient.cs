/*
 * Requests a new token for a user and organization in one dispatched call, and returns its
 * readable text through optional async callbacks. The input struct maps user, organization, naming
 * and expiry data into the nested GenerateToken message. The client wraps it in an action request
 * for CydavioApi, and the output struct reads HumanReadableToken from the reply. A failure stops
 * after the failure callback. Otherwise usage cost is reported before success.
 */
using Google.Protobuf.WellKnownTypes;
using Cydavio.Api.Schema.Actions;
using GimmeTokens = Cydavio.Api.Schema.Actions.Requests.Services.Types.TokenRequest.Types.GenerateToken;

namespace Cydavio.Api.Schema.Client.Token;

internal readonly record struct GenerateTokenClientInput
{
    public string? UserId { get; init; }
    public string? UserEmail { get; init; }
    public string? UserName { get; init; }
    public string? OrganizationId { get; init; }
    public string? OrganizationName { get; init; }
    public string? Name { get; init; }
    public string? Description { get; init; }
    public DateTime ExpirationTimestamp { get; init; }

    /// <summary>
    /// Parameters are non-null strings, but the properties are nullable init members, so an object
    /// initializer or default value can leave any of them null.
    /// </summary>
    public GenerateTokenClientInput(string userId, string userEmail, string userName, string organizationId, string organizationName, string name, string description, DateTime expirationTimestamp)
    {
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
    /// Null strings map to "" since protobuf string fields reject null. An input with only UserId
    /// and a UTC expiry therefore sends six empty strings. ToTimestamp throws ArgumentException
    /// unless the DateTime kind is Utc.
    /// </summary>
    public global::Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest() => new()
    {
        TokenRequest = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.TokenRequest
        {
            GenerateToken = new GimmeTokens
            {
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


internal readonly record struct GenerateTokenClientOutput
{
    public string? HumanReadableToken { get; init; }

    public GenerateTokenClientOutput(string humanReadableToken)
    {
        HumanReadableToken = humanReadableToken;
    }

    /// <summary>
    /// Returns null when the reply has no Success or no token result.
    /// </summary>
    public static GenerateTokenClientOutput? FromServiceReply(ActionReply actionReply)
    {
        // Yields null when Success, Services, TokenReply or GenerateToken is missing, instead of
        // throwing.
        var source = actionReply.Success?.Services?.TokenReply?.GenerateToken;
        if (source is null) return null;

        return new GenerateTokenClientOutput(source.HumanReadableToken);
    }
}


internal sealed class GenerateTokenClient
{
    public CydavioApi CydavioApi { get; }
    public GenerateTokenClientInput Input { get; }

    public GenerateTokenClient(CydavioApi cydavioApi, GenerateTokenClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Each setter stores one callback, replaces any earlier one, and returns this.
    /// </summary>
    private Func<GenerateTokenClientOutput, Task>? _onSuccessAsync;
    public GenerateTokenClient OnSuccessAsync(Func<GenerateTokenClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    public GenerateTokenClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    public GenerateTokenClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }
    
    
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;
    public GenerateTokenClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var request = ActionRequestExtensions.CreateActionRequest();
        // SkipCache is the default unless WithCacheMode supplied another mode, and progress
        // reporting is turned off.
        request.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        request.CloudContext.IgnoreProgress = true;
        request.Services = Input.ToServiceRequest();

        
        var reply = await CydavioApi.DispatchAsync(
            request
            ,null
            ,null
            ,cancellationToken);
        
        // A missing reply returns without invoking any callback.
        if (reply is null)
            return;

        if (reply.Failure is not null)
        {
            if (_onFailureAsync is not null)
            {
                // A present exception's Code is cast to ErrorCode. Without exception info the
                // values stay Unknown and "No error context provided", and an empty Description
                // also keeps that text.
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
            // The early return keeps usage-cost and success callbacks from running on a failed
            // reply.
            return; 
        }

        if (reply.Success is not null && _onUsageCostAsync is not null)
        {
            // An empty UsageCost stands in for a missing one, alongside the ServedFromCache flag.
            await _onUsageCostAsync(reply.Success.UsageCost ?? new UsageCost(), reply.Success.ServedFromCache);
        }
        
        var output = GenerateTokenClientOutput.FromServiceReply(reply);
        // No success callback runs when the reply lacks a GenerateToken result, even without a
        // Failure.
        if (output is not null && _onSuccessAsync is not null)
        {
            await _onSuccessAsync(output.Value);
        }
    }
}
