/*
 * Asks the rate limiter for a user's usage entries. The input struct wraps a user id into the
 * GetUserUsage branch of a services request, and the client sends it through
 * CydavioApi.DispatchAsync. The output struct pulls the matching branch back out of the reply,
 * converting each entry with UsageEntry.FromProtobuf. Handlers are registered through chaining
 * setters before ExecuteAsync, which runs either the failure handler or the usage-cost and success
 * handlers, never both.
 */
namespace Cydavio.Api.Schema.Client.RateLimiter;

using Actions;
using ActionRequest = Actions.ActionRequest;

internal readonly struct GetUserUsageClientInput
{
    public Guid UserId { get; init; }

    public GetUserUsageClientInput(Guid userId)
    {
        UserId = userId;
    }

    /// <summary>
    /// Guid.ToString() with no format gives 32 lowercase hex digits in hyphenated 8-4-4-4-12
    /// groups, and that is the form sent as the user id.
    /// </summary>
    public Actions.Requests.Services ToServiceRequest()
    {
        return new Actions.Requests.Services
        {
            RateLimiterRequest = new()
            {
                GetUserUsage = new()
                {
                    UserId = UserId.ToString()
                }
            }
        };
    }
}

internal readonly struct GetUserUsageClientOutput
{
    public IEnumerable<UsageEntry> Entries { get; init; }

    public GetUserUsageClientOutput(IEnumerable<UsageEntry> entries)
    {
        Entries = entries;
    }

    /// <summary>
    /// Returns null when the reply's rate-limiter branch holds something other than GetUserUsage,
    /// which lets ExecuteAsync skip the success handler.
    /// </summary>
    public static GetUserUsageClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var success = actionReply.Success.Services.RateLimiterReply.GetUserUsage;

        if (success == null)
        {
            return null;
        }

        // Entries is a lazy projection: each enumeration converts the protobuf entries again, so a
        // handler that enumerates it several times pays the conversion each time.
        return new(success.Entries.Select(UsageEntry.FromProtobuf));
    }
}

internal sealed class GetUserUsageClient
{
    private Func<GetUserUsageClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public GetUserUsageClientInput Input { get; }

    public GetUserUsageClient(CydavioApi cydavioApi, GetUserUsageClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public GetUserUsageClient OnSuccessAsync(Func<GetUserUsageClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public GetUserUsageClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public GetUserUsageClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public GetUserUsageClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        // Build action request
        var action = ActionRequestExtensions.CreateActionRequest();
        // The cache is skipped unless WithCacheMode set a mode, so that setter must be called
        // before ExecuteAsync to take effect.
        action.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        action.CloudContext.IgnoreProgress = true;
        action.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(action, cancellationToken: cancellationToken);

        // A null reply returns without running any handler.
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
                var code = ErrorCode.Unknown;
                var message = "No error context provided";

                var exceptionInfo = failure.ExceptionInfo;
                
                if (exceptionInfo != null)
                {
                    var exception = exceptionInfo.Exception;
                    
                    if (exception != null)
                    {
                        code = (ErrorCode)exception.Code;
                        // The failure handler gets ErrorCode.Unknown and the fixed message unless
                        // the failure has exception details with a non-empty Description. After
                        // the handler runs, the method returns without reaching the success path.
                        message = string.IsNullOrEmpty(exception.Description) ? message : exception.Description;
                    }
                }
                
                await _onFailureAsync(code, message);
            }
            
            return;
        }

        // Handle usage cost
        var success = actionReply.Success;

        // Usage cost is reported before the success handler, with an empty UsageCost when the
        // reply has none and the served-from-cache flag beside it.
        if (success is { } && _onUsageCostAsync != null)
        {
            await _onUsageCostAsync(success.UsageCost ?? new(), success.ServedFromCache);
        }

        // Handle success
        var successResult = GetUserUsageClientOutput.FromServiceReply(actionReply);

        if (successResult is { } result && _onSuccessAsync != null)
        {
            await _onSuccessAsync(result);
        }
    }
}
