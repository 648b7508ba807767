/*
 * Runs a paper-search health check, quick or extensive depending on the input flag, and reports
 * the Healthy answer through callbacks. HealthCheckClient gathers its callbacks and cache mode
 * through chained calls before ExecuteAsync. ExecuteAsync builds the request, dispatches it once
 * through CydavioApi, and sends the reply either to the failure callback or to the usage-cost
 * callback followed by the success callback.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.PaperSearch;

public readonly struct HealthCheckClientInput
{
  public HealthCheckClientInput(bool extensive)
  {
    Extensive = extensive;
  }

  public bool Extensive { get; init; }

  public Actions.Requests.Services ToServiceRequest()
  {
    // Extensive is copied unchanged into the health-check part of a paper-search request.
    return new Actions.Requests.Services
    {
      PaperSearchRequest = new Actions.Requests.Services.Types.PaperSearchRequest
      {
        HealthCheck = new Actions.Requests.Services.Types.PaperSearchRequest.Types.HealthCheck
        {
          Extensive = Extensive
        }
      }
    };
  }
}

public readonly struct HealthCheckClientOutput(
  bool healthy)
{
  public bool Healthy { get; init; } = healthy;

  public static HealthCheckClientOutput? FromServiceReply(ActionReply actionReply)
  {
    var healthCheckReply = actionReply.Success.Services.PaperSearchReply.HealthCheck;

    // A null output means the reply had no health-check part; a Healthy value of false is a real
    // answer and still reaches the success callback.
    return healthCheckReply is null
      ? null
      : new HealthCheckClientOutput(
        healthCheckReply.Healthy);
  }
}

public sealed class HealthCheckClient(CydavioApi cydavioApi, HealthCheckClientInput input)
{
  private Func<HealthCheckClientOutput, Task>? _onSuccessAsync;
  private Func<ErrorCode, string, Task>? _onFailureAsync;
  private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
  private Func<UsageCost, bool, Task>? _onUsageCostAsync;

  public CydavioApi CydavioApi { get; } = cydavioApi;
  public HealthCheckClientInput Input { get; } = input;

  /// <summary>
  /// Each setter stores its delegate or value and returns this for chaining; a second call replaces
  /// the first.
  /// </summary>
  public HealthCheckClient OnSuccessAsync(Func<HealthCheckClientOutput, Task> onSuccessAsync)
  {
    _onSuccessAsync = onSuccessAsync;
    return this;
  }

  public HealthCheckClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
  {
    _onFailureAsync = onFailureAsync;
    return this;
  }

  public HealthCheckClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
  {
    _cacheModeOverride = cacheMode;
    return this;
  }

  public HealthCheckClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
  {
    _onUsageCostAsync = onUsageCostAsync;
    return this;
  }

  public async Task ExecuteAsync(CancellationToken cancellationToken = default)
  {
    var actionRequest = ActionRequestExtensions.CreateActionRequest();
    // If no cache mode was chosen, the request skips the cache.
    actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
    // Progress is always ignored, because this client has no way to receive it.
    actionRequest.CloudContext.IgnoreProgress = true;
    actionRequest.Services = Input.ToServiceRequest();

    var actionReply = await CydavioApi.DispatchAsync(
      actionRequest,
      progress: null,
      streamingContent: null,
      cancellationToken);

    // When the dispatch yields no reply, the method returns quietly and no callback runs.
    if (actionReply is null)
    {
      return;
    }

    var failure = actionReply.Failure;

    if (failure is not null)
    {
      if (_onFailureAsync is not null)
      {
        // Starts from Unknown and a default message, and overrides them only if both ExceptionInfo
        // and its Exception are present.
        var errorCode = ErrorCode.Unknown;
        var errorDescription = "No error context provided";
        var exceptionInfo = failure.ExceptionInfo;

        if (exceptionInfo is not null)
        {
          var exception = exceptionInfo.Exception;

          if (exception is not null)
          {
            // The numeric code is cast to ErrorCode as is; a description that is null or empty
            // keeps the default message.
            errorCode = (ErrorCode)exception.Code;
            errorDescription = string.IsNullOrEmpty(exception.Description)
              ? errorDescription
              : exception.Description;
          }
        }

        await _onFailureAsync(errorCode, errorDescription);
      }

      // A failure never continues to the usage-cost or success steps, whether or not a failure
      // callback exists.
      return;
    }

    var success = actionReply.Success;

    if (success is not null && _onUsageCostAsync is not null)
    {
      // The usage-cost callback receives an empty UsageCost when the reply has none, along with
      // whether the answer was served from cache.
      await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
    }

    // The success callback runs only when FromServiceReply finds a health-check part.
    if (HealthCheckClientOutput.FromServiceReply(actionReply) is { } clientOutput)
    {
      if (_onSuccessAsync is not null)
      {
        await _onSuccessAsync(clientOutput);
      }
    }
  }
}
