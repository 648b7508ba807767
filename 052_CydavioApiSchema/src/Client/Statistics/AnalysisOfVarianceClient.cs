using Cydavio.Api.Schema.Actions;
using static Cydavio.Api.Schema.Actions.Requests.Services.Types;
using static Cydavio.Api.Schema.Actions.Replies.Services.Types;
using Requests = Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.Statistics;

/// <summary>
/// Request payload for a one-way analysis of variance: a numeric dependent vector grouped by a
/// string-labelled independent vector.
/// </summary>
public readonly struct AnalysisOfVarianceClientInput
{
    public LabeledVectorOfDoubles DependentVariable { get; init; }
    public LabeledVectorOfStrings IndependentVariable { get; init; }

    public AnalysisOfVarianceClientInput(LabeledVectorOfDoubles dependentVariable, LabeledVectorOfStrings independentVariable)
    {
        DependentVariable = dependentVariable;
        IndependentVariable = independentVariable;
    }

    /// <summary>
    /// Builds the services part of an action request; cache mode and progress flags are set later
    /// by the client, not here.
    /// </summary>
    public Requests.Services ToServiceRequest() => new()
    {
        StatisticsRequest = new StatisticsRequest
        {
            AnalysisOfVariance = new StatisticsRequest.Types.AnalysisOfVariance
            {
                DependentVariable = DependentVariable.ToProtobuf(),
                IndependentVariable = IndependentVariable.ToProtobuf()
            }
        }
    };
}

public readonly struct AnalysisOfVarianceClientOutput
{
    public double RSquared { get; init; }
    public double FValue { get; init; }
    public double PValue { get; init; }

    public AnalysisOfVarianceClientOutput(double rSquared, double fValue, double pValue)
    {
        RSquared = rSquared;
        FValue = fValue;
        PValue = pValue;
    }

    /// <summary>
    /// Returns null when the success reply carries no analysis-of-variance result, so no success
    /// callback fires for a reply of another kind.
    /// </summary>
    public static AnalysisOfVarianceClientOutput? FromServiceReply(ActionReply actionReply)
    {
        // Reads through Success without a null check, so this must only be reached for replies
        // that are not failures.
        if (actionReply.Success.Services.StatisticsReply.AnalysisOfVariance is not { } analysisofvarianceReply)
        {
            return default;
        }

        return new AnalysisOfVarianceClientOutput(analysisofvarianceReply.RSquared, analysisofvarianceReply.FValue, analysisofvarianceReply.PValue);
    }
}

/// <summary>
/// Fluent wrapper that sends one analysis-of-variance request and reports the outcome through
/// optional callbacks.
/// </summary>
public sealed class AnalysisOfVarianceClient
{
    private Func<AnalysisOfVarianceClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public AnalysisOfVarianceClientInput Input { get; }

    public AnalysisOfVarianceClient(CydavioApi cydavioApi, AnalysisOfVarianceClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Configures the AnalysisOfVarianceClient with a delegate that will be invoked on successful execution.
    /// </summary>
    /// <param name="onSuccessAsync">A delegate to handle the AnalysisOfVarianceClientOutput upon success.</param>
    /// <returns>The AnalysisOfVarianceClient instance with the configured action.</returns>
    public AnalysisOfVarianceClient OnSuccessAsync(Func<AnalysisOfVarianceClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    /// <summary>
    /// Configures the AnalysisOfVarianceClient with a delegate that will be invoked on an error.
    /// </summary>
    /// <param name="onFailureAsync">A delegate to handle failure with status code and message.</param>
    /// <returns>The AnalysisOfVarianceClient instance with the configured action.</returns>
    public AnalysisOfVarianceClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    /// <summary>
    /// Configures the AnalysisOfVarianceClient to use a specific cache mode when executed.
    /// If not set, the default cache mode is UseCache
    /// </summary>
    /// <param name="cacheMode">The desired cache mode. Acceptable values are:
    /// <para><b>StoreAndUseCache:</b> Retrieves cached data when available without invoking the peer callbacks and stores new data in the cache for future requests.</para>
    /// <para><b>SkipCache:</b> Retrieves data directly from the service without consulting the cache and avoids storing new data in the cache.</para>
    /// <para><b>RefreshCache:</b> Retrieves data from the target service, bypassing the current cache, while storing fresh data in the cache for upcoming requests.</para>
    /// </param>
    /// <returns>
    /// An instance of <see cref="AnalysisOfVarianceClient"/> configured with the specified cache mode.
    /// </returns>
    public AnalysisOfVarianceClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    /// <summary>
    /// Configures the AnalysisOfVarianceClient with a delegate that will be invoked when usage cost information is available.
    /// </summary>
    /// <param name="onUsageCostAsync">A delegate to handle <see cref="UsageCost"/> upon action execution. The second parameter indicates whether the response was served from cache.</param>
    /// <returns>The AnalysisOfVarianceClient instance with the configured action.</returns>
    public AnalysisOfVarianceClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// Order per call: a failure ends the call after the failure callback; on success the
    /// usage-cost callback runs before the success callback.
    /// </summary>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var request = ActionRequestExtensions.CreateActionRequest();
        // Defaults to UseCache, so repeated identical inputs may be answered from cache
        // unless another mode is set.
        request.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.UseCache;
        // No progress callback is passed to dispatch, so progress updates are switched off at the
        // source.
        request.CloudContext.IgnoreProgress = true;
        request.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(actionRequest: request, progress: null, streamingContent: null, cancellationToken: cancellationToken);
        // A null reply ends the call silently; no callback of any kind is invoked.
        if (actionReply == null)
        {
            return;
        }

        if (actionReply.Failure is { } failure)
        {
            if (_onFailureAsync != null)
            {
                // Fallback values for a failure that carries no exception details.
                ErrorCode resultCode = ErrorCode.Unknown;
                string errorDescription = "No error context provided";

                if (failure.ExceptionInfo is { Exception: { } exception })
                {
                    // The service code is cast straight to ErrorCode; a value with no named member
                    // still passes through as a number.
                    resultCode = (ErrorCode)exception.Code;
                    // An empty description keeps the fallback text, so the failure callback never
                    // receives an empty message.
                    errorDescription = string.IsNullOrEmpty(exception.Description) ? errorDescription : exception.Description;
                }

                await _onFailureAsync(resultCode, errorDescription);
            }

            // Returning here stops a failed reply from reaching the success path, which
            // dereferences Success.
            return;
        }

        if (actionReply.Success is { } successReply)
        {
            if (_onUsageCostAsync != null)
            {
                // A missing usage cost is replaced by an empty UsageCost, so the callback never
                // receives null.
                await _onUsageCostAsync(successReply.UsageCost ?? new UsageCost(), successReply.ServedFromCache);
            }
        }

        if (AnalysisOfVarianceClientOutput.FromServiceReply(actionReply) is { } result)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(result);
            }
        }
    }
}
