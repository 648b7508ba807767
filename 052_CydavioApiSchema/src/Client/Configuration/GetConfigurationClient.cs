/*
 * Fetches one configuration value by key through the shared action dispatcher.
 * GetConfigurationClientInput turns the key into a services request. The client class gathers
 * optional callbacks and a cache mode through chained calls, then ExecuteAsync sends the request
 * and routes the reply to either the failure path or the success path.
 * GetConfigurationClientOutput pulls the value out of a successful reply and converts it with
 * ConfigurationValue.FromProtobuf.
 */
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.Configuration;

internal readonly struct GetConfigurationClientInput(string key)
{
    public string Key { get; init; } = key;

    public Services ToServiceRequest()
    {
        // A null key, as in a default-constructed input, is sent as an empty string.
        return new Services
        {
            ConfigurationRequest = new Services.Types.ConfigurationRequest
            {
                GetConfiguration = new Services.Types.ConfigurationRequest.Types.GetConfiguration
                {
                    Key = Key ?? string.Empty
                }
            }
        };
    }
}

internal readonly struct GetConfigurationClientOutput(ConfigurationValue value)
{
    public ConfigurationValue Value { get; init; } = value;

    public static GetConfigurationClientOutput? FromServiceReply(ActionReply actionReply)
    {
        Actions.Replies.Services.Types.ConfigurationReply.Types.GetConfiguration? getConfiguration =
            actionReply.Success.Services.ConfigurationReply.GetConfiguration;

        // Returns null when the reply's configuration part holds no GetConfiguration result, which
        // ExecuteAsync treats as nothing to report.
        return getConfiguration is not { }
            ? null
            : new GetConfigurationClientOutput(
                value: ConfigurationValue.FromProtobuf(getConfiguration.Value));
    }
}

internal sealed class GetConfigurationClient(CydavioApi cydavioApi, GetConfigurationClientInput input)
{
    private Func<GetConfigurationClientOutput, Task>?  _onSuccessAsync;
    private Func<ErrorCode, string, Task>?          _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;
    
    public CydavioApi     CydavioApi { get; } = cydavioApi;
    public GetConfigurationClientInput    Input { get; } = input;

    /// <summary>
    /// Each setter stores one callback or option and returns the same instance, so calls can be
    /// chained. Calling a setter again replaces the earlier value, and every callback is optional.
    /// </summary>
    public GetConfigurationClient OnSuccessAsync(Func<GetConfigurationClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public GetConfigurationClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public GetConfigurationClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public GetConfigurationClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        ActionRequest actionRequest = ActionRequestExtensions.CreateActionRequest();
        // Without WithCacheMode the request skips the cache, and progress reporting is turned off
        // for this call.
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        ActionReply? actionReply = await CydavioApi.DispatchAsync(actionRequest: actionRequest, cancellationToken: cancellationToken);
        // A null reply ends the call without invoking any callback.
        if (actionReply is null) 
            return;
        
        if (actionReply.Failure is { } actionReplyFailure)
        {
            if (_onFailureAsync is { })
            {
                // These defaults stand when the failure carries no exception info. Otherwise the
                // error code is cast from the reply's numeric code, and an empty description keeps
                // the default text.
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
            
            // A failure returns here even when no failure callback is set, so the usage cost and
            // success callbacks never run for it.
            return;
        }

        if (actionReply.Success is { } actionReplySuccess && _onUsageCostAsync is { })
        {
            // Usage cost is awaited before the success callback. A missing cost is passed as a
            // fresh empty UsageCost, along with whether the reply was served from cache.
            await _onUsageCostAsync(actionReplySuccess.UsageCost ?? new UsageCost(), 
                actionReplySuccess.ServedFromCache);
        }
        
        GetConfigurationClientOutput? @out = GetConfigurationClientOutput.FromServiceReply(actionReply);
        if (@out.HasValue && _onSuccessAsync is { })
        {
            GetConfigurationClientOutput clientOutput = @out.Value;
            await _onSuccessAsync(clientOutput);
        }
    }
}
