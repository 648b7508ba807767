/*
 * Asks the configuration service for a health check, optionally an extensive one, and reports
 * whether it is healthy. HealthCheckClientInput builds the services request, and
 * HealthCheckClientOutput reads the healthy flag from a successful reply. HealthCheckClient
 * collects optional callbacks and a cache mode before ExecuteAsync dispatches the request. A reply
 * then takes either the failure path or the success path, and a null reply takes neither.
 */
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.Configuration;

internal readonly struct HealthCheckClientInput(bool extensive)
{
    public bool Extensive { get; init; } = extensive;

    public Services ToServiceRequest()
    {
        // Extensive is passed through unchanged, and a default-constructed input sends false.
        return new Services
        {
            ConfigurationRequest = new Services.Types.ConfigurationRequest
            {
                HealthCheck = new Services.Types.ConfigurationRequest.Types.HealthCheck
                {
                    Extensive = Extensive
                }
            }
        };
    }
}

internal readonly struct HealthCheckClientOutput(bool healthy)
{
    public bool Healthy { get; init; } = healthy;

    public static HealthCheckClientOutput? FromServiceReply(ActionReply actionReply)
    {
        Actions.Replies.Services.Types.ConfigurationReply.Types.HealthCheck? healthCheck =
            actionReply.Success.Services.ConfigurationReply.HealthCheck;

        // A reply without a HealthCheck result yields null, so OnSuccessAsync is not called. A
        // Healthy of false still counts as a result and is delivered.
        return healthCheck is not { }
            ? null
            : new HealthCheckClientOutput(
                healthy: healthCheck.Healthy);
    }
}

internal sealed class HealthCheckClient(CydavioApi cydavioApi, HealthCheckClientInput input)
{
    private Func<HealthCheckClientOutput, Task>?  _onSuccessAsync;
    private Func<ErrorCode, string, Task>?          _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;
    
    public CydavioApi     CydavioApi { get; } = cydavioApi;
    public HealthCheckClientInput    Input { get; } = input;

    /// <summary>
    /// Setters store one callback or option each and return this for chaining. A later call
    /// overwrites an earlier one.
    /// </summary>
    public HealthCheckClient OnSuccessAsync(Func<HealthCheckClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public HealthCheckClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public HealthCheckClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public HealthCheckClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        ActionRequest actionRequest = ActionRequestExtensions.CreateActionRequest();
        // The cache is skipped unless a mode was set through WithCacheMode, and progress is
        // ignored.
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        ActionReply? actionReply = await CydavioApi.DispatchAsync(actionRequest: actionRequest, cancellationToken: cancellationToken);
        
        // No reply means no callback of any kind runs.
        if (actionReply is null) 
            return;
        
        if (actionReply.Failure is { } actionReplyFailure)
        {
            if (_onFailureAsync is { })
            {
                // The error code and text keep these values unless the failure includes an
                // exception. A non-empty description replaces the text.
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
            
            // Returning here keeps the usage cost and success handling from running after a
            // failure.
            return;
        }

        if (actionReply.Success is { } actionReplySuccess && _onUsageCostAsync is { })
        {
            // A null UsageCost is replaced by an empty one, and the cost callback completes before
            // the output is read.
            await _onUsageCostAsync(actionReplySuccess.UsageCost ?? new UsageCost(), 
                actionReplySuccess.ServedFromCache);
        }
        
        HealthCheckClientOutput? @out = HealthCheckClientOutput.FromServiceReply(actionReply);
        if (@out.HasValue && _onSuccessAsync is { })
        {
            HealthCheckClientOutput clientOutput = @out.Value;
            await _onSuccessAsync(clientOutput);
        }
    }
}
