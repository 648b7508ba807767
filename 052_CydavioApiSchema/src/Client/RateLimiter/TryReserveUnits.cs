/*
 * Asks the rate limiter to reserve an amount of units for a user under a given limit and hands
 * back the reservation id. The input struct turns both ids into strings and the Unit into its
 * protobuf form inside the TryReserveUnits branch of a services request. The output struct reads
 * the reservation id from the matching reply branch. TryReserveUnitsClient stores optional
 * handlers from chaining setters and, in ExecuteAsync, dispatches the request and routes the reply
 * to them.
 */
namespace Cydavio.Api.Schema.Client.RateLimiter;

using Actions;
using ActionRequest = Actions.ActionRequest;

internal readonly struct TryReserveUnitsClientInput
{
    public Guid LimitId { get; init; }
    public Guid UserId { get; init; }
    public Unit ReserveUnits { get; init; }

    public TryReserveUnitsClientInput(Guid limitId, Guid userId, Unit reserveUnits)
    {
        LimitId = limitId;
        UserId = userId;
        ReserveUnits = reserveUnits;
    }

    /// <summary>
    /// Both Guids are sent in their default hyphenated string form, and ReserveUnits goes through
    /// Unit.ToProtobuf, which casts its Measure by number.
    /// </summary>
    public Actions.Requests.Services ToServiceRequest()
    {
        return new Actions.Requests.Services
        {
            RateLimiterRequest = new()
            {
                TryReserveUnits = new()
                {
                    LimitId = LimitId.ToString(),
                    UserId = UserId.ToString(),
                    ReserveUnits = ReserveUnits.ToProtobuf()
                }
            }
        };
    }
}

internal readonly struct TryReserveUnitsClientOutput
{
    public Guid ReservationId { get; init; }

    public TryReserveUnitsClientOutput(Guid reservationId)
    {
        ReservationId = reservationId;
    }

    public static TryReserveUnitsClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var success = actionReply.Success.Services.RateLimiterReply.TryReserveUnits;

        // A reply without a TryReserveUnits branch yields null, and ExecuteAsync then skips the
        // success handler.
        if (success == null)
        {
            return null;
        }

        return new(GuidConverter.ParseOrEmpty(success.ReservationId));
    }
}

internal sealed class TryReserveUnitsClient
{
    private Func<TryReserveUnitsClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    public CydavioApi CydavioApi { get; }
    public TryReserveUnitsClientInput Input { get; }

    public TryReserveUnitsClient(CydavioApi cydavioApi, TryReserveUnitsClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public TryReserveUnitsClient OnSuccessAsync(Func<TryReserveUnitsClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public TryReserveUnitsClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public TryReserveUnitsClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public TryReserveUnitsClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// Each call builds and dispatches a new request from Input and the current handler fields.
    /// Handlers set after one ExecuteAsync call therefore apply to the next call.
    /// </summary>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        // Build action request
        var action = ActionRequestExtensions.CreateActionRequest();
        action.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        action.CloudContext.IgnoreProgress = true;
        action.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(action, cancellationToken: cancellationToken);

        // A null reply from DispatchAsync ends the call with no handler run. The caller cannot
        // tell this apart from a success that had no handler set.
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
                // Code and message start as fallbacks. The exception's code replaces Unknown
                // whenever an exception is present, but its Description replaces the message only
                // when it is non-empty.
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

        // The usage-cost handler gets a new empty UsageCost when the reply carries none, so it
        // never receives null.
        if (success is { } && _onUsageCostAsync != null)
        {
            await _onUsageCostAsync(success.UsageCost ?? new(), success.ServedFromCache);
        }

        // Handle success
        var successResult = TryReserveUnitsClientOutput.FromServiceReply(actionReply);

        // Success reaches the handler only after the usage-cost step has finished, since each
        // handler is awaited in turn.
        if (successResult is { } result && _onSuccessAsync != null)
        {
            await _onSuccessAsync(result);
        }
    }
}
