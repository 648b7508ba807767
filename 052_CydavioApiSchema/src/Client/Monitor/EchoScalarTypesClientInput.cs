/*
 * Carries one value of each scalar kind, plus a Guid, a DateTime and a file-url string, and
 * converts them into the monitor EchoScalarTypes request message through ToServiceRequest.
 */
using Google.Protobuf.WellKnownTypes;
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Monitor;
/// <summary>
/// Unlike the dictionary input, a default instance of this struct gives null strings, zero numbers
/// and default Guid and DateTime values rather than null collections.
/// </summary>
public readonly struct EchoScalarTypesClientInput
{
    public string FieldString { get; init; }
    public Guid FieldId { get; init; }
    public DateTime FieldTimestamp { get; init; }
    public int FieldInt32 { get; init; }
    public int FieldSignedint32 { get; init; }
    public uint FieldUnsignedint32 { get; init; }
    public uint FieldFixedint32 { get; init; }
    public long FieldInt64 { get; init; }
    public long FieldSignedint64 { get; init; }
    public ulong FieldUnsignedint64 { get; init; }
    public ulong FieldFixedint64 { get; init; }
    public bool FieldBool { get; init; }
    public float FieldFloat { get; init; }
    public double FieldDouble { get; init; }
    public string FieldFileurl { get; init; }

    /// <summary>
    /// Copies each argument into the property of the same position; strings may be null here and
    /// are only defaulted when the request is built.
    /// </summary>
    public EchoScalarTypesClientInput(
        string fieldString,
        Guid fieldId,
        DateTime fieldTimestamp,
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
    /// Null strings become empty strings because protobuf string fields reject null, and the Guid
    /// is sent as its string form. The timestamp is converted to UTC first, as
    /// Timestamp.FromDateTime requires. ToUniversalTime treats a DateTime of Unspecified kind as
    /// local, so 12:00 Unspecified on a UTC-5 machine is sent as 17:00 UTC.
    /// </summary>
    public Actions.Requests.Services ToServiceRequest()
    {
        // Integer, bool and floating values are copied as they are; the signed and fixed variants
        // differ from the plain ones only in how the protobuf message encodes them.
        return new Actions.Requests.Services
        {
            MonitorRequest = new Actions.Requests.Services.Types.MonitorRequest
            {
                EchoScalarTypes = new Actions.Requests.Services.Types.MonitorRequest.Types.EchoScalarTypes
                {
                    FieldString = FieldString ?? string.Empty,
                    FieldId = FieldId.ToString(),
                    FieldTimestamp = Timestamp.FromDateTime(FieldTimestamp.ToUniversalTime()),
                    FieldInt32 = FieldInt32,
                    FieldSignedint32 = FieldSignedint32,
                    FieldUnsignedint32 = FieldUnsignedint32,
                    FieldFixedint32 = FieldFixedint32,
                    FieldInt64 = FieldInt64,
                    FieldSignedint64 = FieldSignedint64,
                    FieldUnsignedint64 = FieldUnsignedint64,
                    FieldFixedint64 = FieldFixedint64,
                    FieldBool = FieldBool,
                    FieldFloat = FieldFloat,
                    FieldDouble = FieldDouble,
                    FieldFileurl = FieldFileurl ?? string.Empty
                }
            }
        };
    }
};
