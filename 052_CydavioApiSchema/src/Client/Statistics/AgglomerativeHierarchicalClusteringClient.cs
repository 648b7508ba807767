/*
 * Wraps one agglomerative hierarchical clustering call in a builder-style client. The input record
 * turns caller data into a Services request, ExecuteAsync sends it through
 * CydavioApi.DispatchAsync, and the output record pulls cluster membership and the node list back
 * out of the reply. The fluent setters only store callbacks and the cache mode, and ExecuteAsync
 * reads them when it runs, so every setter must be called before it. Every outcome is reported
 * through the callbacks, because ExecuteAsync itself returns nothing.
 */
using System.Diagnostics.CodeAnalysis;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.Statistics;

[SuppressMessage("ReSharper", "AutoPropertyCanBeMadeGetOnly.Global")]
[SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
public readonly record struct AgglomerativeHierarchicalClusteringClientInput(IEnumerable<string>? ObservationsVariableTableName, IEnumerable<LabeledVectorOfDoubles>? ObservationsVariableTableData, bool Center, bool Reduce, int TruncationMethod)
{
    /// <summary>
    /// Builds a fresh request on each call. Null collections become empty ones, so the request
    /// never carries null. Each labeled vector is converted with its own ToProtobuf, and Center,
    /// Reduce and TruncationMethod are copied unchanged.
    /// </summary>
    public Services ToServiceRequest()
    {
        var services = new Services
        {
            StatisticsRequest = new Services.Types.StatisticsRequest
            {
                AgglomerativeHierarchicalClustering = new Services.Types.StatisticsRequest.Types.AgglomerativeHierarchicalClustering
                {
                    ObservationsVariableTableName =
                    {
                        ObservationsVariableTableName ?? Enumerable.Empty<string>()
                    },
                    ObservationsVariableTableData =
                    {
                        (ObservationsVariableTableData ?? Enumerable.Empty<LabeledVectorOfDoubles>()).Select(item => item.ToProtobuf())
                    },
                    Center = Center,
                    Reduce = Reduce,
                    TruncationMethod = TruncationMethod,
                }
            },
        };
        return services;
    }
}

[SuppressMessage("ReSharper", "AutoPropertyCanBeMadeGetOnly.Global")]
[SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
public readonly record struct AgglomerativeHierarchicalClusteringClientOutput(IEnumerable<int>? ClusterMembership, IEnumerable<double>? ListOfNodes)
{
    /// <summary>
    /// Returns null when the reply holds no clustering result, and ExecuteAsync then skips the
    /// success callback. The two protobuf lists are handed out as the reply's own collections.
    /// </summary>
    public static AgglomerativeHierarchicalClusteringClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var reply = actionReply.Success.Services.StatisticsReply.AgglomerativeHierarchicalClustering;
        if (reply == null)
        {
            return null;
        }

        return new AgglomerativeHierarchicalClusteringClientOutput
        (
            reply.ClusterMembership,
            reply.ListOfNodes
        );
    }
}

[SuppressMessage("ReSharper", "UnusedType.Global")]
public sealed class AgglomerativeHierarchicalClusteringClient
{
    public CydavioApi CydavioApi { get; }
    public AgglomerativeHierarchicalClusteringClientInput Input { get; }

    /// <summary>
    /// Set by the fluent methods. A callback left null is simply skipped.
    /// </summary>
    private Func<AgglomerativeHierarchicalClusteringClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    /// <summary>
    /// Null means no override. ExecuteAsync then sends the enum's default (zero) value, whereas the
    /// token clients fall back to SkipCache.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public AgglomerativeHierarchicalClusteringClient(CydavioApi cydavioApi, AgglomerativeHierarchicalClusteringClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }
    
    public AgglomerativeHierarchicalClusteringClient OnSuccessAsync(Func<AgglomerativeHierarchicalClusteringClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public AgglomerativeHierarchicalClusteringClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }
    
    public AgglomerativeHierarchicalClusteringClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }
    
    public AgglomerativeHierarchicalClusteringClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// Steps run in order: failure, then usage cost, then success. A null reply ends the call with
    /// no callback at all. A failure ends it after the failure callback, so neither usage cost nor
    /// success runs for it.
    /// </summary>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? default;
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(actionRequest, cancellationToken:cancellationToken);
        if (actionReply == null) { return; }
        
        var failure = actionReply.Failure;
        if (failure != null)
        {
            if (_onFailureAsync != null)
            {
                // These defaults are used when the failure has no exception info: the Unknown code
                // and a fixed message. An exception with an empty description keeps the fixed
                // message but still supplies its code.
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
                // A missing usage cost is replaced by a new empty UsageCost, so the callback never
                // gets null. The bool tells whether the reply was served from the cache.
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
            }
        }

        var output = AgglomerativeHierarchicalClusteringClientOutput.FromServiceReply(actionReply);
        if (output != null)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(output.Value);
            }
        }
    }
}
