using Grpc.Core;
using Cydavio.Api.Schema;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using ActionReply = Cydavio.Api.Schema.Actions.ActionReply;

namespace Cydavio.Api.Schema.Client.Ai {

    /// <summary>
    /// Request information for the available AI models
    /// </summary>
    public readonly record struct ListModelsClientInput
    {
        /// <summary>
        /// Converts the contextual parameters to a standardized service request
        /// format for API communication
        /// </summary>
        public Services ToServiceRequest()
        {
            // The list-models request has no parameters; an empty ListModels message marks which
            // AI request is meant.
            return new()
            {
                AiRequest = new()
                {
                    ListModels = new()
                }
            };
        }
    }

    /// <summary>
    /// Result containing available AI models
    /// </summary>
    /// <param name="Models">Collection of available AI models</param>
    public readonly record struct ListModelsClientOutput
    {
      /// <summary>
      /// Collection of available AI models
      /// </summary>
      public IEnumerable<Model> Models { get; init; }
      public ListModelsClientOutput(IEnumerable<Model> models)
      {
        Models = models;
      }
      /// <summary>
      /// Converts the standardized service response into a strongly-typed client response
      /// </summary>
      /// <returns>
      /// Nullable struct containing either the converted response or null if the response was invalid
      /// </returns>
      public static ListModelsClientOutput? FromServiceReply(ActionReply actionReply)
      {
        // Same assumption as the other clients: Success, Services and AiReply are taken to be
        // present once a failure reply has been ruled out.
        var response = actionReply.Success.Services.AiReply.ListModels;
        return response == null
          ? null
          : new ListModelsClientOutput(
              models: response.Models.Select(Model.FromProtobuf)
          );
      }
    }

    /// <summary>
    /// List available AI models
    /// </summary>
    public sealed class ListModelsClient
    {
        /// <summary>
        /// The configured API client instance used for service communication
        /// </summary>
        public CydavioApi CydavioApi { get; }
        /// <summary>
        /// Input parameters for the service request
        /// </summary>
        public ListModelsClientInput Input { get; }
        /// <summary>
        /// Callback invoked upon successful operation completion
        /// </summary>
        private Func<ListModelsClientOutput, Task>? _onSuccessAsync;
        /// <summary>
        /// Callback invoked when an error occurs during execution
        /// </summary>
        private Func<ErrorCode, string, Task>? _onFailureAsync;
        /// <summary>
        /// Optional cache mode override for skip cache
        /// </summary>
        private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;

        /// <summary>
        /// Receives the reported usage cost and whether the reply came from cache; an absent cost
        /// arrives as an empty UsageCost.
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
        public ListModelsClient(
            CydavioApi cydavioApi,
            ListModelsClientInput input
        )
        {
            CydavioApi = cydavioApi;
            Input = input;
        }

        /// <summary>
        /// Response. Default cache mode is SkipCache.
        /// </summary>
        /// <param name="onSuccessAsync">Callback to execute on successful completion</param>
        public ListModelsClient OnSuccessAsync(
            Func<ListModelsClientOutput, Task> onSuccessAsync
        )
        {
            // Setters overwrite earlier values and return this for chaining.
            _onSuccessAsync = onSuccessAsync;
            return this;
        }

        /// <summary>
        /// Failure. Default cache mode is SkipCache.
        /// </summary>
        /// <param name="onFailureAsync">Callback to execute when an error occurs</param>
        public ListModelsClient OnFailureAsync(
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
        public ListModelsClient WithCacheMode(
            ActionRequest.Types.CloudContext.Types.CacheMode cacheMode
        )
        {
            // Without an override the request skips the cache, so the model list is fetched fresh
            // each time.
            _cacheModeOverride = cacheMode;
            return this;
        }

        /// <summary>
        /// Cost. Default cache mode is SkipCache.
        /// </summary>
        /// <param name="onUsageCostAsync">Callback to execute when usage cost is reported</param>
        public ListModelsClient OnUsageCostAsync(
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
            // The override, when set, wins over the SkipCache default.
            actionRequest.CloudContext.CacheMode =
                _cacheModeOverride ??
                ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
            // There is no progress callback on this client, so progress is always ignored and none
            // is passed to dispatch.
            actionRequest.CloudContext.IgnoreProgress = true;
            actionRequest.Services = Input
                .ToServiceRequest();
            var actionReply = await CydavioApi.DispatchAsync(
                actionRequest, default, default, cancellationToken);
            // A null reply returns without invoking any callback.
            if (actionReply == null)
            {
                return;
            }
            // Failure returns early, so neither the cost nor the success callback runs on failure.
            if (actionReply.Failure is not null)
            {
                if (_onFailureAsync != null)
                {
                    // These defaults stand when the failure carries no exception, or an empty
                    // description.
                    var errorCode =  ErrorCode.Unknown;
                    var errorMessage = "No error context provided";
                    var exception = actionReply.Failure.ExceptionInfo?.Exception;
                    if (exception is not null)
                    {
                        // Unchecked cast: any integer code becomes an ErrorCode value.
                        errorCode = (ErrorCode)exception.Code;
                        errorMessage = string.IsNullOrEmpty(exception.Description)
                            ? errorMessage
                            : exception.Description;
                    }
                    await _onFailureAsync(errorCode, errorMessage);
                }
                return;
            }
            // Cost goes out before the payload is checked, so it is reported even if no model list
            // follows.
            if (actionReply.Success is not null && _onUsageCostAsync != null)
            {
                await _onUsageCostAsync(actionReply.Success.UsageCost ?? new UsageCost(), actionReply.Success.ServedFromCache);
            }
            var clientOutput = ListModelsClientOutput.FromServiceReply(
              actionReply);
            // A missing list-models payload ends silently without calling the failure callback.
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
