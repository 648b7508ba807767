/*
 * Runs a rate-limiter health check and reports whether the service answered healthy.
 * HealthCheckClientInput carries only the extensive flag into the HealthCheck branch of a services
 * request. HealthCheckClientOutput reads the Healthy flag back from the matching reply branch.
 * HealthCheckClient ties them together: handlers are set through chaining setters, then
 * ExecuteAsync builds the request, dispatches it and routes the reply to them.
 */
namespace Cydavio.Api.Schema.Client.RateLimiter;

using Actions;
using ActionRequest = Actions.ActionRequest;

internal readonly struct HealthCheckClientInput
{
    public bool Extensive { get; init; }

    public HealthCheckClientInput(bool extensive)
    {
        Extensive = extensive;
    }

    /// <summary>
    /// Builds a fresh services request holding only the rate-limiter HealthCheck branch, so no
    /// other service branch is set.
    /// </summary>
    public Actions.Requests.Services ToServiceRequest()
    {
        return new Actions.Requests.Services
        {
            RateLimiterRequest = new()
            {
                HealthCheck = new()
                {
                    Extensive = Extensive
                }
            }
        };
    }
}

internal readonly struct HealthCheckClientOutput
{
    public bool Healthy { get; init; }

    public HealthCheckClientOutput(bool healthy)
    {
        Healthy = healthy;
    }

    /// <summary>
    /// A null result here means the reply's rate-limiter branch carries no HealthCheck answer, not
    /// that the service is unhealthy. An unhealthy answer still arrives as a value with Healthy
    /// false.
    /// </summary>
    public static HealthCheckClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var success = actionReply.Success.Services.RateLimiterReply.HealthCheck;

        if (success == null)
        {
            return null;
        }

        return new(success.Healthy);
    }
}

internal sealed class HealthCheckClient
{
    private Func<HealthCheckClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public HealthCheckClientInput Input { get; }

    public HealthCheckClient(CydavioApi cydavioApi, HealthCheckClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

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
        // Build action request
        var action = ActionRequestExtensions.CreateActionRequest();
        // SkipCache is the default unless WithCacheMode chose another mode, and IgnoreProgress is
        // set on every request.
        action.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        action.CloudContext.IgnoreProgress = true;
        action.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(action, cancellationToken: cancellationToken);

        // With no reply there is nothing to route, so the method returns and no handler learns of
        // the call.
        if (actionReply == null)
        {
            return;
        }

        // Handle failure
        var failure = actionReply.Failure;

        if (failure != null)
        {
            if (_onFailureAsync != null)
            {
                // For example, a failure with exception code 3 and an empty Description reaches
                // the handler as (ErrorCode)3 with the default message. A failure with no
                // exception at all gives Unknown.
                var code = ErrorCode.Unknown;
                var message = "No error context provided";

                var exceptionInfo = failure.ExceptionInfo;
                
                if (exceptionInfo != null)
                {
                    var exception = exceptionInfo.Exception;
                    
                    if (exception != null)
                    {
                        code = (ErrorCode)exception.Code;
                        message = string.IsNullOrEmpty(exception.Description) ? message : exception.Description;
                    }
                }
                
                await _onFailureAsync(code, message);
            }
            
            return;
        }

        // Handle usage cost
        var success = actionReply.Success;

        if (success is { } && _onUsageCostAsync != null)
        {
            await _onUsageCostAsync(success.UsageCost ?? new(), success.ServedFromCache);
        }

        // Handle success
        var successResult = HealthCheckClientOutput.FromServiceReply(actionReply);

        // The success handler runs only when one is set and the reply holds a HealthCheck answer.
        // The usage-cost handler may already have run even when it does not.
        if (successResult is { } result && _onSuccessAsync != null)
        {
            await _onSuccessAsync(result);
        }
    }
}
