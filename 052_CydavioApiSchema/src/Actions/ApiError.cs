/*
 * Holds an API error as a protobuf message with a code, a text message and a retryable flag, and
 * converts it to and from the protobuf binary format. Writing runs through WriteTo into
 * InternalWriteTo, and CalculateSize predicts the byte count of that same output; reading runs
 * through Parser or MergeFrom into InternalMergeFrom. On every path a field at its default value
 * (InvalidRequest, empty string, false) counts as absent, so it is not written, hashed or merged.
 * Tags the reader does not recognise are kept in _unknownFields and written back after the known
 * fields.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Cydavio.Api.Schema.Actions;

[DebuggerDisplay("{ToString(),nq}")]
public sealed class ApiError : IMessage<ApiError>, IEquatable<ApiError>, IDeepCloneable<ApiError>, IBufferMessage
{
    private static readonly MessageParser<ApiError> _parser = new(() => new ApiError());

    /// <summary>
    /// Each tag below is the field number shifted left three bits, combined with a wire type; for
    /// example, field 1 as a varint gives tag 8.
    /// </summary>
    public const int CodeFieldNumber = 1;
    public const int MessageFieldNumber = 2;
    public const int RetryableFieldNumber = 3;

    private UnknownFieldSet? _unknownFields;
    private Types.Code code_;
    private string message_ = "";
    private bool retryable_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ApiError> Parser => _parser;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => ServicesGenReflection.Descriptor.MessageTypes[0];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ApiError()
    {
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ApiError(ApiError other) : this()
    {
        code_ = other.code_;
        message_ = other.message_;
        retryable_ = other.retryable_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ApiError Clone() => new ApiError(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public Types.Code Code
    {
        get => code_;
        set => code_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string Message
    {
        get => message_;
        // Rejects null so the Length checks in writing, sizing and hashing never meet a null
        // string; use an empty string to clear the field.
        set => message_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Retryable
    {
        get => retryable_;
        set => retryable_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object? other) => Equals(other as ApiError);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ApiError? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(other, this)) return true;
        if (Code != other.Code) return false;
        if (Message != other.Message) return false;
        if (Retryable != other.Retryable) return false;
        // Unknown fields count towards equality, so two errors with the same known fields still
        // differ if only one kept extra tags from parsing.
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        // Defaults add nothing, so an error with every field at its default and no unknown fields
        // hashes to 1.
        if (Code != Types.Code.InvalidRequest) hash ^= Code.GetHashCode();
        if (Message.Length != 0) hash ^= Message.GetHashCode();
        if (Retryable) hash ^= Retryable.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Code != Types.Code.InvalidRequest)
        {
            // Tag 8 is field 1 as a varint (wire type 0), 18 is field 2 length-delimited (wire
            // type 2), and 24 is field 3 as a varint.
            output.WriteRawTag(8);
            output.WriteEnum((int)Code);
        }
        if (Message.Length != 0)
        {
            output.WriteRawTag(18);
            output.WriteString(Message);
        }
        if (Retryable)
        {
            output.WriteRawTag(24);
            output.WriteBool(Retryable);
        }
        _unknownFields?.WriteTo(ref output);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        // Every tag here fits in one byte, hence the leading 1. For example, Message "abc" adds 1
        // + 1 length byte + 3 = 5, and Retryable true adds one tag byte plus one value byte. This
        // must stay in step with InternalWriteTo.
        if (Code != Types.Code.InvalidRequest) size += 1 + CodedOutputStream.ComputeEnumSize((int)Code);
        if (Message.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Message);
        if (Retryable) size += 1 + 1;
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ApiError other)
    {
        if (other is null) return;
        // Only non-default values overwrite, so a merge cannot reset Code to InvalidRequest,
        // Message to empty or Retryable to false.
        if (other.Code != Types.Code.InvalidRequest) Code = other.Code;
        if (other.Message.Length != 0) Message = other.Message;
        if (other.Retryable) Retryable = other.Retryable;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            // Wire type 4 ends a group, so a message read as a group stops at that tag.
            if ((tag & 7) == 4) return;
            switch (tag)
            {
                case 8:
                    // The cast keeps numbers that have no named member, so an unlisted code
                    // survives as its raw number and is written back unchanged.
                    Code = (Types.Code)input.ReadEnum();
                    break;
                case 18:
                    Message = input.ReadString();
                    break;
                case 24:
                    Retryable = input.ReadBool();
                    break;
                default:
                    // Any other tag, including a known field number with an unexpected wire type,
                    // is stored whole and re-emitted on write.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static class Types
    {
        public enum Code
        {
            /// <summary>
            /// Zero is the default and is never written, so an error sent with this code reads back
            /// the same as one whose code was never set.
            /// </summary>
            [OriginalName("invalid_request")] InvalidRequest = 0,
            [OriginalName("unauthorized")] Unauthorized = 1,
            [OriginalName("rate_limit_exceeded")] RateLimitExceeded = 2,
            [OriginalName("source_unavailable")] SourceUnavailable = 3,
            [OriginalName("llm_unavailable")] LlmUnavailable = 4,
            [OriginalName("payload_too_large")] PayloadTooLarge = 5,
            [OriginalName("cancelled")] Cancelled = 6,
            [OriginalName("internal")] Internal = 7,
        }
    }
}
