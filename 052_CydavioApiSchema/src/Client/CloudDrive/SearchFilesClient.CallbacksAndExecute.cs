/*
 * Runs a file search through CydavioApi and delivers the result or the error through optional
 * callbacks. SearchFilesClient takes the input's service request and wraps it in an ActionRequest
 * with progress switched off. It then dispatches the request and maps a successful reply with
 * SearchFilesClientOutput.FromServiceReply. Callbacks and the cache mode are set by chained
 * methods before ExecuteAsync is awaited.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.CloudDrive;

public sealed class SearchFilesClient
{
    private Func<SearchFilesClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    
    public SearchFilesClientInput Input { get; }

    public SearchFilesClient(CydavioApi cydavioApi, SearchFilesClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public SearchFilesClient OnSuccessAsync(Func<SearchFilesClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public SearchFilesClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public SearchFilesClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public SearchFilesClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }
    
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        // Progress is always ignored here, because this class accepts no progress callback.
        // DispatchAsync receives null for both the progress and streaming handlers.
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(actionRequest, null, null, cancellationToken);
        // Continue only if the action was NOT cancelled.
        if (actionReply is null) return;
        
        // Handle FAILURE.
        if (actionReply.Failure is { } failure)
        {
            if (_onFailureAsync is not null)
            {
                // When the failure has no exception, the callback receives (Unknown, "No error
                // context provided"). An exception supplies its numeric code, and also its
                // description if that is non-empty.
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
            // A failed reply stops here, whether or not a failure callback was set.
            return;
        }

        // Handle SUCCESS.
        {
            if (actionReply.Success is { } success &&
                _onUsageCostAsync is not null)
            {
                // Usage cost is reported before the success callback, with a default UsageCost
                // when the reply carries none.
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
            }
            // The success callback is skipped when the reply yields no search output.
            if (SearchFilesClientOutput.FromServiceReply(actionReply) is { } clientOutput &&
                _onSuccessAsync is not null)
            {
                await _onSuccessAsync(clientOutput);
            }
        }
    }
}
