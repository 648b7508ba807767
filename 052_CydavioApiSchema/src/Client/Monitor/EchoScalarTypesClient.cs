/*
 * Runs the EchoScalarTypes monitor action and hands back fifteen scalar fields as one value-type
 * output. EchoScalarTypesClient stores callbacks and a cache mode through chained setters.
 * ExecuteAsync then builds the request from Input, awaits CydavioApi.DispatchAsync, and routes the
 * reply either to the failure callback or to the usage-cost and success callbacks.
 * EchoScalarTypesClientOutput.FromServiceReply maps the reply message into the output.
 * ExecuteAsync reads the stored fields when it runs, so the setters must be called first.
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
/// The constructor and the init setters fill the same properties, and
/// default(EchoScalarTypesClientOutput) leaves both strings null and every number zero.
/// </summary>
public readonly struct EchoScalarTypesClientOutput
{
    public string FieldString { get; init; }
    public System.Guid FieldId  { get; init; }
    public System.DateTime FieldTimestamp  { get; init; }
    public int FieldInt32  { get; init; }
    public int FieldSignedint32  { get; init; }
    public uint FieldUnsignedint32  { get; init; }
    public uint FieldFixedint32  { get; init; }
    public long FieldInt64  { get; init; }
    public long FieldSignedint64  { get; init; }
    public ulong FieldUnsignedint64  { get; init; }
    public ulong FieldFixedint64  { get; init; }
    public bool FieldBool  { get; init; }
    public float FieldFloat  { get; init; }
    public double FieldDouble  { get; init; }
    public string FieldFileurl { get; init; }

    public EchoScalarTypesClientOutput(
        string fieldString,
        System.Guid fieldId,
        System.DateTime fieldTimestamp,
        int fieldInt32,
        int fieldSignedint32,
        uint fieldUnsignedint32,
        uint fieldFixedint32,
        long fieldInt64,
        long fieldSignedint64,
        ulong fieldUnsignedint64,
        ulong fieldFixedint64,
        bool fieldBool,
        float fieldFloat,
        double fieldDouble,
        string fieldFileurl)
    {
        FieldString = fieldString;
        FieldId = fieldId;
        FieldTimestamp = fieldTimestamp;
        FieldInt32 = fieldInt32;
        FieldSignedint32 = fieldSignedint32;
        FieldUnsignedint32 = fieldUnsignedint32;
        FieldFixedint32 = fieldFixedint32;
        FieldInt64 = fieldInt64;
        FieldSignedint64 = fieldSignedint64;
        FieldUnsignedint64 = fieldUnsignedint64;
        FieldFixedint64 = fieldFixedint64;
        FieldBool = fieldBool;
        FieldFloat = fieldFloat;
        FieldDouble = fieldDouble;
        FieldFileurl = fieldFileurl;
    }

    /// <summary>
    /// Reads the EchoScalarTypes entry from the success branch, and returns null rather than an
    /// all-zero output when that entry is null, so ExecuteAsync skips the success callback. A null
    /// FieldTimestamp becomes default(DateTime); a present one goes through Timestamp.ToDateTime,
    /// which yields a UTC DateTime.
    /// </summary>
    public static EchoScalarTypesClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var serviceReply = actionReply.Success.Services.MonitorReply.EchoScalarTypes;
        if (serviceReply == null) return null;
        return new EchoScalarTypesClientOutput(
            serviceReply.FieldString,
            GuidConverter.ParseOrEmpty(serviceReply.FieldId),
            serviceReply.FieldTimestamp?.ToDateTime() ?? default(System.DateTime),
            serviceReply.FieldInt32,
            serviceReply.FieldSignedint32,
            serviceReply.FieldUnsignedint32,
            serviceReply.FieldFixedint32,
            serviceReply.FieldInt64,
            serviceReply.FieldSignedint64,
            serviceReply.FieldUnsignedint64,
            serviceReply.FieldFixedint64,
            serviceReply.FieldBool,
            serviceReply.FieldFloat,
            serviceReply.FieldDouble,
            serviceReply.FieldFileurl
        );
    }
}

/// <summary>
/// One object per call: it holds the API handle, the input and one slot per callback. Calling a
/// setter again replaces what the earlier call stored.
/// </summary>
public sealed class EchoScalarTypesClient
{
    public CydavioApi CydavioApi { get; }
    public EchoScalarTypesClientInput Input { get; }

    private Func<EchoScalarTypesClientOutput, Task> _onSuccessAsync;
    private Func<ErrorCode, string, Task> _onFailureAsync;
    /// <summary>
    /// Null until WithCacheMode is called; ExecuteAsync then sends the enum's zero value through
    /// GetValueOrDefault.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    private Func<UsageCost, bool, Task> _onUsageCostAsync;

    public EchoScalarTypesClient(CydavioApi cydavioApi, EchoScalarTypesClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Returns this so setters chain, e.g. new EchoScalarTypesClient(api,
    /// input).OnSuccessAsync(f).OnFailureAsync(g).ExecuteAsync().
    /// </summary>
    public EchoScalarTypesClient OnSuccessAsync(Func<EchoScalarTypesClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    public EchoScalarTypesClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    public EchoScalarTypesClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    public EchoScalarTypesClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// Each callback is awaited in turn, so an exception thrown by one propagates out of this
    /// method. On failure only the failure callback runs; on success the usage-cost callback is
    /// awaited before the success callback.
    /// </summary>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        actionRequest.CloudContext.CacheMode = _cacheModeOverride.GetValueOrDefault();
        // Progress is switched off here, and no progress handler is passed to DispatchAsync below.
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        var actionReply = await CydavioApi.DispatchAsync(
            actionRequest,
            null,
            null,
            cancellationToken
        );

        // A null reply ends the call without invoking any callback.
        if (actionReply == null)
        {
            return;
        }

        var failure = actionReply.Failure;
        if (failure != null)
        {
            if (_onFailureAsync != null)
            {
                // These defaults stand when the failure has no ExceptionInfo or no Exception. The
                // code is cast by number, so a code with no ErrorCode member still arrives as that
                // number.
                var errorCode = ErrorCode.Unknown;
                var errorDescription = "No error context provided";
                var exceptionInfo = failure.ExceptionInfo;
                if (exceptionInfo != null)
                {
                    var exception = exceptionInfo.Exception;
                    if (exception != null)
                    {
                        errorCode = (ErrorCode)exception.Code;
                        // An empty description keeps the default text instead of passing an empty
                        // string on.
                        errorDescription = string.IsNullOrEmpty(exception.Description) ? errorDescription : exception.Description;
                    }
                }

                await _onFailureAsync(
                    errorCode,
                    errorDescription
                );
            }

            return;
        }

        var success = actionReply.Success;
        if (success != null)
        {
            if (_onUsageCostAsync != null)
            {
                await _onUsageCostAsync(
                    success.UsageCost ?? new UsageCost(),
                    success.ServedFromCache
                );
            }
        }

        var clientOutput = EchoScalarTypesClientOutput.FromServiceReply(actionReply);
        if (clientOutput != null)
        {
            if (_onSuccessAsync != null)
            {
                await _onSuccessAsync(clientOutput.Value);
            }
        }
    }
}
