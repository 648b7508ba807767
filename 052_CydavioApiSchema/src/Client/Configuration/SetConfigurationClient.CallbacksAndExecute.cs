using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.Configuration;

/// <summary>
/// Client for interacting with the SetConfiguration operation.
/// </summary>
internal sealed class SetConfigurationClient
{
    /// <summary>
    /// Stays null until OnSuccessAsync is called; ExecuteAsync skips the success step while it is
    /// null.
    /// </summary>
    private Func<SetConfigurationClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    /// <summary>
    /// Null means no override, so ExecuteAsync sends SkipCache rather than a cached lookup.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    /// <summary>
    /// The bool passed to this callback is the reply's ServedFromCache flag.
    /// </summary>
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    /// <summary>
    /// Gets the <see cref="CydavioApi"/> instance.
    /// </summary>
    public CydavioApi CydavioApi { get; }

    /// <summary>
    /// Gets the request.
    /// </summary>
    public SetConfigurationClientInput Input { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="SetConfigurationClient"/> class.
    /// </summary>
    /// <param name="cydavioApi">
    /// The <see cref="CydavioApi"/> instance.
    /// </param>
    /// <param name="input">
    /// The input.
    /// </param>
    public SetConfigurationClient(CydavioApi cydavioApi, SetConfigurationClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Handles the successful completion of the operation.
    /// </summary>
    /// <param name="onSuccessAsync">
    /// The action to take when the operation succeeds.
    /// </param>
    /// <returns>
    /// The updated <see cref="SetConfigurationClient"/> instance, allowing for fluent chaining of event handlers.
    /// </returns>
    public SetConfigurationClient OnSuccessAsync(Func<SetConfigurationClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    /// <summary>
    /// Registers a callback function to handle failure scenarios.
    /// </summary>
    /// <param name="onFailureAsync">
    /// The asynchronous callback function that is invoked when an error occurs. This function receives two
    /// parameters: an <see cref="ErrorCode"/> representing the specific error encountered, and a string
    /// containing a detailed error message.
    /// </param>
    /// <returns>
    /// The updated <see cref="SetConfigurationClient"/> instance, allowing for fluent chaining of event
    /// handlers.
    /// </returns>
    public SetConfigurationClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    /// <summary>
    /// Configures the client to use the specified caching mode.
    /// </summary>
    /// <remarks>
    /// This method overrides any caching mode that may have been configured using the Cydavio.Api.
    /// </remarks>
    /// <param name="cacheMode">
    /// The caching mode to apply to the client operations.
    /// </param>
    /// <returns>
    /// The current instance of <see cref="SetConfigurationClient"/> with the cache mode updated to the specified value.
    /// </returns>
    public SetConfigurationClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    /// <summary>
    /// Handles the completion of a billable usage calculation. Includes an indicator if the cost was fulfilled from a
    /// client-side cache/history lookup.
    /// </summary>
    /// <param name="onUsageCostAsync">
    /// The delegate to invoke for usage cost information.
    /// </param>
    /// <returns>
    /// The updated <see cref="SetConfigurationClient"/> instance, allowing for method chaining.
    /// </returns>
    public SetConfigurationClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// Executes the action using the configured Cydavio.Api instance and input parameters.
    /// </summary>
    /// <remarks>
    /// Only one of the <see cref="OnSuccessAsync"/>, <see cref="OnFailureAsync"/> callbacks will
    /// execute depending on whether the action succeeds.
    /// </remarks>
    /// <param name="cancellationToken">
    /// A token to monitor for cancellation requests, enabling the operation to be
    /// canceled if needed.
    /// </param>
    /// <returns>
    /// A task that represents the asynchronous execution of the action.
    /// </returns>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        // Each call builds a fresh request, so calling ExecuteAsync twice dispatches twice and can
        // invoke the callbacks twice.
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        // An override set with WithCacheMode wins; without one the request always asks to skip the
        // cache.
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        // Progress is not tracked for this call; only the final reply is handled.
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        // A null reply ends the call silently: no success, failure or usage cost callback runs.
        var actionReply = await CydavioApi.DispatchAsync(actionRequest,  cancellationToken: cancellationToken);
        if (actionReply is null)
        {
            return;
        }

        // A failure reply returns early, so usage cost and success callbacks never run for it.
        if (actionReply.Failure is { } failure)
        {
            if (_onFailureAsync is not null)
            {
                // These defaults reach the callback when the failure carries no exception info.
                var errorCode = ErrorCode.Unknown;
                var errorDescription = "No error context provided";
                if (_onFailureAsync is not null)
                {
                    if (failure.ExceptionInfo is { Exception: { } exception })
                    {
                        // The numeric code is cast straight to ErrorCode, so a code the enum does
                        // not name still arrives as that raw value.
                        errorCode = (ErrorCode)exception.Code;
                        // An empty description keeps the default text, so the callback never
                        // receives an empty message.
                        errorDescription = string.IsNullOrEmpty(exception.Description)
                            ? errorDescription
                            : exception.Description;
                    }

                    await _onFailureAsync(errorCode, errorDescription);
                }
            }

            return;
        }


        // Usage cost is reported before the success callback, so a handler can record cost before
        // seeing the output.
        if (actionReply.Success is { } success )
        {
            if (_onUsageCostAsync is not null)
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(),  success.ServedFromCache);
        }

        // A success reply without the expected payload yields null here and the success callback
        // is skipped.
        if (SetConfigurationClientOutput.FromServiceReply(actionReply) is { } output)
        {
            if (_onSuccessAsync is not null)
            {
                await _onSuccessAsync(output);
            }
        }
    }
}
