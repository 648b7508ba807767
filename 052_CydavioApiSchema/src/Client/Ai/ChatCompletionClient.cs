/*
 * Sends a chat-completion request through CydavioApi and hands back the response message, the
 * tokens used, the model and the finish reason. ChatCompletionClientInput maps messages, tools and
 * sampling settings into the protobuf request. ChatCompletionClient wraps that request in an
 * ActionRequest and dispatches it together with an optional streaming-content callback.
 * ChatCompletionClientOutput rebuilds the client-side ChatMessage from the reply. Callbacks and
 * the cache mode are captured by chained setters and read only once ExecuteAsync runs.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Ai;

public readonly struct ChatCompletionClientInput
{
    public IEnumerable<ChatMessage> Messages { get; init; }
    public string ModelId { get; init; }
    public uint MaxTokens { get; init; }
    public float Temperature { get; init; }
    public bool Streaming { get; init; }
    public IEnumerable<ChatTool> Tools { get; init; }
    public string ToolChoiceJson { get; init; }
    public string ResponseFormatJson { get; init; }

    public ChatCompletionClientInput(IEnumerable<ChatMessage> messages, string modelId, uint maxTokens, float temperature, bool streaming, IEnumerable<ChatTool> tools, string toolChoiceJson, string responseFormatJson)
    {
        Messages = messages;
        ModelId = modelId;
        MaxTokens = maxTokens;
        Temperature = temperature;
        Streaming = streaming;
        Tools = tools;
        ToolChoiceJson = toolChoiceJson;
        ResponseFormatJson = responseFormatJson;
    }
    
    /// <summary>
    /// Every optional input is normalised before it reaches protobuf. Null message or tool
    /// sequences become empty lists, and null strings become empty, because protobuf string fields
    /// reject null. Each message and each tool is converted by its own ToProtobuf. MaxTokens,
    /// Temperature and Streaming are copied as given, so a default struct sends zeros and false.
    /// </summary>
    public Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        return new Cydavio.Api.Schema.Actions.Requests.Services
        {
            AiRequest = new Cydavio.Api.Schema.Actions.Requests.Services.Types.AiRequest
            {
                ChatCompletion = new Cydavio.Api.Schema.Actions.Requests.Services.Types.AiRequest.Types.ChatCompletion
                {
                    Messages =
                    {
                        Messages?.Select(item => item.ToProtobuf()) ?? Enumerable.Empty<Cydavio.Api.Schema.Actions.ChatMessage>()
                    },
                    ModelId = ModelId ?? String.Empty,
                    MaxTokens = MaxTokens,
                    Temperature = Temperature,
                    Streaming = Streaming,
                    Tools =
                    {
                        Tools?.Select(item => item.ToProtobuf()) ?? Enumerable.Empty<Cydavio.Api.Schema.Actions.ChatTool>()
                    },
                    ToolChoiceJson = ToolChoiceJson ?? String.Empty,
                    ResponseFormatJson = ResponseFormatJson ?? String.Empty
                }
            }
        };
    }
}

public readonly struct ChatCompletionClientOutput
{
    public ChatMessage ResponseMessage { get; init; }
    public uint TokensUsed { get; init; }
    public string ModelUsed { get; init; }
    public string FinishReason { get; init; }

    public ChatCompletionClientOutput(ChatMessage responseMessage, uint tokensUsed, string modelUsed, string finishReason)
    {
        ResponseMessage = responseMessage;
        TokensUsed = tokensUsed;
        ModelUsed = modelUsed;
        FinishReason = finishReason;
    }
    
    /// <summary>
    /// Returns null when the AI reply carries no chat-completion result. The response message is
    /// converted once here, but its tool calls remain a deferred sequence over the protobuf list.
    /// </summary>
    public static ChatCompletionClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var chatCompletionReply = actionReply.Success.Services.AiReply.ChatCompletion;
        if (chatCompletionReply is null) return null;
        
        return new ChatCompletionClientOutput(
            ChatMessage.FromProtobuf(chatCompletionReply.ResponseMessage),
            chatCompletionReply.TokensUsed,
            chatCompletionReply.ModelUsed,
            chatCompletionReply.FinishReason
        );
    }
}

public sealed class ChatCompletionClient
{
    private Func<uint, TimeSpan, Task>? _onProgressAsync;
    /// <summary>
    /// Passed to DispatchAsync as its streaming-content argument. Unlike the progress callback,
    /// registering it changes no request flag.
    /// </summary>
    private Func<string, Task>? _onStreamingContentAsync;
    private Func<ChatCompletionClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    
    public ChatCompletionClientInput Input { get; }

    public ChatCompletionClient(CydavioApi cydavioApi, ChatCompletionClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public ChatCompletionClient OnProgressAsync(Func<uint, TimeSpan, Task> onProgressAsync)
    {
        _onProgressAsync = onProgressAsync;
        return this;
    }

    public ChatCompletionClient OnStreamingContentAsync(Func<string, Task> onStreamingContentAsync)
    {
        _onStreamingContentAsync = onStreamingContentAsync;
        return this;
    }

    public ChatCompletionClient OnSuccessAsync(Func<ChatCompletionClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public ChatCompletionClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public ChatCompletionClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public ChatCompletionClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }
    
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        // Cache mode falls back to SkipCache unless WithCacheMode was called; if it was called
        // more than once, the last value is the one sent.
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        // IgnoreProgress is true exactly when no progress callback is set, so registering one
        // turns progress reporting on for this request.
        actionRequest.CloudContext.IgnoreProgress = _onProgressAsync is null;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(actionRequest, _onProgressAsync, _onStreamingContentAsync, cancellationToken);
        // Continue only if the action was NOT cancelled.
        if (actionReply is null) return;
        
        // Handle FAILURE.
        if (actionReply.Failure is { } failure)
        {
            if (_onFailureAsync is not null)
            {
                var errorCode = ErrorCode.Unknown;
                var errorDescription = "No error context provided";

                if (failure.ExceptionInfo is
                    { Exception: { } protobufException })
                {
                    // The code is cast by number into ErrorCode. A blank description keeps the
                    // fallback text, so the callback never receives an empty string.
                    errorCode = (ErrorCode)protobufException.Code;
                    errorDescription = string.IsNullOrEmpty(protobufException.Description) ? errorDescription : protobufException.Description;
                }
                
                await _onFailureAsync(errorCode, errorDescription);
            }
            // A failure returns early whether or not a failure callback exists, so the usage-cost
            // and success callbacks run only for replies that did not fail.
            return;
        }

        // Handle SUCCESS.
        {
            if (actionReply.Success is { } success &&
                _onUsageCostAsync is not null)
            {
                // A reply without cost data reports a default UsageCost. The second argument tells
                // whether the result was served from cache.
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
            }
            // If the reply holds a different AI result, FromServiceReply returns null and the
            // success callback is skipped, even though usage cost may already have been reported.
            if (ChatCompletionClientOutput.FromServiceReply(actionReply) is { } clientOutput &&
                _onSuccessAsync is not null)
            {
                await _onSuccessAsync(clientOutput);
            }
        }
    }
}
