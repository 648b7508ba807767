/*
 * Fetches the list of paper sources and hands it to caller-supplied callbacks. GetSourcesClient
 * collects its callbacks and cache mode through chained calls, then ExecuteAsync dispatches a
 * single request through CydavioApi and routes the reply. A failure goes to the failure callback;
 * otherwise usage cost is reported first and then the converted output goes to the success
 * callback. Any callback left unset is skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.PaperSearch;

public readonly struct GetSourcesClientInput
{
  public Actions.Requests.Services ToServiceRequest()
  {
    return new Actions.Requests.Services
    {
      PaperSearchRequest = new Actions.Requests.Services.Types.PaperSearchRequest
      {
        GetSources = new Actions.Requests.Services.Types.PaperSearchRequest.Types.GetSources()
      }
    };
  }
}

public readonly struct GetSourcesClientOutput(
  IEnumerable<SourceInfo> sources)
{
  public IEnumerable<SourceInfo> Sources { get; init; } = sources;

  public static GetSourcesClientOutput? FromServiceReply(ActionReply actionReply)
  {
    var getSourcesReply = actionReply.Success.Services.PaperSearchReply.GetSources;

    // Sources is a deferred Select over the reply's list, so each SourceInfo is built when the
    // caller enumerates it, and built again on every enumeration.
    return getSourcesReply is null
      ? null
      : new GetSourcesClientOutput(
        getSourcesReply.Sources.Select(SourceInfo.FromProtobuf));
  }
}

public sealed class GetSourcesClient(CydavioApi cydavioApi, GetSourcesClientInput input)
{
  private Func<GetSourcesClientOutput, Task>? _onSuccessAsync;
  private Func<ErrorCode, string, Task>? _onFailureAsync;
  private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
  private Func<UsageCost, bool, Task>? _onUsageCostAsync;

  public CydavioApi CydavioApi { get; } = cydavioApi;
  public GetSourcesClientInput Input { get; } = input;

  /// <summary>
  /// Each configuration method stores its argument and returns the same instance so calls can be
  /// chained; calling one twice keeps only the last value.
  /// </summary>
  public GetSourcesClient OnSuccessAsync(Func<GetSourcesClientOutput, Task> onSuccessAsync)
  {
    _onSuccessAsync = onSuccessAsync;
    return this;
  }

  public GetSourcesClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
  {
    _onFailureAsync = onFailureAsync;
    return this;
  }

  public GetSourcesClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
  {
    _cacheModeOverride = cacheMode;
    return this;
  }

  public GetSourcesClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
  {
    _onUsageCostAsync = onUsageCostAsync;
    return this;
  }

  public async Task ExecuteAsync(CancellationToken cancellationToken = default)
  {
    var actionRequest = ActionRequestExtensions.CreateActionRequest();
    // Without WithCacheMode, the request skips the cache.
    actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
    // This client has no progress callback, so progress is always ignored and DispatchAsync gets
    // no progress delegate.
    actionRequest.CloudContext.IgnoreProgress = true;
    actionRequest.Services = Input.ToServiceRequest();

    var actionReply = await CydavioApi.DispatchAsync(
      actionRequest,
      progress: null,
      streamingContent: null,
      cancellationToken);

    // A null reply ends the call without running any callback.
    if (actionReply is null)
    {
      return;
    }

    var failure = actionReply.Failure;

    if (failure is not null)
    {
      if (_onFailureAsync is not null)
      {
        // These defaults stand when the failure has no exception details. For example, a Code of 5
        // with an empty Description is reported as (ErrorCode)5 with the default text.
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

      // Returning here keeps a failed reply away from the usage-cost and success callbacks, even
      // when no failure callback is set.
      return;
    }

    var success = actionReply.Success;

    if (success is not null && _onUsageCostAsync is not null)
    {
      // A missing usage cost is replaced by an empty UsageCost so the callback never receives
      // null; this callback runs before the success callback.
      await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
    }

    // The success callback runs only when the reply contains a get-sources part.
    if (GetSourcesClientOutput.FromServiceReply(actionReply) is { } clientOutput)
    {
      if (_onSuccessAsync is not null)
      {
        await _onSuccessAsync(clientOutput);
      }
    }
  }
}
