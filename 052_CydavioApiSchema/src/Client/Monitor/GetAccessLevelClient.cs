/*
 * Asks the monitor service for the access level of a person in a given role.
 * GetAccessLevelClientInput turns the person and role into a GetAccessLevel request.
 * GetAccessLevelClient dispatches it through CydavioApi and sorts the reply into failure,
 * usage-cost and success callbacks. GetAccessLevelClientOutput maps the reply back, converting the
 * person with Person.FromProtobuf. Callbacks and cache mode must be set through the chained
 * setters before ExecuteAsync, which reads them.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using Grpc.Net.Client;
using Cydavio.Api.Schema.Actions;
using static Cydavio.Api.Schema.Actions.Replies.Services.Types;
using Empty = Google.Protobuf.WellKnownTypes.Empty;
using Monitor_Types_Person_Types_Sex = Cydavio.Api.Schema.Actions.Person.Types.Sex;

namespace Cydavio.Api.Schema.Client.Monitor;

/// <summary>
/// default(GetAccessLevelClientInput) holds a Person whose Name is null; ToProtobuf turns that into
/// an empty string, so such an input can still be sent.
/// </summary>
public readonly struct GetAccessLevelClientInput
{
    public Person User { get; init; }

    public UserRole UserRole { get; init; }

    public GetAccessLevelClientInput(Person user, UserRole userRole)
    {
        User = user;
        UserRole = userRole;
    }

    /// <summary>
    /// UserRole is cast by numeric value into the request's own UserRole enum, so the number, not
    /// the name, is what crosses over, and both enums must keep matching numbers.
    /// </summary>
    public Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        return new Cydavio.Api.Schema.Actions.Requests.Services
        {
            MonitorRequest = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest
            {
                GetAccessLevel = new Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest.Types.GetAccessLevel
                {
                    User = User.ToProtobuf(),
                    UserRole = (Cydavio.Api.Schema.Actions.Requests.Services.Types.MonitorRequest.Types.GetAccessLevel.Types.UserRole)UserRole,
                }
            }
        };
    }
}

public readonly struct GetAccessLevelClientOutput
{
    public Person User { get; init; }

    public AccessLevel AccessLevel { get; init; }

    public GetAccessLevelClientOutput(Person user, AccessLevel accessLevel)
    {
        User = user;
        AccessLevel = accessLevel;
    }

    /// <summary>
    /// Returns null when the reply has no GetAccessLevel entry. Otherwise the person comes from the
    /// reply rather than from Input, and AccessLevel is cast by number from the reply's enum.
    /// </summary>
    public static GetAccessLevelClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var serviceReply = actionReply.Success.Services.MonitorReply.GetAccessLevel;
        if (serviceReply == null) return null;
        return new GetAccessLevelClientOutput(
            Person.FromProtobuf(serviceReply.User),
            (AccessLevel)serviceReply.AccessLevel
        );
    }
}

public sealed class GetAccessLevelClient
{
    public CydavioApi CydavioApi { get; }
    public GetAccessLevelClientInput Input { get; }

    private Func<GetAccessLevelClientOutput, Task> _onSuccessAsync;
    private Func<ErrorCode, string, Task> _onFailureAsync;
    /// <summary>
    /// If WithCacheMode was never called, ExecuteAsync sends the enum's zero value rather than the
    /// SkipCache fallback that GetTimeClient uses.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task> _onUsageCostAsync;

    public GetAccessLevelClient(CydavioApi cydavioApi, GetAccessLevelClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    public GetAccessLevelClient OnSuccessAsync(Func<GetAccessLevelClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public GetAccessLevelClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public GetAccessLevelClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public GetAccessLevelClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride.GetValueOrDefault();
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(
            actionRequest,
            null,
            null,
            cancellationToken
        );

        // Returns without invoking any callback.
        if (actionReply == null)
        {
            return;
        }

        var failure = actionReply.Failure;
        if (failure != null)
        {
            if (_onFailureAsync != null)
            {
                // Fallback pair: a failure without ExceptionInfo reaches the callback as
                // (ErrorCode.Unknown, "No error context provided").
                var errorCode = ErrorCode.Unknown;
                var errorDescription = "No error context provided";
                var exceptionInfo = failure.ExceptionInfo;
                if (exceptionInfo != null)
                {
                    var exception = exceptionInfo.Exception;
                    if (exception != null)
                    {
                        errorCode = (ErrorCode)exception.Code;
                        errorDescription = string.IsNullOrEmpty(exception.Description) ? errorDescription : exception.Description;
                    }
                }

                await _onFailureAsync(
                    errorCode,
                    errorDescription
                );
            }

            // Returning here means usage cost is not reported for a failed call.
            return;
        }

        var success = actionReply.Success;
        if (success != null)
        {
            if (_onUsageCostAsync != null)
            {
                // An absent UsageCost is passed as an empty message; the bool is the reply's
                // ServedFromCache flag.
                await _onUsageCostAsync(
                    success.UsageCost ?? new UsageCost(),
                    success.ServedFromCache
                );
            }
        }

        var clientOutput = GetAccessLevelClientOutput.FromServiceReply(actionReply);
        if (clientOutput != null)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(clientOutput.Value);
            }
        }
    }
}
