using Grpc.Core;
using Cydavio.Api.Schema;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;
using System;
using System.Threading;
using System.Threading.Tasks;

using ActionReply = Cydavio.Api.Schema.Actions.ActionReply;

namespace Cydavio.Api.Schema.Client.Ai {
    /// <summary>
    /// Extensive health check
    /// </summary>
    /// <param name="Extensive">Additional information, such as diagnosing extension health</param>
    public readonly record struct HealthCheckClientInput
    {
        /// <summary>
        /// Additional information, such as diagnosing extension health
        /// </summary>
        public bool Extensive { get; init; }
        public HealthCheckClientInput(bool extensive)
        {
            Extensive = extensive;
        }
        /// <summary>
        /// Converts the contextual parameters to a standardized service request
        /// format for API communication
        /// </summary>
        public Services ToServiceRequest()
        {
            // Only the Extensive flag is carried; the returned Services holds the AI request with
            // its health-check branch set, so the service receives a health check even when
            // Extensive is false.
            return new()
            {
                AiRequest = new()
                {
                    HealthCheck = new()
                    {
                        Extensive = Extensive
                    }
                }
            };
        }
    }

    /// <summary>
    /// Health Check result
    /// </summary>
    /// <param name="Healthy">Whether the service is operational</param>
    public readonly record struct HealthCheckClientOutput
    {
      /// <summary>
      /// Whether the service is operational
      /// </summary>
      public bool Healthy { get; init; }
      public HealthCheckClientOutput(bool healthy)
      {
        Healthy = healthy;
      }
      /// <summary>
      /// Converts the standardized service response into a strongly-typed client response
      /// </summary>
      /// <returns>
      /// Nullable struct containing either the converted response or null if the response was invalid
      /// </returns>
      public static HealthCheckClientOutput? FromServiceReply(ActionReply actionReply)
      {
        // This assumes Success, Services and AiReply are all present; the caller only reaches here
        // after ruling out a failure reply. A missing health-check reply gives null rather than an
        // exception.
        var response = actionReply.Success.Services.AiReply.HealthCheck;
        return response == null
          ? null
          : new HealthCheckClientOutput(
              healthy: response.Healthy
          );
      }
    }

    /// <summary>
    /// Extensive health check
    /// </summary>
    public sealed class HealthCheckClient
    {
        /// <summary>
        /// The configured API client instance used for service communication
        /// </summary>
        public CydavioApi CydavioApi { get; }
        /// <summary>
        /// Input parameters for the service request
        /// </summary>
        public HealthCheckClientInput Input { get; }
        /// <summary>
        /// Callback invoked upon successful operation completion
        /// </summary>
        private Func<HealthCheckClientOutput, Task>? _onSuccessAsync;
        /// <summary>
        /// Callback invoked when an error occurs during execution
        /// </summary>
        private Func<ErrorCode, string, Task>? _onFailureAsync;
        /// <summary>
        /// Optional cache mode override for skip cache
        /// </summary>
        private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;

        /// <summary>
        /// Receives the reported usage cost and whether the reply was served from cache. The cost
        /// is replaced by an empty UsageCost when the reply carries none.
        /// </summary>
        private Func<UsageCost,
             bool,
             Task>?
             _onUsageCostAsync;

        /// <summary>
        /// Initializes a new service client instance with required dependencies
        /// </summary>
        /// <param name="cydavioApi">Configured API client for service communication</param>
        /// <param name="input">Input parameters for the service request</param>
        public HealthCheckClient(
            CydavioApi cydavioApi,
            HealthCheckClientInput input
        )
        {
            CydavioApi = cydavioApi;
            Input = input;
        }

        /// <summary>
        /// Response. Default cache mode is SkipCache.
        /// </summary>
        /// <param name="onSuccessAsync">Callback to execute on successful completion</param>
        public HealthCheckClient OnSuccessAsync(
            Func<HealthCheckClientOutput, Task> onSuccessAsync
        )
        {
            // Each setter replaces any earlier callback and returns this, so calls can be chained;
            // a second call overwrites the first.
            _onSuccessAsync = onSuccessAsync;
            return this;
        }

