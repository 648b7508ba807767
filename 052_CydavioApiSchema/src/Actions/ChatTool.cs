/*
 * Describes a tool offered in a chat as a protobuf message of four strings: a type and a
 * function's name, description and parameters. Each string is written as a length-delimited field
 * only when it is non-empty, and CalculateSize adds exactly the bytes InternalWriteTo emits.
 * Reading matches the four tags and keeps any other tag in _unknownFields, which is written back
 * after the known fields. MergeFrom copies only non-empty strings, so it fills gaps or overrides
 * values but never clears a field.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Cydavio.Api.Schema.Actions;

[DebuggerDisplay("{ToString(),nq}")]
public sealed class ChatTool : IMessage<ChatTool>, IEquatable<ChatTool>, IDeepCloneable<ChatTool>, IBufferMessage
{
    /// <summary>
    /// Shared parser that builds each result by creating an empty ChatTool and merging the input
    /// into it.
    /// </summary>
    private static readonly MessageParser<ChatTool> _parser = new(() => new ChatTool());

    public const int TypeFieldNumber = 1;
    public const int FunctionNameFieldNumber = 2;
    public const int FunctionDescriptionFieldNumber = 3;
    /// <summary>
    /// All four fields are strings with wire type 2, so fields 1 to 4 become tags 10, 18, 26 and
    /// 34, each being (number &lt;&lt; 3) | 2.
    /// </summary>
    public const int FunctionParametersFieldNumber = 4;

    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; the null checks skip it when
    /// writing, sizing and hashing.
    /// </summary>
    private UnknownFieldSet? _unknownFields;
    private string type_ = "";
    private string functionName_ = "";
    private string functionDescription_ = "";
    private string functionParameters_ = "";

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ChatTool> Parser => _parser;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => ServicesGenReflection.Descriptor.MessageTypes[2];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ChatTool()
    {
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ChatTool(ChatTool other) : this()
    {
        type_ = other.type_;
        functionName_ = other.functionName_;
        functionDescription_ = other.functionDescription_;
        functionParameters_ = other.functionParameters_;
        // Strings are immutable, so copying the references gives an independent copy; only the
        // unknown field set is cloned.
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ChatTool Clone() => new ChatTool(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string Type
    {
        get => type_;
        // Rejects null so the Length checks elsewhere never meet a null string; use an empty
        // string to clear a field.
        set => type_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string FunctionName
    {
        get => functionName_;
        set => functionName_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string FunctionDescription
    {
        get => functionDescription_;
        set => functionDescription_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string FunctionParameters
    {
        get => functionParameters_;
        set => functionParameters_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object? other) => Equals(other as ChatTool);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ChatTool? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(other, this)) return true;
        if (Type != other.Type) return false;
        if (FunctionName != other.FunctionName) return false;
        if (FunctionDescription != other.FunctionDescription) return false;
        if (FunctionParameters != other.FunctionParameters) return false;
        // Unknown fields count towards equality, so a tool parsed with extra tags differs from one
        // built with the same four strings.
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        // Empty strings add nothing, so a tool with all four fields empty and no unknown fields
        // hashes to 1.
        if (Type.Length != 0) hash ^= Type.GetHashCode();
        if (FunctionName.Length != 0) hash ^= FunctionName.GetHashCode();
        if (FunctionDescription.Length != 0) hash ^= FunctionDescription.GetHashCode();
        if (FunctionParameters.Length != 0) hash ^= FunctionParameters.GetHashCode();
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
        // An empty string is not written and reads back as empty, so on the wire an empty field
        // and an unset field are the same.
        if (Type.Length != 0)
        {
            // Tag 10 is field 1 with wire type 2 (length-delimited); the later tags follow the
            // same pattern for fields 2 to 4.
            output.WriteRawTag(10);
            output.WriteString(Type);
        }
        if (FunctionName.Length != 0)
        {
            output.WriteRawTag(18);
            output.WriteString(FunctionName);
        }
        if (FunctionDescription.Length != 0)
        {
            output.WriteRawTag(26);
            output.WriteString(FunctionDescription);
        }
        if (FunctionParameters.Length != 0)
        {
            output.WriteRawTag(34);
            output.WriteString(FunctionParameters);
        }
        // Preserved unknown tags go out last, after the known fields, in the order they were
        // stored.
        _unknownFields?.WriteTo(ref output);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        // Each tag takes one byte, and ComputeStringSize adds the length prefix plus the UTF-8
        // bytes. For example, Type "function" adds 1 + 1 + 8 = 10, while a 200-byte
        // FunctionParameters needs a two-byte prefix and adds 1 + 2 + 200 = 203.
        if (Type.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Type);
        if (FunctionName.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(FunctionName);
        if (FunctionDescription.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(FunctionDescription);
        if (FunctionParameters.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(FunctionParameters);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ChatTool other)
    {
        if (other is null) return;
        if (other.Type.Length != 0) Type = other.Type;
        if (other.FunctionName.Length != 0) FunctionName = other.FunctionName;
        if (other.FunctionDescription.Length != 0) FunctionDescription = other.FunctionDescription;
        // Because empty strings are skipped, merging cannot blank a field; set the property to an
        // empty string directly instead.
        if (other.FunctionParameters.Length != 0) FunctionParameters = other.FunctionParameters;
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
                case 10:
                    // If a tag appears more than once in the stream, each read overwrites the
                    // last, so the final value wins.
                    Type = input.ReadString();
                    break;
                case 18:
                    FunctionName = input.ReadString();
                    break;
                case 26:
                    FunctionDescription = input.ReadString();
                    break;
                case 34:
                    FunctionParameters = input.ReadString();
                    break;
                default:
                    // Any other tag, including a known field number with an unexpected wire type,
                    // is kept whole and re-emitted by InternalWriteTo.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}
