/*
 * Holds one chat message as a protobuf message made of a role, text content, a list of tool calls
 * and a tool call ID, and converts it to and from the binary format. The role and the strings are
 * written only when they differ from their defaults (System, empty). Tool calls go out as one
 * nested entry per element through a shared codec, and CalculateSize counts the same bytes.
 * Merging replaces the scalar fields that are set but appends tool calls, so repeated merges grow
 * the list. Unrecognised tags are kept and written back last.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Cydavio.Api.Schema.Actions;

[DebuggerDisplay("{ToString(),nq}")]
public sealed class ChatMessage : IMessage<ChatMessage>, IEquatable<ChatMessage>, IDeepCloneable<ChatMessage>, IBufferMessage
{
    private static readonly MessageParser<ChatMessage> _parser = new(() => new ChatMessage());
    /// <summary>
    /// Codec for field 3. Tag 26 is field 3 with wire type 2, so each ChatToolCall is written as a
    /// length-prefixed nested message and read with its own Parser.
    /// </summary>
    private static readonly FieldCodec<ChatToolCall> _repeated_toolCalls_codec = FieldCodec.ForMessage(26u, ChatToolCall.Parser);

    public const int RoleFieldNumber = 1;
    public const int ContentFieldNumber = 2;
    public const int ToolCallsFieldNumber = 3;
    public const int ToolCallIdFieldNumber = 4;

    private UnknownFieldSet? _unknownFields;
    private Types.Role role_;
    private string content_ = "";
    /// <summary>
    /// Readonly and created up front, so ToolCalls is never null; callers change the list's
    /// contents instead of replacing the list.
    /// </summary>
    private readonly RepeatedField<ChatToolCall> toolCalls_ = new();
    private string toolCallId_ = "";

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ChatMessage> Parser => _parser;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => ServicesGenReflection.Descriptor.MessageTypes[1];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ChatMessage()
    {
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ChatMessage(ChatMessage other) : this()
    {
        role_ = other.role_;
        content_ = other.content_;
        // Clones the list so the copy and the source do not share one list instance. Strings are
        // immutable, so sharing their references is enough.
        toolCalls_ = other.toolCalls_.Clone();
        toolCallId_ = other.toolCallId_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ChatMessage Clone() => new ChatMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public Types.Role Role
    {
        get => role_;
        set => role_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string Content
    {
        get => content_;
        set => content_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public RepeatedField<ChatToolCall> ToolCalls => toolCalls_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string ToolCallId
    {
        get => toolCallId_;
        set => toolCallId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object? other) => Equals(other as ChatMessage);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ChatMessage? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(other, this)) return true;
        if (Role != other.Role) return false;
        if (Content != other.Content) return false;
        // The list is compared element by element in order, so the same calls in a different order
        // make two messages unequal.
        if (!toolCalls_.Equals(other.toolCalls_)) return false;
        if (ToolCallId != other.ToolCallId) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        if (Role != Types.Role.System) hash ^= Role.GetHashCode();
        if (Content.Length != 0) hash ^= Content.GetHashCode();
        // The list is hashed without a default check, unlike the other fields, so an empty list
        // still contributes its own hash.
        hash ^= toolCalls_.GetHashCode();
        if (ToolCallId.Length != 0) hash ^= ToolCallId.GetHashCode();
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
        // System is 0, the default, so a system message leaves the role off the wire and reads
        // back as System.
        if (Role != Types.Role.System)
        {
            output.WriteRawTag(8);
            output.WriteEnum((int)Role);
        }
        if (Content.Length != 0)
        {
            output.WriteRawTag(18);
            output.WriteString(Content);
        }
        // Writes nothing for an empty list; otherwise it writes one tag-26 entry per call, between
        // Content and ToolCallId, keeping field-number order.
        toolCalls_.WriteTo(ref output, _repeated_toolCalls_codec);
        if (ToolCallId.Length != 0)
        {
            // Tag 34 is field 4 with wire type 2 (length-delimited).
            output.WriteRawTag(34);
            output.WriteString(ToolCallId);
        }
        _unknownFields?.WriteTo(ref output);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        if (Role != Types.Role.System) size += 1 + CodedOutputStream.ComputeEnumSize((int)Role);
        if (Content.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Content);
        // Counts each element's tag, length prefix and body, matching what InternalWriteTo emits
        // for the list.
        size += toolCalls_.CalculateSize(_repeated_toolCalls_codec);
        if (ToolCallId.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(ToolCallId);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ChatMessage other)
    {
        if (other is null) return;
        if (other.Role != Types.Role.System) Role = other.Role;
        if (other.Content.Length != 0) Content = other.Content;
        // Appends rather than replaces. For example, merging a message with 2 calls into one
        // holding 1 call leaves 3 calls.
        toolCalls_.Add(other.toolCalls_);
        if (other.ToolCallId.Length != 0) ToolCallId = other.ToolCallId;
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
                    // The cast keeps numbers that have no named member, so an unlisted role
                    // survives as its raw number.
                    Role = (Types.Role)input.ReadEnum();
                    break;
                case 18:
                    Content = input.ReadString();
                    break;
                case 26:
                    // Each tag-26 occurrence adds one call, so calls spread through the stream are
                    // collected in arrival order.
                    toolCalls_.AddEntriesFrom(ref input, _repeated_toolCalls_codec);
                    break;
                case 34:
                    ToolCallId = input.ReadString();
                    break;
                default:
                    // Unmatched tags are stored whole and re-emitted after the known fields on
                    // write.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static class Types
    {
        public enum Role
        {
            /// <summary>
            /// Zero is the default and is never written, so a message sent with this role looks the
            /// same as one with no role set.
            /// </summary>
            [OriginalName("system")] System = 0,
            [OriginalName("user")] User = 1,
            [OriginalName("assistant")] Assistant = 2,
            [OriginalName("tool")] Tool = 3,
        }
    }
}