        /// <summary>
        /// Failure. Default cache mode is SkipCache.
        /// </summary>
        /// <param name="onFailureAsync">Callback to execute when an error occurs</param>
        public HealthCheckClient OnFailureAsync(
            Func<ErrorCode, string, Task> onFailureAsync
        )
        {
            _onFailureAsync = onFailureAsync;
            return this;
        }

        /// <summary>
        /// Cache mode. Default cache mode is SkipCache.
        /// </summary>
        /// <param name="cacheMode">The cache mode to use for this service request</param>
        public HealthCheckClient WithCacheMode(
            ActionRequest.Types.CloudContext.Types.CacheMode cacheMode
        )
        {
            // Overrides the SkipCache default for this request only; it is read once, when
            // ExecuteAsync builds the request.
            _cacheModeOverride = cacheMode;
            return this;
        }

        /// <summary>
        /// Cost. Default cache mode is SkipCache.
        /// </summary>
        /// <param name="onUsageCostAsync">Callback to execute when usage cost is reported</param>
        public HealthCheckClient OnUsageCostAsync(
            Func<UsageCost, bool, Task> onUsageCostAsync
        )
        {
            _onUsageCostAsync = onUsageCostAsync;
            return this;
        }

        /// <summary>
        /// Executes the service request asynchronously
        /// </summary>
        /// <param name="cancellationToken">Optional token to cancel the operation</param>
        public async Task ExecuteAsync(
            CancellationToken cancellationToken = default
        )
        {
            var actionRequest =
                ActionRequestExtensions.CreateActionRequest();
            // Without an override the request always skips the cache, so health is checked against
            // the live service each time.
            actionRequest.CloudContext.CacheMode =
                _cacheModeOverride ??
                ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
            // Progress is always ignored here because this client takes no progress callback, and
            // it passes none to DispatchAsync.
            actionRequest.CloudContext.IgnoreProgress = true;
            actionRequest.Services = Input
                .ToServiceRequest();
            var actionReply = await CydavioApi.DispatchAsync(
                actionRequest, default, default, cancellationToken);
            // A null reply ends the call silently: no failure, cost or success callback runs.
            if (actionReply == null)
            {
                return;
            }
            // A failure reply is checked first and returns early, so the usage cost and success
            // callbacks never run after a failure, even when no failure callback is set.
            if (actionReply.Failure is not null)
            {
                if (_onFailureAsync != null)
                {
                    // Defaults apply when the failure has no exception info; the message default
                    // is also kept when the description is empty.
                    var errorCode =  ErrorCode.Unknown;
                    var errorMessage = "No error context provided";
                    var exception = actionReply.Failure.ExceptionInfo?.Exception;
                    if (exception is not null)
                    {
                        // The service code is cast straight to ErrorCode with no range check, so a
                        // code the enum does not name still passes through as a numeric value.
                        errorCode = (ErrorCode)exception.Code;
                        errorMessage = string.IsNullOrEmpty(exception.Description)
                            ? errorMessage
                            : exception.Description;
                    }
                    await _onFailureAsync(errorCode, errorMessage);
                }
                return;
            }
            // Cost is reported before success, so a handler can record cost even when the reply
            // later turns out to hold no health-check result.
            if (actionReply.Success is not null && _onUsageCostAsync != null)
            {
                await _onUsageCostAsync(actionReply.Success.UsageCost ?? new UsageCost(), actionReply.Success.ServedFromCache);
            }
            var clientOutput = HealthCheckClientOutput.FromServiceReply(
              actionReply);
            // A success reply without a health-check payload ends quietly, with no failure
            // callback.
            if (clientOutput.HasValue)
            {
                if (_onSuccessAsync != null)
                {
                    await _onSuccessAsync(clientOutput.Value);
                }
            }
        }
    }
}
