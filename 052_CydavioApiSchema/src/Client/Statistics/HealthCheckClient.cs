using Cydavio.Api.Schema.Actions;
using static Cydavio.Api.Schema.Actions.Requests.Services.Types;
using static Cydavio.Api.Schema.Actions.Replies.Services.Types;
using Requests = Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.Statistics;

/// <summary>
/// Request payload for a service health check; Extensive selects the deeper check.
/// </summary>
public readonly struct HealthCheckClientInput
{
    public bool Extensive { get; init; }

    public HealthCheckClientInput(bool extensive)
    {
        Extensive = extensive;
    }

    public Requests.Services ToServiceRequest() => new()
    {
        StatisticsRequest = new StatisticsRequest
        {
            HealthCheck = new StatisticsRequest.Types.HealthCheck
            {
                Extensive = Extensive
            }
        }
    };
}

public readonly struct HealthCheckClientOutput
{
    public bool Healthy { get; init; }

    public HealthCheckClientOutput(bool healthy)
    {
        Healthy = healthy;
    }

    /// <summary>
    /// Returns null when the reply holds no health-check result; Healthy false is still a result
    /// and reaches the success callback.
    /// </summary>
    public static HealthCheckClientOutput? FromServiceReply(ActionReply actionReply)
    {
        if (actionReply.Success.Services.StatisticsReply.HealthCheck is not { } healthcheckReply)
        {
            return default;
        }

        return new HealthCheckClientOutput(healthcheckReply.Healthy);
    }
}

/// <summary>
/// Fluent wrapper that sends one health-check request and reports the outcome through optional
/// callbacks.
/// </summary>
public sealed class HealthCheckClient
{
    private Func<HealthCheckClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public HealthCheckClientInput Input { get; }

    public HealthCheckClient(CydavioApi cydavioApi, HealthCheckClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Configures the HealthCheckClient with a delegate that will be invoked on successful execution.
    /// </summary>
    /// <param name="onSuccessAsync">A delegate to handle the HealthCheckClientOutput upon success.</param>
    /// <returns>The HealthCheckClient instance with the configured action.</returns>
    public HealthCheckClient OnSuccessAsync(Func<HealthCheckClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    /// <summary>
    /// Configures the HealthCheckClient with a delegate that will be invoked on an error.
    /// </summary>
    /// <param name="onFailureAsync">A delegate to handle failure with status code and message.</param>
    /// <returns>The HealthCheckClient instance with the configured action.</returns>
    public HealthCheckClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    /// <summary>
    /// Configures the HealthCheckClient to use a specific cache mode when executed.
    /// If not set, the default cache mode is SkipCache
    /// </summary>
    /// <param name="cacheMode">The desired cache mode. Acceptable values are:
    /// <para><b>StoreAndUseCache:</b> Retrieves cached data when available without invoking the peer callbacks and stores new data in the cache for future requests.</para>
    /// <para><b>SkipCache:</b> Retrieves data directly from the service without consulting the cache and avoids storing new data in the cache.</para>
    /// <para><b>RefreshCache:</b> Retrieves data from the target service, bypassing the current cache, while storing fresh data in the cache for upcoming requests.</para>
    /// </param>
    /// <returns>
    /// An instance of <see cref="HealthCheckClient"/> configured with the specified cache mode.
    /// </returns>
    public HealthCheckClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    /// <summary>
    /// Configures the HealthCheckClient with a delegate that will be invoked when usage cost information is available.
    /// </summary>
    /// <param name="onUsageCostAsync">A delegate to handle <see cref="UsageCost"/> upon action execution. The second parameter indicates whether the response was served from cache.</param>
    /// <returns>The HealthCheckClient instance with the configured action.</returns>
    public HealthCheckClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// Same order as the other clients: a failure stops the call, then usage cost is reported, then
    /// success.
    /// </summary>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var request = ActionRequestExtensions.CreateActionRequest();
        // Defaults to SkipCache so each check reaches the live service instead of returning a
        // stored answer.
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

        if (HealthCheckClientOutput.FromServiceReply(actionReply) is { } result)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(result);
            }
        }
    }
}
