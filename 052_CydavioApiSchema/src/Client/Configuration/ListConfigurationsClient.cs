/*
 * Requests the full list of stored configuration entries. The input carries no data and sends an
 * empty ListConfigurations request, and the output wraps the returned entries as ConfigurationItem
 * values. ListConfigurationsClient gathers optional callbacks and a cache mode through chained
 * calls. ExecuteAsync then dispatches the request and routes the reply to the failure or success
 * callbacks.
 */
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.Configuration;

/// <summary>
/// The input has no fields, so a default instance is a complete input.
/// </summary>
internal readonly struct ListConfigurationsClientInput
{
    public Services ToServiceRequest()
    {
        return new Services
        {
            ConfigurationRequest = new Services.Types.ConfigurationRequest
            {
                ListConfigurations = new Services.Types.ConfigurationRequest.Types.ListConfigurations()
            }
        };
    }
}

internal readonly struct ListConfigurationsClientOutput(IEnumerable<ConfigurationItem> configurations)
{
    public IEnumerable<ConfigurationItem> Configurations { get; init; } = configurations;

    public static ListConfigurationsClientOutput? FromServiceReply(ActionReply actionReply)
    {
        Actions.Replies.Services.Types.ConfigurationReply.Types.ListConfigurations? listConfigurations =
            actionReply.Success.Services.ConfigurationReply.ListConfigurations;

        // A present result with no entries gives an empty sequence, not null. The sequence is a
        // lazy Select, so each enumeration converts every message again with
        // ConfigurationItem.FromProtobuf and edits to the yielded structs are not kept. Call
        // ToList to hold a stable copy.
        return listConfigurations is not { }
            ? null
            : new ListConfigurationsClientOutput(
                configurations: listConfigurations.Configurations.Select(item => ConfigurationItem.FromProtobuf(item))
                );
    }
}

internal sealed class ListConfigurationsClient(CydavioApi cydavioApi, ListConfigurationsClientInput input)
{
    private Func<ListConfigurationsClientOutput, Task>?  _onSuccessAsync;
    private Func<ErrorCode, string, Task>?          _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;
    
    public CydavioApi     CydavioApi { get; } = cydavioApi;
    public ListConfigurationsClientInput    Input { get; } = input;

    /// <summary>
    /// Each setter keeps one callback or option and returns the same client, so setup reads as one
    /// chain. Setting a callback twice keeps only the last one.
    /// </summary>
    public ListConfigurationsClient OnSuccessAsync(Func<ListConfigurationsClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public ListConfigurationsClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public ListConfigurationsClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public ListConfigurationsClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        ActionRequest actionRequest = ActionRequestExtensions.CreateActionRequest();
        // Unless overridden, the cache mode is SkipCache, and progress is ignored for this
        // request.
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        ActionReply? actionReply = await CydavioApi.DispatchAsync(actionRequest: actionRequest, cancellationToken: cancellationToken);
        // A null reply from dispatch is dropped silently.
        if (actionReply is null) 
            return;
        
        if (actionReply.Failure is { } actionReplyFailure)
        {
            if (_onFailureAsync is { })
            {
                // Unknown and the fixed text are used when the failure has no exception. The
                // description wins only when it is non-empty.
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
            
            // Every failure ends here, whether or not a failure callback was set.
            return;
        }

        if (actionReply.Success is { } actionReplySuccess && _onUsageCostAsync is { })
        {
            // The cost callback gets an empty UsageCost when none was sent and runs before the
            // success callback.
            await _onUsageCostAsync(actionReplySuccess.UsageCost ?? new UsageCost(), 
                actionReplySuccess.ServedFromCache);
        }
        
        ListConfigurationsClientOutput? @out = ListConfigurationsClientOutput.FromServiceReply(actionReply);
        if (@out.HasValue && _onSuccessAsync is { })
        {
            ListConfigurationsClientOutput clientOutput = @out.Value;
            await _onSuccessAsync(clientOutput);
        }
    }
}
