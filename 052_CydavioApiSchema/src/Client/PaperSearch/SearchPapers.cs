/*
 * Runs a paper search. SearchClientInput packs the topic, mode, result limit, known references,
 * preferred sources and client context into a search request. SearchClientOutput unpacks the reply
 * into client types, converting each paper with Paper.FromProtobuf. SearchClient is configured
 * through chained calls, and its ExecuteAsync dispatches once, forwarding an optional progress
 * callback. The reply then goes either to the failure callback or to the usage-cost callback
 * followed by the success callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.PaperSearch;

public readonly struct SearchClientInput(
  string topic,
  Mode mode,
  int maxResults,
  ExistingReferences existingReferences,
  IEnumerable<string> preferredSources,
  ClientContext clientContext)
{
  public string Topic { get; init; } = topic;
  public Mode Mode { get; init; } = mode;
  public int MaxResults { get; init; } = maxResults;
  public ExistingReferences ExistingReferences { get; init; } = existingReferences;
  public IEnumerable<string> PreferredSources { get; init; } = preferredSources;
  public ClientContext ClientContext { get; init; } = clientContext;

  public Actions.Requests.Services ToServiceRequest()
  {
    return new Actions.Requests.Services
    {
      PaperSearchRequest = new Actions.Requests.Services.Types.PaperSearchRequest
      {
        Search = new Actions.Requests.Services.Types.PaperSearchRequest.Types.Search
        {
          Topic = Topic ?? string.Empty,
          Mode = (Actions.Requests.Services.Types.PaperSearchRequest.Types.Search.Types.Mode)Mode,
          MaxResults = MaxResults,
          ExistingReferences = ExistingReferences.ToProtobuf(),
          PreferredSources = { PreferredSources ?? Enumerable.Empty<string>() },
          ClientContext = ClientContext.ToProtobuf()
        }
      }
    };
  }
}

public readonly struct SearchClientOutput(
  string topic,
  ResultMode resultMode,
  Status status,
  DateTime generatedAt,
  IEnumerable<string> generatedQueries,
  IEnumerable<Paper> results,
  Counts counts,
  Diagnostics diagnostics)
{
  public string Topic { get; init; } = topic;
  public ResultMode ResultMode { get; init; } = resultMode;
  public Status Status { get; init; } = status;
  public DateTime GeneratedAt { get; init; } = generatedAt;
  public IEnumerable<string> GeneratedQueries { get; init; } = generatedQueries;
  public IEnumerable<Paper> Results { get; init; } = results;
  public Counts Counts { get; init; } = counts;
  public Diagnostics Diagnostics { get; init; } = diagnostics;

  public static SearchClientOutput? FromServiceReply(ActionReply actionReply)
  {
    var searchReply = actionReply.Success.Services.PaperSearchReply.Search;

    return searchReply is null
      ? null
      : new SearchClientOutput(
        searchReply.Topic,
        (ResultMode)searchReply.ResultMode,
        (Status)searchReply.Status,
        searchReply.GeneratedAt.ToDateTime(),
        searchReply.GeneratedQueries,
        searchReply.Results.Select(Paper.FromProtobuf),
        Counts.FromProtobuf(searchReply.Counts),
        Diagnostics.FromProtobuf(searchReply.Diagnostics));
  }
}

public sealed class SearchClient(CydavioApi cydavioApi, SearchClientInput input)
{
  /// <summary>
  /// Besides receiving updates, this delegate decides whether the request asks for progress at all.
  /// </summary>
  private Func<uint, TimeSpan, Task>? _onProgressAsync;
  private Func<SearchClientOutput, Task>? _onSuccessAsync;
  private Func<ErrorCode, string, Task>? _onFailureAsync;
  private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
  private Func<UsageCost, bool, Task>? _onUsageCostAsync;

  public CydavioApi CydavioApi { get; } = cydavioApi;
  public SearchClientInput Input { get; } = input;

  /// <summary>
  /// Each configuration method stores its argument and returns this, so calls chain; calling one
  /// again overwrites the earlier value.
  /// </summary>
  public SearchClient OnProgressAsync(Func<uint, TimeSpan, Task> onProgressAsync)
  {
    _onProgressAsync = onProgressAsync;
    return this;
  }

  public SearchClient OnSuccessAsync(Func<SearchClientOutput, Task> onSuccessAsync)
  {
    _onSuccessAsync = onSuccessAsync;
    return this;
  }

  public SearchClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
  {
    _onFailureAsync = onFailureAsync;
    return this;
  }

  public SearchClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
  {
    _cacheModeOverride = cacheMode;
    return this;
  }

  public SearchClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
  {
    _onUsageCostAsync = onUsageCostAsync;
    return this;
  }

  public async Task ExecuteAsync(CancellationToken cancellationToken = default)
  {
    var actionRequest = ActionRequestExtensions.CreateActionRequest();
    // Unless WithCacheMode was called, the search skips the cache.
    actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
    // Progress is requested only when a callback exists. For example, without an OnProgressAsync
    // call, IgnoreProgress is true and DispatchAsync receives a null progress delegate.
    actionRequest.CloudContext.IgnoreProgress = _onProgressAsync is null;
    actionRequest.Services = Input.ToServiceRequest();

    var actionReply = await CydavioApi.DispatchAsync(
      actionRequest,
      progress: _onProgressAsync,
      streamingContent: null,
      cancellationToken);

    // A null reply ends the search without running any callback.
    if (actionReply is null)
    {
      return;
    }

    var failure = actionReply.Failure;

    if (failure is not null)
    {
      if (_onFailureAsync is not null)
      {
        // These defaults are kept unless the failure carries an Exception. For example, a Code of
        // 5 with an empty Description reaches the callback as (ErrorCode)5 with the default text.
        var errorCode = ErrorCode.Unknown;
        var errorDescription = "No error context provided";
        var exceptionInfo = failure.ExceptionInfo;

        if (exceptionInfo is not null)
        {
          var exception = exceptionInfo.Exception;

          if (exception is not null)
          {
            errorCode = (ErrorCode)exception.Code;
            errorDescription = string.IsNullOrEmpty(exception.Description)
              ? errorDescription
              : exception.Description;
          }
        }

        await _onFailureAsync(errorCode, errorDescription);
      }

      // Returning here ensures that a failed search never reaches the usage-cost or success
      // callbacks.
      return;
    }

    var success = actionReply.Success;

    if (success is not null && _onUsageCostAsync is not null)
    {
      // An absent usage cost becomes an empty UsageCost, so the callback never sees null; usage is
      // reported before the results.
      await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
    }

    // The success callback runs only when the reply holds a search part.
    if (SearchClientOutput.FromServiceReply(actionReply) is { } clientOutput)
    {
      if (_onSuccessAsync is not null)
      {
        await _onSuccessAsync(clientOutput);
      }
    }
  }
}
