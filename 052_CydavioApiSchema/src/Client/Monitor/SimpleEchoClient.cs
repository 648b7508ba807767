/*
 * Sends a simple echo request to the monitor service and hands back the reply text.
 * SimpleEchoClientInput puts the Hello string into a monitor request, and SimpleEchoClientOutput
 * reads World from a successful reply. SimpleEchoClient chains optional callbacks and a cache mode
 * before ExecuteAsync dispatches. Unlike the configuration clients, these types are public.
 */
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.Monitor;

public readonly struct SimpleEchoClientInput(string hello)
{
    public string Hello { get; init; } = hello;

    public Services ToServiceRequest()
    {
        // A null Hello, as in a default-constructed input, is sent as an empty string.
        return new Services
        {
            MonitorRequest = new Services.Types.MonitorRequest
            {
                SimpleEcho = new Services.Types.MonitorRequest.Types.SimpleEcho
                {
                    Hello = Hello ?? string.Empty
                }
            }
        };
    }
}

public readonly struct SimpleEchoClientOutput(string world)
{
    public string World { get; init; } = world;

    public static SimpleEchoClientOutput? FromServiceReply(ActionReply actionReply)
    {
        Actions.Replies.Services.Types.MonitorReply.Types.SimpleEcho? simpleEcho = 
            actionReply.Success.Services.MonitorReply.SimpleEcho;

        // Returns null when the reply's monitor part has no SimpleEcho result. An empty World is
        // still a result and is delivered.
        return simpleEcho is not { }
            ? null
            : new SimpleEchoClientOutput(
                world: simpleEcho.World);
    }
}

public sealed class SimpleEchoClient(CydavioApi cydavioApi, SimpleEchoClientInput input)
{
    private Func<SimpleEchoClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>?      _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>?        _onUsageCostAsync;
    
    public CydavioApi     CydavioApi { get; } = cydavioApi;
    public SimpleEchoClientInput    Input { get; } = input;

    /// <summary>
    /// Setters store one callback or option each and return this, so they can be chained in any
    /// order before ExecuteAsync. A repeated call replaces the earlier value.
    /// </summary>
    public SimpleEchoClient OnSuccessAsync(Func<SimpleEchoClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public SimpleEchoClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public SimpleEchoClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public SimpleEchoClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        ActionRequest actionRequest = ActionRequestExtensions.CreateActionRequest();
        // Without an override, the cache mode is the enum's zero value rather than SkipCache as in
        // the configuration clients.
        actionRequest.CloudContext.CacheMode = _cacheModeOverride.GetValueOrDefault();
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();
        
        // No progress sink and no streaming target are supplied for this call.
        ActionReply? actionReply = await CydavioApi.DispatchAsync(
            actionRequest: actionRequest, 
            progress: null, 
            streamingContent: null, 
            cancellationToken: cancellationToken);
        
        // A null reply returns without calling any callback.
        if (actionReply is null) 
            return;
        
        if (actionReply.Failure is { } actionReplyFailure)
        {
            if (_onFailureAsync is { })
            {
                // These defaults are kept when the failure has no exception. The exception's
                // numeric code is cast to ErrorCode, and its description is used only when
                // non-empty.
                ErrorCode errorCode = ErrorCode.Unknown;
                string errorContext = "No error context provided";
            
                if (actionReplyFailure.ExceptionInfo is { Exception: { } exception })
                {
                    errorCode = (ErrorCode)exception.Code;
                    errorContext = string.IsNullOrEmpty(exception.Description)
                        ? errorContext
                        : exception.Description;
                }
                
                await _onFailureAsync(errorCode, errorContext);
            }
            
            // A failure stops here, so neither the usage cost nor the success callback runs.
            return;
        }
        
        if (actionReply.Success is { } actionReplySuccess && _onUsageCostAsync is { })
        {
            // A missing cost is sent as an empty UsageCost with the served-from-cache flag. This
            // callback is awaited before the output is built.
            await _onUsageCostAsync(actionReplySuccess.UsageCost ?? new UsageCost(), 
                actionReplySuccess.ServedFromCache);
        }
        
        SimpleEchoClientOutput? @out = SimpleEchoClientOutput.FromServiceReply(actionReply);
        if (@out.HasValue && _onSuccessAsync is { })
        {
            SimpleEchoClientOutput clientOutput = @out.Value;
            await _onSuccessAsync(clientOutput);
        }
    }
}
