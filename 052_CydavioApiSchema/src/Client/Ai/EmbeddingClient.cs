/*
 * Requests text embeddings for a list of input strings through CydavioApi. EmbeddingClientInput
 * builds the protobuf embedding request from a model id and the texts. EmbeddingClient wraps that
 * request in an ActionRequest and awaits DispatchAsync. EmbeddingClientOutput maps the returned
 * vectors, model name and token count back into client types. The setters store callbacks and a
 * cache mode, which ExecuteAsync reads when it runs.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Ai;

public readonly struct EmbeddingClientInput
{
    public string ModelId { get; init; }
    public IEnumerable<string> InputTexts { get; init; }

    public EmbeddingClientInput(string modelId, IEnumerable<string> inputTexts)
    {
        ModelId = modelId;
        InputTexts = inputTexts;
    }
    
    /// <summary>
    /// A null model id is sent as an empty string and null texts as an empty list. A
    /// default-constructed input therefore still builds a request, one that carries no texts.
    /// </summary>
    public Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        return new Cydavio.Api.Schema.Actions.Requests.Services
        {
            AiRequest = new Cydavio.Api.Schema.Actions.Requests.Services.Types.AiRequest
            {
                Embedding = new Cydavio.Api.Schema.Actions.Requests.Services.Types.AiRequest.Types.Embedding
                {
                    ModelId = ModelId ?? string.Empty,
                    InputTexts =
                    {
                        InputTexts ?? Enumerable.Empty<string>()
                    }
                }
            }
        };
    }
}

public readonly struct EmbeddingClientOutput
{
    public IEnumerable<EmbeddingVector> Embeddings { get; init; }
    public string ModelUsed { get; init; }
    public uint TokensUsed { get; init; }

    public EmbeddingClientOutput(IEnumerable<EmbeddingVector> embeddings, string modelUsed, uint tokensUsed)
    {
        Embeddings = embeddings;
        ModelUsed = modelUsed;
        TokensUsed = tokensUsed;
    }
    
    /// <summary>
    /// Returns null when the AI reply has no embedding result. Embeddings is a deferred sequence,
    /// so each enumeration rebuilds the vectors through EmbeddingVector.FromProtobuf.
    /// </summary>
    public static EmbeddingClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var embeddingReply = actionReply.Success.Services.AiReply.Embedding;
        if (embeddingReply is null) return null;
        
        return new EmbeddingClientOutput(
            embeddingReply.Embeddings.Select(EmbeddingVector.FromProtobuf),
            embeddingReply.ModelUsed,
            embeddingReply.TokensUsed
        );
    }
}

public sealed class EmbeddingClient
{
    private Func<uint, TimeSpan, Task>? _onProgressAsync;
    private Func<EmbeddingClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    /// <summary>
    /// When this is left null, ExecuteAsync sends SkipCache.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    
    public EmbeddingClientInput Input { get; }

    public EmbeddingClient(CydavioApi cydavioApi, EmbeddingClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public EmbeddingClient OnProgressAsync(Func<uint, TimeSpan, Task> onProgressAsync)
    {
        _onProgressAsync = onProgressAsync;
        return this;
    }

    public EmbeddingClient OnSuccessAsync(Func<EmbeddingClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public EmbeddingClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public EmbeddingClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public EmbeddingClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }
    
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        // The request is assembled in full before dispatch: first the cache mode, then the
        // progress flag, then the service payload taken from Input.
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        actionRequest.CloudContext.IgnoreProgress = _onProgressAsync is null;
        actionRequest.Services = Input.ToServiceRequest();

        // No streaming handler is passed, only the optional progress callback.
        var actionReply = await CydavioApi.DispatchAsync(actionRequest, _onProgressAsync, null, cancellationToken);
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
                    // An exception inside the failure overrides the defaults. Its numeric code
                    // becomes the ErrorCode, and its description is used unless it is empty.
                    errorCode = (ErrorCode)protobufException.Code;
                    errorDescription = string.IsNullOrEmpty(protobufException.Description) ? errorDescription : protobufException.Description;
                }
                
                await _onFailureAsync(errorCode, errorDescription);
            }
            // Ending here means a failed reply skips usage-cost and success reporting entirely.
            return;
        }

        // Handle SUCCESS.
        {
            if (actionReply.Success is { } success &&
                _onUsageCostAsync is not null)
            {
                // Usage cost is delivered first, together with the served-from-cache flag, and is
                // a default UsageCost when the reply has none.
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
            }
            // The call ends without any callback when FromServiceReply returns null or no success
            // callback is set.
            if (EmbeddingClientOutput.FromServiceReply(actionReply) is { } clientOutput &&
                _onSuccessAsync is not null)
            {
                await _onSuccessAsync(clientOutput);
            }
        }
    }
}
