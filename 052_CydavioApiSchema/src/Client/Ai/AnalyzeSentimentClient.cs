/*
 * Runs a sentiment-analysis request through CydavioApi and reports the outcome through optional
 * callbacks. AnalyzeSentimentClientInput turns a language and a set of texts into the protobuf
 * Services request. AnalyzeSentimentClient wraps that request in an ActionRequest and awaits
 * DispatchAsync. AnalyzeSentimentClientOutput then pulls the classifications back out of the
 * reply. The chained setters only store callbacks and a cache mode, and ExecuteAsync reads them
 * when it runs, so they must be registered before it is awaited.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Ai;

public readonly struct AnalyzeSentimentClientInput
{
    public Language Language { get; init; }
    public IEnumerable<string> Texts { get; init; }

    public AnalyzeSentimentClientInput(Language language, IEnumerable<string> texts)
    {
        Language = language;
        Texts = texts;
    }
    
    /// <summary>
    /// Builds a new protobuf request on each call. The language enum is cast by its numeric value,
    /// so the two Language enums must keep matching numbers. A default-constructed struct has null
    /// Texts, which is sent as an empty list rather than being handed to the repeated field.
    /// </summary>
    public Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        return new Cydavio.Api.Schema.Actions.Requests.Services
        {
            AiRequest = new Cydavio.Api.Schema.Actions.Requests.Services.Types.AiRequest
            {
                AnalyzeSentiment = new Cydavio.Api.Schema.Actions.Requests.Services.Types.AiRequest.Types.AnalyzeSentiment
                {
                    Language = (Cydavio.Api.Schema.Actions.Requests.Services.Types.AiRequest.Types.AnalyzeSentiment.Types.Language)Language,
                    Texts =
                    {
                        Texts ?? Enumerable.Empty<string>()
                    }
                }
            }
        };
    }
}

public readonly struct AnalyzeSentimentClientOutput
{
    public IEnumerable<SentimentClassification> Classifications { get; init; }

    public AnalyzeSentimentClientOutput(IEnumerable<SentimentClassification> classifications)
    {
        Classifications = classifications;
    }
    
    /// <summary>
    /// Returns null when the reply's AI section holds no sentiment result. The Select is deferred,
    /// so Classifications converts each protobuf item again every time it is enumerated.
    /// </summary>
    public static AnalyzeSentimentClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var analyzeSentimentReply = actionReply.Success.Services.AiReply.AnalyzeSentiment;
        if (analyzeSentimentReply is null) return null;
        
        return new AnalyzeSentimentClientOutput(
            analyzeSentimentReply.Classifications.Select(SentimentClassification.FromProtobuf)
        );
    }
}

public sealed class AnalyzeSentimentClient
{
    /// <summary>
    /// A null callback is simply not invoked. Each setter below overwrites the previous value and
    /// returns this, so the calls can be chained.
    /// </summary>
    private Func<uint, TimeSpan, Task>? _onProgressAsync;
    private Func<AnalyzeSentimentClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    
    public AnalyzeSentimentClientInput Input { get; }

    public AnalyzeSentimentClient(CydavioApi cydavioApi, AnalyzeSentimentClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public AnalyzeSentimentClient OnProgressAsync(Func<uint, TimeSpan, Task> onProgressAsync)
    {
        _onProgressAsync = onProgressAsync;
        return this;
    }

    public AnalyzeSentimentClient OnSuccessAsync(Func<AnalyzeSentimentClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public AnalyzeSentimentClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public AnalyzeSentimentClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public AnalyzeSentimentClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }
    
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        actionRequest.CloudContext.IgnoreProgress = _onProgressAsync is null;
        actionRequest.Services = Input.ToServiceRequest();

        // Null goes in the streaming-content slot; only the progress callback is forwarded.
        var actionReply = await CydavioApi.DispatchAsync(actionRequest, _onProgressAsync, null, cancellationToken);
        // Continue only if the action was NOT cancelled.
        if (actionReply is null) return;
        
        // Handle FAILURE.
        if (actionReply.Failure is { } failure)
        {
            if (_onFailureAsync is not null)
            {
                // These defaults are used when the failure carries no exception, so the callback
                // then receives (Unknown, "No error context provided"). An exception with an empty
                // description still supplies its code, which is cast by number to ErrorCode, but
                // the default text is kept.
                var errorCode = ErrorCode.Unknown;
                var errorDescription = "No error context provided";

                if (failure.ExceptionInfo is
                    { Exception: { } protobufException })
                {
                    errorCode = (ErrorCode)protobufException.Code;
                    errorDescription = string.IsNullOrEmpty(protobufException.Description) ? errorDescription : protobufException.Description;
                }
                
                await _onFailureAsync(errorCode, errorDescription);
            }
            // Returning here means a failed reply never reaches the success path, even when no
            // failure callback is set.
            return;
        }

        // Handle SUCCESS.
        {
            if (actionReply.Success is { } success &&
                _onUsageCostAsync is not null)
            {
                // Usage cost is reported before the success callback, and a reply without cost
                // data yields a default UsageCost. This can fire even when the reply holds no
                // sentiment result and the success callback is then skipped.
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
            }
            if (AnalyzeSentimentClientOutput.FromServiceReply(actionReply) is { } clientOutput &&
                _onSuccessAsync is not null)
            {
                await _onSuccessAsync(clientOutput);
            }
        }
    }
}
