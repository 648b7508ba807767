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
    /// Request input for AI text summarization
    /// </summary>
    /// <param name="Text">Text content to be summarized</param>
    /// <param name="ModelId">Identifier for the AI model to be used for summarization</param>
    /// <param name="MaxSummaryLength">Maximum length for the generated summary</param>
    /// <param name="SummaryStyle">Style configuration for the summary style</param>
    public readonly record struct SummarizationClientInput
    {
        /// <summary>
        /// Text content to be summarized
        /// </summary>
        public string Text { get; init; }
        /// <summary>
        /// Identifier for the AI model to be used for summarization
        /// </summary>
        public string ModelId { get; init; }
        /// <summary>
        /// Maximum length for the generated summary
        /// </summary>
        public uint MaxSummaryLength { get; init; }
        /// <summary>
        /// Style configuration for the summary style
        /// </summary>
        public Summary SummaryStyle { get; init; }
        public SummarizationClientInput(string text, string modelId, uint maxSummaryLength, Summary summaryStyle)
        {
            Text = text;
            ModelId = modelId;
            MaxSummaryLength = maxSummaryLength;
            SummaryStyle = summaryStyle;
        }
        /// <summary>
        /// Converts the contextual parameters to a standardized service request
        /// format for API communication
        /// </summary>
        public Services ToServiceRequest()
        {
            // ModelId falls back to empty because protobuf rejects null strings. Text has no such
            // fallback, so a null Text fails here.
            return new()
            {
                AiRequest = new()
                {
                    Summarization = new()
                    {
                        Text = Text,
                        ModelId = ModelId ?? string.Empty,
                        MaxSummaryLength = MaxSummaryLength,
                        SummaryStyle = SummaryStyle.ToProtobuf()
                    }
                }
            };
        }
    }

    /// <summary>
    /// Result containing the generated summary and metadata
    /// </summary>
    /// <param name="Summary">Generated summary text</param>
    /// <param name="TokensUsed">Token count for input and output</param>
    /// <param name="ModelUsed">Actual model used for summarization</param>
    public readonly record struct SummarizationClientOutput
    {
      /// <summary>
      /// Generated summary text
      /// </summary>
      public string Summary { get; init; }
      /// <summary>
      /// Token count for input and output
      /// </summary>
      public uint TokensUsed { get; init; }
      /// <summary>
      /// Actual model used for summarization
      /// </summary>
      public string ModelUsed { get; init; }
      public SummarizationClientOutput(string summary, uint tokensUsed, string modelUsed)
      {
        Summary = summary;
        TokensUsed = tokensUsed;
        ModelUsed = modelUsed;
      }
      /// <summary>
      /// Converts the standardized service response into a strongly-typed client response
      /// </summary>
      /// <returns>
      /// Nullable struct containing either the converted response or null if the response was invalid
      /// </returns>
      public static SummarizationClientOutput? FromServiceReply(ActionReply actionReply)
      {
        // Assumes Success, Services and AiReply are present once a failure has been excluded; a
        // missing summarization payload yields null.
        var response = actionReply.Success.Services.AiReply.Summarization;
        return response == null
          ? null
          : new SummarizationClientOutput(
              summary: response.Summary,
              tokensUsed: response.TokensUsed,
              modelUsed: response.ModelUsed
          );
      }
    }

    /// <summary>
    /// Text summarization using configured AI model
    /// </summary>
    public sealed class SummarizationClient
    {
        /// <summary>
        /// The configured API client instance used for service communication
        /// </summary>
        public CydavioApi CydavioApi { get; }
        /// <summary>
        /// Input parameters for the service request
        /// </summary>
        public SummarizationClientInput Input { get; }
        /// <summary>
        /// Callback invoked during operation execution to provide progress updates
        /// </summary>
        private Func<uint, TimeSpan, Task>? _onProgressAsync;
        /// <summary>
        /// Callback invoked upon successful operation completion
        /// </summary>
        private Func<SummarizationClientOutput, Task>? _onSuccessAsync;
        /// <summary>
        /// Callback invoked when an error occurs during execution
        /// </summary>
        private Func<ErrorCode, string, Task>? _onFailureAsync;
        /// <summary>
        /// Optional cache mode override for skip cache
        /// </summary>
        private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;

        /// <summary>
        /// Receives the reported usage cost and whether the reply was cached; a missing cost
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
        public SummarizationClient(
            CydavioApi cydavioApi,
            SummarizationClientInput input
        )
        {
            CydavioApi = cydavioApi;
            Input = input;
        }

        /// <summary>
        /// Progress. When progress is not specified the service OnProgressAsync(...) will be ignored and CloudContext.ignore_progress will be set to true.
        /// </summary>
        /// <param name="onProgressAsync">Callback to handle progress updates and timing estimates</param>
        public SummarizationClient OnProgressAsync(
            Func<uint, TimeSpan, Task> onProgressAsync
        )
        {
            // Setting this callback also makes ExecuteAsync ask the service for progress, since
            // IgnoreProgress is derived from it.
            _onProgressAsync = onProgressAsync;
            return this;
        }

        /// <summary>
        /// Response. Default cache mode is SkipCache.
        /// </summary>
        /// <param name="onSuccessAsync">Callback to execute on successful completion</param>
        public SummarizationClient OnSuccessAsync(
            Func<SummarizationClientOutput, Task> onSuccessAsync
        )
        {
            _onSuccessAsync = onSuccessAsync;
            return this;
        }

        /// <summary>
        /// Failure. Default cache mode is SkipCache.
        /// </summary>
        /// <param name="onFailureAsync">Callback to execute when an error occurs</param>
        public SummarizationClient OnFailureAsync(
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
        public SummarizationClient WithCacheMode(
            ActionRequest.Types.CloudContext.Types.CacheMode cacheMode
        )
        {
            // Replaces the SkipCache default for this request.
            _cacheModeOverride = cacheMode;
            return this;
        }

        /// <summary>
        /// Cost. Default cache mode is SkipCache.
        /// </summary>
        /// <param name="onUsageCostAsync">Callback to execute when usage cost is reported</param>
        public SummarizationClient OnUsageCostAsync(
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
            // Without an override every summarization bypasses the cache, even for repeated
            // identical text.
            actionRequest.CloudContext.CacheMode =
                _cacheModeOverride ??
                ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
            // Progress is requested only when a handler exists. The same handler goes to
            // DispatchAsync, so both must stay in step.
            actionRequest.CloudContext.IgnoreProgress = _onProgressAsync == null;
            actionRequest.Services = Input
                .ToServiceRequest();
            var actionReply = await CydavioApi.DispatchAsync(
                actionRequest, _onProgressAsync, default, cancellationToken);
            // A null reply ends the call without any callback.
            if (actionReply == null)
            {
                return;
            }
            // Failure returns early, so neither cost nor success is reported after it, even with
            // no failure callback set.
            if (actionReply.Failure is not null)
            {
                if (_onFailureAsync != null)
                {
                    // These defaults remain when the exception info is absent, or its description
                    // is empty.
                    var errorCode =  ErrorCode.Unknown;
                    var errorMessage = "No error context provided";
                    var exception = actionReply.Failure.ExceptionInfo?.Exception;
                    if (exception is not null)
                    {
                        // Unchecked cast of the service code to ErrorCode.
                        errorCode = (ErrorCode)exception.Code;
                        errorMessage = string.IsNullOrEmpty(exception.Description)
                            ? errorMessage
                            : exception.Description;
                    }
                    await _onFailureAsync(errorCode, errorMessage);
                }
                return;
            }
            // Cost is reported before the payload is read, so it fires even when no summary
            // follows.
            if (actionReply.Success is not null && _onUsageCostAsync != null)
            {
                await _onUsageCostAsync(actionReply.Success.UsageCost ?? new UsageCost(), actionReply.Success.ServedFromCache);
            }
            var clientOutput = SummarizationClientOutput.FromServiceReply(
              actionReply);
            // A success reply without a summarization payload ends silently.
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
