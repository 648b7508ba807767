/*
 * Carries sixteen string-keyed dictionaries of scalar, identifier, timestamp, file-url and
 * Rectangle values to the monitor echo service and back. The input struct turns its dictionaries
 * into the protobuf request, converting Guid, DateTime and Rectangle values on the way, and the
 * output struct does the reverse from the reply. The client class stores optional callbacks and a
 * cache mode through fluent setters. ExecuteAsync then builds the request from Input, dispatches
 * it and routes the reply to the failure, usage cost or success callback. Input and output declare
 * the same sixteen properties in the same order, which the positional constructor call in
 * FromServiceReply relies on.
 */
using Google.Protobuf.WellKnownTypes;
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Monitor;
/// <summary>
/// A default instance, or one built with object initializers, may leave any dictionary null, and
/// ToServiceRequest treats a null dictionary as empty.
/// </summary>
public readonly struct EchoDictsWithStringKeyTypesClientInput
{
    public IDictionary<string, string> FieldDictStringString { get; init; }
    public IDictionary<string, Guid> FieldDictStringId { get; init; }
    public IDictionary<string, DateTime> FieldDictStringTimestamp { get; init; }
    public IDictionary<string, int> FieldDictStringInt32 { get; init; }
    public IDictionary<string, int> FieldDictStringSignedInt32 { get; init; }
    public IDictionary<string, uint> FieldDictStringUnsignedInt32 { get; init; }
    public IDictionary<string, uint> FieldDictStringFixedInt32 { get; init; }
    public IDictionary<string, long> FieldDictStringInt64 { get; init; }
    public IDictionary<string, long> FieldDictStringSignedInt64 { get; init; }
    public IDictionary<string, ulong> FieldDictStringUnsignedInt64 { get; init; }
    public IDictionary<string, ulong> FieldDictStringFixedInt64 { get; init; }
    public IDictionary<string, bool> FieldDictStringBool { get; init; }
    public IDictionary<string, float> FieldDictStringFloat { get; init; }
    public IDictionary<string, double> FieldDictStringDouble { get; init; }
    public IDictionary<string, string> FieldDictStringFileurl { get; init; }
    public IDictionary<string, Rectangle> FieldDictStringRectangle { get; init; }

    /// <summary>
    /// Stores the given dictionary references as they are, so later changes the caller makes to
    /// those dictionaries show up when ToServiceRequest runs.
    /// </summary>
    public EchoDictsWithStringKeyTypesClientInput(
        IDictionary<string, string> fieldDictStringString,
        IDictionary<string, Guid> fieldDictStringId,
        IDictionary<string, DateTime> fieldDictStringTimestamp,
        IDictionary<string, int> fieldDictStringInt32,
        IDictionary<string, int> fieldDictStringSignedInt32,
        IDictionary<string, uint> fieldDictStringUnsignedInt32,
        IDictionary<string, uint> fieldDictStringFixedInt32,
        IDictionary<string, long> fieldDictStringInt64,
        IDictionary<string, long> fieldDictStringSignedInt64,
        IDictionary<string, ulong> fieldDictStringUnsignedInt64,
        IDictionary<string, ulong> fieldDictStringFixedInt64,
        IDictionary<string, bool> fieldDictStringBool,
        IDictionary<string, float> fieldDictStringFloat,
        IDictionary<string, double> fieldDictStringDouble,
        IDictionary<string, string> fieldDictStringFileurl,
        IDictionary<string, Rectangle> fieldDictStringRectangle)
    {
        FieldDictStringString = fieldDictStringString;
        FieldDictStringId = fieldDictStringId;
        FieldDictStringTimestamp = fieldDictStringTimestamp;
        FieldDictStringInt32 = fieldDictStringInt32;
        FieldDictStringSignedInt32 = fieldDictStringSignedInt32;
        FieldDictStringUnsignedInt32 = fieldDictStringUnsignedInt32;
        FieldDictStringFixedInt32 = fieldDictStringFixedInt32;
        FieldDictStringInt64 = fieldDictStringInt64;
        FieldDictStringSignedInt64 = fieldDictStringSignedInt64;
        FieldDictStringUnsignedInt64 = fieldDictStringUnsignedInt64;
        FieldDictStringFixedInt64 = fieldDictStringFixedInt64;
        FieldDictStringBool = fieldDictStringBool;
        FieldDictStringFloat = fieldDictStringFloat;
        FieldDictStringDouble = fieldDictStringDouble;
        FieldDictStringFileurl = fieldDictStringFileurl;
        FieldDictStringRectangle = fieldDictStringRectangle;
    }

    /// <summary>
    /// Builds the nested request message; each map is filled with the collection-initializer form,
    /// which adds every entry of the source dictionary to the protobuf map field, and a null source
    /// is replaced by an empty dictionary so nothing is added.
    /// </summary>
    public Actions.Requests.Services ToServiceRequest()
    {
        // Guid values become their string form, and each Rectangle goes through ToProtobuf.
        // DateTime values are converted to UTC first because Timestamp.FromDateTime accepts only
        // UTC kinds, so a local 10:00 in a UTC+2 zone is sent as 08:00 UTC. The signed, unsigned
        // and fixed integer maps share C# types with the plain ones and pass through unchanged;
        // they differ only in the protobuf encoding.
        return new Actions.Requests.Services
        {
            MonitorRequest = new Actions.Requests.Services.Types.MonitorRequest
            {
                EchoDictsWithStringKeyTypes = new Actions.Requests.Services.Types.MonitorRequest.Types.EchoDictsWithStringKeyTypes
                {
                    FieldDictStringString = { FieldDictStringString ?? new Dictionary<string, string>() },
                    FieldDictStringId = { (FieldDictStringId ?? new Dictionary<string, Guid>()).ToDictionary(kvp => kvp.Key, kvp => kvp.Value.ToString()) },
                    FieldDictStringTimestamp = { (FieldDictStringTimestamp ?? new Dictionary<string, DateTime>()).ToDictionary(kvp => kvp.Key, kvp => Timestamp.FromDateTime(kvp.Value.ToUniversalTime())) },
                    FieldDictStringInt32 = { FieldDictStringInt32 ?? new Dictionary<string, int>() },
                    FieldDictStringSignedInt32 = { FieldDictStringSignedInt32 ?? new Dictionary<string, int>() },
                    FieldDictStringUnsignedInt32 = { FieldDictStringUnsignedInt32 ?? new Dictionary<string, uint>() },
                    FieldDictStringFixedInt32 = { FieldDictStringFixedInt32 ?? new Dictionary<string, uint>() },
                    FieldDictStringInt64 = { FieldDictStringInt64 ?? new Dictionary<string, long>() },
                    FieldDictStringSignedInt64 = { FieldDictStringSignedInt64 ?? new Dictionary<string, long>() },
                    FieldDictStringUnsignedInt64 = { FieldDictStringUnsignedInt64 ?? new Dictionary<string, ulong>() },
                    FieldDictStringFixedInt64 = { FieldDictStringFixedInt64 ?? new Dictionary<string, ulong>() },
                    FieldDictStringBool = { FieldDictStringBool ?? new Dictionary<string, bool>() },
                    FieldDictStringFloat = { FieldDictStringFloat ?? new Dictionary<string, float>() },
                    FieldDictStringDouble = { FieldDictStringDouble ?? new Dictionary<string, double>() },
                    FieldDictStringFileurl = { FieldDictStringFileurl ?? new Dictionary<string, string>() },
                    FieldDictStringRectangle = { (FieldDictStringRectangle ?? new Dictionary<string, Rectangle>()).ToDictionary(kvp => kvp.Key, kvp => kvp.Value.ToProtobuf()) }
                }
            }
        };
    }
};
/// <summary>
/// Reply-side mirror of the input struct; its dictionaries hold what the service echoed, after the
/// reverse conversions in FromServiceReply.
/// </summary>
public readonly struct EchoDictsWithStringKeyTypesClientOutput
{
    public IDictionary<string, string> FieldDictStringString { get; init; }
    public IDictionary<string, Guid> FieldDictStringId { get; init; }
    public IDictionary<string, DateTime> FieldDictStringTimestamp { get; init; }
    public IDictionary<string, int> FieldDictStringInt32 { get; init; }
    public IDictionary<string, int> FieldDictStringSignedInt32 { get; init; }
    public IDictionary<string, uint> FieldDictStringUnsignedInt32 { get; init; }
    public IDictionary<string, uint> FieldDictStringFixedInt32 { get; init; }
    public IDictionary<string, long> FieldDictStringInt64 { get; init; }
    public IDictionary<string, long> FieldDictStringSignedInt64 { get; init; }
    public IDictionary<string, ulong> FieldDictStringUnsignedInt64 { get; init; }
    public IDictionary<string, ulong> FieldDictStringFixedInt64 { get; init; }
    public IDictionary<string, bool> FieldDictStringBool { get; init; }
    public IDictionary<string, float> FieldDictStringFloat { get; init; }
    public IDictionary<string, double> FieldDictStringDouble { get; init; }
    public IDictionary<string, string> FieldDictStringFileurl { get; init; }
    public IDictionary<string, Rectangle> FieldDictStringRectangle { get; init; }

    /// <summary>
    /// Parameter order must match the argument order in FromServiceReply, which calls this
    /// constructor positionally with sixteen arguments of overlapping types, so swapping two
    /// same-typed parameters would silently swap their data.
    /// </summary>
    public EchoDictsWithStringKeyTypesClientOutput(
        IDictionary<string, string> fieldDictStringString,
        IDictionary<string, Guid> fieldDictStringId,
        IDictionary<string, DateTime> fieldDictStringTimestamp,
        IDictionary<string, int> fieldDictStringInt32,
        IDictionary<string, int> fieldDictStringSignedInt32,
        IDictionary<string, uint> fieldDictStringUnsignedInt32,
        IDictionary<string, uint> fieldDictStringFixedInt32,
        IDictionary<string, long> fieldDictStringInt64,
        IDictionary<string, long> fieldDictStringSignedInt64,
        IDictionary<string, ulong> fieldDictStringUnsignedInt64,
        IDictionary<string, ulong> fieldDictStringFixedInt64,
        IDictionary<string, bool> fieldDictStringBool,
        IDictionary<string, float> fieldDictStringFloat,
        IDictionary<string, double> fieldDictStringDouble,
        IDictionary<string, string> fieldDictStringFileurl,
        IDictionary<string, Rectangle> fieldDictStringRectangle)
    {
        FieldDictStringString = fieldDictStringString;
        FieldDictStringId = fieldDictStringId;
        FieldDictStringTimestamp = fieldDictStringTimestamp;
        FieldDictStringInt32 = fieldDictStringInt32;
        FieldDictStringSignedInt32 = fieldDictStringSignedInt32;
        FieldDictStringUnsignedInt32 = fieldDictStringUnsignedInt32;
        FieldDictStringFixedInt32 = fieldDictStringFixedInt32;
        FieldDictStringInt64 = fieldDictStringInt64;
        FieldDictStringSignedInt64 = fieldDictStringSignedInt64;
        FieldDictStringUnsignedInt64 = fieldDictStringUnsignedInt64;
        FieldDictStringFixedInt64 = fieldDictStringFixedInt64;
        FieldDictStringBool = fieldDictStringBool;
        FieldDictStringFloat = fieldDictStringFloat;
        FieldDictStringDouble = fieldDictStringDouble;
        FieldDictStringFileurl = fieldDictStringFileurl;
        FieldDictStringRectangle = fieldDictStringRectangle;
    }

    /// <summary>
    /// Returns null when the reply holds no EchoDictsWithStringKeyTypes message, which makes
    /// ExecuteAsync skip the success callback.
    /// </summary>
    public static EchoDictsWithStringKeyTypesClientOutput? FromServiceReply(ActionReply actionReply)
    {
        if (actionReply.Success.Services.MonitorReply.EchoDictsWithStringKeyTypes is {} serviceReply)
        {
            // Maps that need no conversion are passed as the reply's own protobuf map objects,
            // which implement IDictionary, while the Guid, timestamp and Rectangle maps are
            // rebuilt as new Dictionary instances. Each Guid string goes through
            // GuidConverter.ParseOrEmpty. Timestamp.ToDateTime yields UTC values, so a local time
            // sent in comes back as the equivalent UTC time rather than the original local one.
            return new(
                serviceReply.FieldDictStringString,
                serviceReply.FieldDictStringId.ToDictionary(kvp => kvp.Key, kvp => GuidConverter.ParseOrEmpty(kvp.Value)),
                serviceReply.FieldDictStringTimestamp.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.ToDateTime()),
                serviceReply.FieldDictStringInt32,
                serviceReply.FieldDictStringSignedInt32,
                serviceReply.FieldDictStringUnsignedInt32,
                serviceReply.FieldDictStringFixedInt32,
                serviceReply.FieldDictStringInt64,
                serviceReply.FieldDictStringSignedInt64,
                serviceReply.FieldDictStringUnsignedInt64,
                serviceReply.FieldDictStringFixedInt64,
                serviceReply.FieldDictStringBool,
                serviceReply.FieldDictStringFloat,
                serviceReply.FieldDictStringDouble,
                serviceReply.FieldDictStringFileurl,
                serviceReply.FieldDictStringRectangle.ToDictionary(kvp => kvp.Key, kvp => Rectangle.FromProtobuf(kvp.Value))
            );
        }

        return null;
    }
};
/// <summary>
/// Runs one EchoDictsWithStringKeyTypes call; the Input is fixed at construction, while callbacks
/// and cache mode are set through the fluent methods below before ExecuteAsync.
/// </summary>
public sealed class EchoDictsWithStringKeyTypesClient
{
    public CydavioApi CydavioApi { get;  }
    public EchoDictsWithStringKeyTypesClientInput Input { get;  }

