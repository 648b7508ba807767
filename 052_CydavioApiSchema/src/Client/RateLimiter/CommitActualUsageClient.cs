using Cydavio.Api.Schema.Actions;
using static Cydavio.Api.Schema.Actions.Requests.Services.Types;
using static Cydavio.Api.Schema.Actions.Replies.Services.Types;
using Requests = Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.RateLimiter;

/// <summary>
/// Request that records the units a reservation actually used against its rate limit.
/// </summary>
internal readonly struct CommitActualUsageClientInput
{
    public Guid ReservationId { get; init; }
    public Unit UsedUnits { get; init; }

    public CommitActualUsageClientInput(Guid reservationId, Unit usedUnits)
    {
        ReservationId = reservationId;
        UsedUnits = usedUnits;
    }

    /// <summary>
    /// The reservation id travels as its string form, which is the same text GUID parsing accepts.
    /// </summary>
    public Requests.Services ToServiceRequest() => new()
    {
        RateLimiterRequest = new RateLimiterRequest
        {
            CommitActualUsage = new RateLimiterRequest.Types.CommitActualUsage
            {
                ReservationId = ReservationId.ToString(),
                UsedUnits = UsedUnits.ToProtobuf()
            }
        }
    };
}

internal readonly struct CommitActualUsageClientOutput
{
    public Unit RemainingUnits { get; init; }

    public CommitActualUsageClientOutput(Unit remainingUnits)
    {
        RemainingUnits = remainingUnits;
    }

    /// <summary>
    /// Returns null when the reply holds no commit result, so the success callback is skipped.
    /// </summary>
    public static CommitActualUsageClientOutput? FromServiceReply(ActionReply actionReply)
    {
        if (actionReply.Success.Services.RateLimiterReply.CommitActualUsage is not { } commitactualusageReply)
        {
            return default;
        }

        return new CommitActualUsageClientOutput(Unit.FromProtobuf(commitactualusageReply.RemainingUnits));
    }
}

/// <summary>
/// Fluent wrapper that sends one usage commit and reports the remaining units through optional
/// callbacks.
/// </summary>
internal sealed class CommitActualUsageClient
{
    private Func<CommitActualUsageClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public CommitActualUsageClientInput Input { get; }

    public CommitActualUsageClient(CydavioApi cydavioApi, CommitActualUsageClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Configures the CommitActualUsageClient with a delegate that will be invoked on successful execution.
    /// </summary>
    /// <param name="onSuccessAsync">A delegate to handle the CommitActualUsageClientOutput upon success.</param>
    /// <returns>The CommitActualUsageClient instance with the configured action.</returns>
    public CommitActualUsageClient OnSuccessAsync(Func<CommitActualUsageClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    /// <summary>
    /// Configures the CommitActualUsageClient with a delegate that will be invoked on an error.
    /// </summary>
    /// <param name="onFailureAsync">A delegate to handle failure with status code and message.</param>
    /// <returns>The CommitActualUsageClient instance with the configured action.</returns>
    public CommitActualUsageClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    /// <summary>
    /// Configures the CommitActualUsageClient to use a specific cache mode when executed.
    /// If not set, the default cache mode is SkipCache
    /// </summary>
    /// <param name="cacheMode">The desired cache mode. Acceptable values are:
    /// <para><b>StoreAndUseCache:</b> Retrieves cached data when available without invoking the peer callbacks and stores new data in the cache for future requests.</para>
    /// <para><b>SkipCache:</b> Retrieves data directly from the service without consulting the cache and avoids storing new data in the cache.</para>
    /// <para><b>RefreshCache:</b> Retrieves data from the target service, bypassing the current cache, while storing fresh data in the cache for upcoming requests.</para>
    /// </param>
    /// <returns>
    /// An instance of <see cref="CommitActualUsageClient"/> configured with the specified cache mode.
    /// </returns>
    public CommitActualUsageClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    /// <summary>
    /// Configures the CommitActualUsageClient with a delegate that will be invoked when usage cost information is available.
    /// </summary>
    /// <param name="onUsageCostAsync">A delegate to handle <see cref="UsageCost"/> upon action execution. The second parameter indicates whether the response was served from cache.</param>
    /// <returns>The CommitActualUsageClient instance with the configured action.</returns>
    public CommitActualUsageClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// A failure stops the call after its callback; otherwise usage cost is reported before the
    /// remaining units.
    /// </summary>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var request = ActionRequestExtensions.CreateActionRequest();
        // Defaults to SkipCache so each commit reaches the service instead of replaying a stored
        // reply.
        request.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        request.CloudContext.IgnoreProgress = true;
        request.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(actionRequest: request, progress: null, streamingContent: null, cancellationToken: cancellationToken);
        // A null reply ends the call without invoking any callback.
        if (actionReply == null)
        {
            return;
        }

        if (actionReply.Failure is { } failure)
        {
            if (_onFailureAsync != null)
            {
                ErrorCode resultCode = ErrorCode.Unknown;
                string errorDescription = "No error context provided";

                // Without exception details the failure callback gets ErrorCode.Unknown and the
                // fallback text.
                if (failure.ExceptionInfo is { Exception: { } exception })
                {
                    resultCode = (ErrorCode)exception.Code;
                    errorDescription = string.IsNullOrEmpty(exception.Description) ? errorDescription : exception.Description;
                }

                await _onFailureAsync(resultCode, errorDescription);
            }

            // Stops a failed reply from reaching FromServiceReply, which reads Success without a
            // null check.
            return;
        }

        if (actionReply.Success is { } successReply)
        {
            if (_onUsageCostAsync != null)
            {
                // An empty UsageCost stands in when the reply has none.
                await _onUsageCostAsync(successReply.UsageCost ?? new UsageCost(), successReply.ServedFromCache);
            }
        }

        if (CommitActualUsageClientOutput.FromServiceReply(actionReply) is { } result)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(result);
            }
        }
    }
}
