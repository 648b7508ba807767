/*
 * Looks up a user by a hash through one dispatched token request and passes the result to optional
 * async callbacks. The input struct builds the request message. The client sends it through
 * CydavioApi, skipping the cache by default. The output struct pulls email, name and hash back out
 * of the reply. On Failure only the failure callback runs. Otherwise usage cost is reported first
 * and success last, and success is skipped when the reply holds no lookup result.
 */
using Cydavio.Api.Schema.Actions;
using FindUserByHash = Cydavio.Api.Schema.Actions.Requests.Services.Types.TokenRequest.Types.FindUserByHash;

namespace Cydavio.Api.Schema.Client.Token;

internal readonly record struct FindUserByHashClientInput
{
    public string? Hash { get; init; }

    public FindUserByHashClientInput(string hash)
    {
        Hash = hash;
    }

    /// <summary>
    /// A null Hash is sent as "", since protobuf string fields reject null, so
    /// default(FindUserByHashClientInput) asks for an empty hash.
    /// </summary>
    public global::Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest() => new()
    {
        TokenRequest = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.TokenRequest
        {
            FindUserByHash = new FindUserByHash
            {
                Hash = Hash ?? string.Empty,
            }
        }
    };
}


internal readonly record struct FindUserByHashClientOutput
{
    public string? UserEmail { get; init; }
    public string? UserName { get; init; }
    public string? Hash { get; init; }

    public FindUserByHashClientOutput(string? userEmail, string? userName, string? hash)
    {
        UserEmail = userEmail;
        UserName = userName;
        Hash = hash;
    }

    /// <summary>
    /// Returns null when the reply has no Success or no lookup result.
    /// </summary>
    public static FindUserByHashClientOutput? FromServiceReply(ActionReply actionReply)
    {
        // Each ?. step yields null when that part of the reply is missing, so a Success without a
        // TokenReply gives null instead of throwing.
        var source = actionReply.Success?.Services?.TokenReply?.FindUserByHash;
        if (source is null) return null;

        // The three values are passed through as the reply holds them, with no checks on their
        // content.
        return new FindUserByHashClientOutput(source.UserEmail, source.UserName, source.Hash);
    }
}


internal sealed class FindUserByHashClient
{
    public CydavioApi CydavioApi { get; }
    public FindUserByHashClientInput Input { get; }

    public FindUserByHashClient(CydavioApi cydavioApi, FindUserByHashClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Only one callback of each kind is kept, and calling a setter again replaces the earlier one.
    /// </summary>
    private Func<FindUserByHashClientOutput, Task>? _onSuccessAsync;
    public FindUserByHashClient OnSuccessAsync(Func<FindUserByHashClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    private Func<ErrorCode, string, Task>? _onFailureAsync;
    public FindUserByHashClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    public FindUserByHashClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    private Func<UsageCost, bool, Task>? _onUsageCostAsync;
    public FindUserByHashClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var request = ActionRequestExtensions.CreateActionRequest();
        // SkipCache applies unless WithCacheMode was called, and progress updates are ignored for
        // this request.
        request.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        request.CloudContext.IgnoreProgress = true;
        request.Services = Input.ToServiceRequest();

        var reply = await CydavioApi.DispatchAsync(
            request
            ,null
            ,null
            ,cancellationToken);

        if (reply is null)
            return;

        if (reply.Failure is not null)
        {
            if (_onFailureAsync is not null)
            {
                // The exception Code is cast to ErrorCode. A missing exception keeps Unknown, and
                // a null or empty Description keeps the default text.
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

        // This runs before the success callback and only when Success exists. A missing UsageCost
        // is replaced with an empty one, so the callback never receives null.
        if (reply.Success is not null && _onUsageCostAsync is not null)
        {
            await _onUsageCostAsync(reply.Success.UsageCost ?? new UsageCost(), reply.Success.ServedFromCache);
        }

        var output = FindUserByHashClientOutput.FromServiceReply(reply);
        // A reply without a FindUserByHash result ends with no callback at all, even though it did
        // not fail.
        if (output is not null && _onSuccessAsync is not null)
        {
            await _onSuccessAsync(output.Value);
        }
    }
}
