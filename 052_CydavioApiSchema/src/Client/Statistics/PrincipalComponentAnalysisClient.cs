using Cydavio.Api.Schema.Actions;
using static Cydavio.Api.Schema.Actions.Requests.Services.Types;
using static Cydavio.Api.Schema.Actions.Replies.Services.Types;
using Requests = Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.Statistics;

/// <summary>
/// Request payload for principal component analysis over a table of named numeric columns.
/// </summary>
public readonly struct PrincipalComponentAnalysisClientInput
{
    public IEnumerable<string> ObservationsVariableTableName { get; init; }
    public IEnumerable<LabeledVectorOfDoubles> ObservationsVariableTableData { get; init; }

    public PrincipalComponentAnalysisClientInput(IEnumerable<string> observationsVariableTableName, IEnumerable<LabeledVectorOfDoubles> observationsVariableTableData)
    {
        ObservationsVariableTableName = observationsVariableTableName;
        ObservationsVariableTableData = observationsVariableTableData;
    }

    /// <summary>
    /// Null collections are sent as empty repeated fields instead of throwing during the copy.
    /// </summary>
    public Requests.Services ToServiceRequest() => new()
    {
        StatisticsRequest = new StatisticsRequest
        {
            PrincipalComponentAnalysis = new StatisticsRequest.Types.PrincipalComponentAnalysis
            {
                ObservationsVariableTableName = { ObservationsVariableTableName ?? [] },
                ObservationsVariableTableData = { ObservationsVariableTableData?.Select(item => item.ToProtobuf()) ?? [] }
            }
        }
    };
}

public readonly struct PrincipalComponentAnalysisClientOutput
{
    /// <summary>
    /// All result sets are flat sequences of doubles as the reply holds them; no matrix shape is
    /// rebuilt here.
    /// </summary>
    public IEnumerable<double> Eigenvalues { get; init; }
    public IEnumerable<double> Scores { get; init; }
    public IEnumerable<double> CosinesVar { get; init; }
    public IEnumerable<double> Eigenvectors { get; init; }

    public PrincipalComponentAnalysisClientOutput(IEnumerable<double> eigenvalues, IEnumerable<double> scores, IEnumerable<double> cosinesVar, IEnumerable<double> eigenvectors)
    {
        Eigenvalues = eigenvalues;
        Scores = scores;
        CosinesVar = cosinesVar;
        Eigenvectors = eigenvectors;
    }

    /// <summary>
    /// Returns null when the reply holds no principal-component result.
    /// </summary>
    public static PrincipalComponentAnalysisClientOutput? FromServiceReply(ActionReply actionReply)
    {
        if (actionReply.Success.Services.StatisticsReply.PrincipalComponentAnalysis is not { } principalcomponentanalysisReply)
        {
            return default;
        }

        // The reply's repeated fields are passed straight through as sequences, with no copy made
        // here.
        return new PrincipalComponentAnalysisClientOutput(principalcomponentanalysisReply.Eigenvalues, principalcomponentanalysisReply.Scores, principalcomponentanalysisReply.CosinesVar, principalcomponentanalysisReply.Eigenvectors);
    }
}

/// <summary>
/// Fluent wrapper that sends one principal-component request and reports the outcome through
/// optional callbacks.
/// </summary>
public sealed class PrincipalComponentAnalysisClient
{
    private Func<PrincipalComponentAnalysisClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public PrincipalComponentAnalysisClientInput Input { get; }

    public PrincipalComponentAnalysisClient(CydavioApi cydavioApi, PrincipalComponentAnalysisClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Configures the PrincipalComponentAnalysisClient with a delegate that will be invoked on successful execution.
    /// </summary>
    /// <param name="onSuccessAsync">A delegate to handle the PrincipalComponentAnalysisClientOutput upon success.</param>
    /// <returns>The PrincipalComponentAnalysisClient instance with the configured action.</returns>
    public PrincipalComponentAnalysisClient OnSuccessAsync(Func<PrincipalComponentAnalysisClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    /// <summary>
    /// Configures the PrincipalComponentAnalysisClient with a delegate that will be invoked on an error.
    /// </summary>
    /// <param name="onFailureAsync">A delegate to handle failure with status code and message.</param>
    /// <returns>The PrincipalComponentAnalysisClient instance with the configured action.</returns>
    public PrincipalComponentAnalysisClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    /// <summary>
    /// Configures the PrincipalComponentAnalysisClient to use a specific cache mode when executed.
    /// If not set, the default cache mode is UseCache
    /// </summary>
    /// <param name="cacheMode">The desired cache mode. Acceptable values are:
    /// <para><b>StoreAndUseCache:</b> Retrieves cached data when available without invoking the peer callbacks and stores new data in the cache for future requests.</para>
    /// <para><b>SkipCache:</b> Retrieves data directly from the service without consulting the cache and avoids storing new data in the cache.</para>
    /// <para><b>RefreshCache:</b> Retrieves data from the target service, bypassing the current cache, while storing fresh data in the cache for upcoming requests.</para>
    /// </param>
    /// <returns>
    /// An instance of <see cref="PrincipalComponentAnalysisClient"/> configured with the specified cache mode.
    /// </returns>
    public PrincipalComponentAnalysisClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    /// <summary>
    /// Configures the PrincipalComponentAnalysisClient with a delegate that will be invoked when usage cost information is available.
    /// </summary>
    /// <param name="onUsageCostAsync">A delegate to handle <see cref="UsageCost"/> upon action execution. The second parameter indicates whether the response was served from cache.</param>
    /// <returns>The PrincipalComponentAnalysisClient instance with the configured action.</returns>
    public PrincipalComponentAnalysisClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// A failure stops the call after its callback; otherwise usage cost is reported before the
    /// success result.
    /// </summary>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var request = ActionRequestExtensions.CreateActionRequest();
        // Defaults to UseCache, so an identical table may be answered from cache.
        request.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.UseCache;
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
                // An empty UsageCost stands in when the reply has none; the flag reports whether
                // the cache answered.
                await _onUsageCostAsync(successReply.UsageCost ?? new UsageCost(), successReply.ServedFromCache);
            }
        }

        if (PrincipalComponentAnalysisClientOutput.FromServiceReply(actionReply) is { } result)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(result);
            }
        }
    }
}