    public EchoDictsWithStringKeyTypesClient(
        CydavioApi cydavioApi,
        EchoDictsWithStringKeyTypesClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    private Func<EchoDictsWithStringKeyTypesClientOutput, Task>? _onSuccessAsync;

    /// <summary>
    /// Each On... setter keeps a single delegate, so calling it again replaces the earlier callback
    /// rather than adding another.
    /// </summary>
    public EchoDictsWithStringKeyTypesClient OnSuccessAsync(
        Func<EchoDictsWithStringKeyTypesClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    private Func<ErrorCode, string?, Task>? _onFailureAsync;

    public EchoDictsWithStringKeyTypesClient OnFailureAsync(
        Func<ErrorCode, string?, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    /// <summary>
    /// Stays null unless WithCacheMode is called; while null, ExecuteAsync uses the enum default.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;

    public EchoDictsWithStringKeyTypesClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    /// <summary>
    /// Receives the reply's usage cost and whether the reply was served from cache; it is invoked
    /// before the success callback.
    /// </summary>
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;
    public EchoDictsWithStringKeyTypesClient OnUsageCostAsync(
        Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// Each call builds and dispatches a new request, so calling it twice sends two requests and
    /// may invoke the callbacks twice.
    /// </summary>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions
            .CreateActionRequest();
        // Both context settings must be applied before dispatch; IgnoreProgress is set to true on
        // every request this client sends.
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? default;
        actionRequest.CloudContext.IgnoreProgress = true;
        // The Input conversion runs here on each execution, reading whatever the dictionaries hold
        // at this moment.
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(actionRequest, cancellationToken: cancellationToken);
        // With no reply, nothing is reported to any callback.
        if (actionReply is null)
            return;

        // A failure reply ends the call here, so neither the usage cost nor the success callback
        // runs for it; without a failure callback the failure is not reported at all.
        if (actionReply.Failure is {} failure)
        {
            if (_onFailureAsync is not null)
            {
                var errorCode = ErrorCode.Unknown;
                var errorDescription = "No error context provided";

                if (failure.ExceptionInfo is {} exceptionInfo)
                {
                    if (exceptionInfo.Exception is {} exception)
                    {
                        // Casting the numeric code to ErrorCode does not check it, so a code with
                        // no matching member arrives as an unnamed enum value.
                        errorCode = (ErrorCode)exception.Code;
                        errorDescription = string.IsNullOrEmpty(exception.Description) ? errorDescription : exception.Description;
                    }
                }
                await _onFailureAsync(errorCode, errorDescription);
            }

            return;
        }

        if (actionReply.Success is {} success)
        {
            // The usage cost callback is awaited to completion before the reply is converted and
            // the success callback starts.
            if (_onUsageCostAsync is not null)
            {
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(), success.ServedFromCache);
            }
        }

        // Conversion is attempted whether or not a usage cost callback exists; the success
        // callback runs only when FromServiceReply finds the echo message.
        if (EchoDictsWithStringKeyTypesClientOutput.FromServiceReply(actionReply) is {} serviceReply)
        {
            if (_onSuccessAsync is not null)
            {
                await _onSuccessAsync(serviceReply);
            }
        }

        return;
    }
}
