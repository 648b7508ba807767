/*
 * Holds the protobuf schema for a group of action messages and the UsageCost message, which pairs
 * a kind of measure with an unsigned amount. ActionsReflection builds one file descriptor from an
 * embedded serialized descriptor and two dependency descriptors, and maps each schema message to
 * its C# class. UsageCost serializes through WriteTo, which calls InternalWriteTo, and
 * CalculateSize applies the same field tests so sizes and written bytes agree. Parsing goes
 * through Parser or MergeFrom(CodedInputStream) into InternalMergeFrom. Fields holding their
 * default value are left out of the wire form, the hash and field-level merges.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Cydavio.Api.Schema.Actions {

  /// <summary>Holder for reflection information generated from Actions.proto</summary>
  public static class ActionsReflection {
    #region Descriptor
    /// <summary>File descriptor for Actions.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property runs the static constructor first, so callers always get the fully
      // built descriptor and never null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, in the static constructor, and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain. It must finish before any message Descriptor is used,
    /// because those read this class's Descriptor.
    /// </summary>
    static ActionsReflection() {
      // The Base64 text decodes to the bytes of a serialized file descriptor. Those bytes are only
      // handed to the protobuf runtime below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1BY3Rpb25zLnByb3RvEhtsdW1pdmVyby5hcGkuc2NoZW1hLmFjdGlvbnMa",
            "GFNlcnZpY2VzUmVxdWVzdEdlbi5wcm90bxoWU2VydmljZXNSZXBseUdlbi5w",
            "cm90byLYAQoJVXNhZ2VDb3N0Ej8KB21lYXN1cmUYASABKA4yLi5sdW1pdmVy",
            "by5hcGkuc2NoZW1hLmFjdGlvbnMuVXNhZ2VDb3N0Lk1lYXN1cmUSDQoFdmFs",
            "dWUYAiABKAQiewoHTWVhc3VyZRIZChVDUFVfVElNRV9NSUxMSVNFQ09ORFMQ",
            "ABIXChNBSV9VU0FHRV9NSUNST0NFTlRTEAESGQoVVFJBTlNDUklQVElPTl9T",
            "RUNPTkRTEAISIQodU0VOVElNRU5UX0FOQUxZU0lTX01JQ1JPQ0VOVFMQAyKP",
            "BQoNQWN0aW9uUmVxdWVzdBISCgpyZXF1ZXN0X2lkGAEgASgJEk4KDWNsb3Vk",
            "X2NvbnRleHQYAiABKAsyNy5sdW1pdmVyby5hcGkuc2NoZW1hLmFjdGlvbnMu",
            "QWN0aW9uUmVxdWVzdC5DbG91ZENvbnRleHQSVAoQaW50ZXJuYWxfY29udGV4",
            "dBgEIAEoCzI6Lmx1bWl2ZXJvLmFwaS5zY2hlbWEuYWN0aW9ucy5BY3Rpb25S",
            "ZXF1ZXN0LkludGVybmFsQ29udGV4dBJACghzZXJ2aWNlcxgDIAEoCzIuLmx1",
            "bWl2ZXJvLmFwaS5zY2hlbWEuYWN0aW9ucy5yZXF1ZXN0cy5TZXJ2aWNlcxqb",
            "AgoMQ2xvdWRDb250ZXh0EhgKDmlkZW50aXR5X3Rva2VuGAEgASgJSAASEwoJ",
            "YXBpX3Rva2VuGAIgASgJSAASVQoKY2FjaGVfbW9kZRgDIAEoDjJBLmx1bWl2",
            "ZXJvLmFwaS5zY2hlbWEuYWN0aW9ucy5BY3Rpb25SZXF1ZXN0LkNsb3VkQ29u",
            "dGV4dC5DYWNoZU1vZGUSHgoWYXR0YWNoX2xvZ190b19yZXNwb25zZRgEIAEo",
            "CBIXCg9pZ25vcmVfcHJvZ3Jlc3MYBSABKAgSDgoGbG9jYWxlGAcgASgJIioK",
            "CUNhY2hlTW9kZRINCglVU0VfQ0FDSEUQABIOCgpTS0lQX0NBQ0hFEAFCEAoO",
            "QXV0aGVudGljYXRpb24aZAoPSW50ZXJuYWxDb250ZXh0EhsKE2VzdGltYXRl",
            "X3VzYWdlX2Nvc3QYASABKAgSFQoNY29uZmlndXJhdGlvbhgCIAEoCRIdChVw",
            "cmVmZXJyZWRfYWlfcHJvdmlkZXIYAyABKAkiqAIKDUV4Y2VwdGlvbkluZm8S",
            "RwoJZXhjZXB0aW9uGAEgASgLMjQubHVtaXZlcm8uYXBpLnNjaGVtYS5hY3Rp",
            "b25zLkV4Y2VwdGlvbkluZm8uRXhjZXB0aW9uEk0KD2lubmVyX2V4Y2VwdGlv",
            "bhgCIAEoCzI0Lmx1bWl2ZXJvLmFwaS5zY2hlbWEuYWN0aW9ucy5FeGNlcHRp",
            "b25JbmZvLkV4Y2VwdGlvbhp/CglFeGNlcHRpb24SEwoLZGVzY3JpcHRpb24Y",
            "ASABKAkSDgoGc291cmNlGAIgASgJEhMKC3N0YWNrX3RyYWNlGAMgASgJEjgK",
            "BGNvZGUYBCABKA4yKi5sdW1pdmVyby5hcGkuc2NoZW1hLmFjdGlvbnMuRXhj",
            "ZXB0aW9uQ29kZSKVBQoLQWN0aW9uUmVwbHkSEAoIcmVwbHlfaWQYASABKAkS",
            "FgoOc3RhdHVzX21lc3NhZ2UYAiABKAkSSQoKcHJvY2Vzc2luZxgDIAEoCzIz",
            "Lmx1bWl2ZXJvLmFwaS5zY2hlbWEuYWN0aW9ucy5BY3Rpb25SZXBseS5Qcm9j",
            "ZXNzaW5nSAASQwoHc3VjY2VzcxgEIAEoCzIwLmx1bWl2ZXJvLmFwaS5zY2hl",
            "bWEuYWN0aW9ucy5BY3Rpb25SZXBseS5TdWNjZXNzSAASQwoHZmFpbHVyZRgF",
            "IAEoCzIwLmx1bWl2ZXJvLmFwaS5zY2hlbWEuYWN0aW9ucy5BY3Rpb25SZXBs",
            "eS5GYWlsdXJlSAAaiQEKClByb2Nlc3NpbmcSGAoQcHJvZ3Jlc3NfcGVyY2Vu",
            "dBgBIAEoDRIjChtlc3RpbWF0ZWRfcmVtYWluaW5nX3NlY29uZHMYAiABKA0S",
            "GQoRc3RyZWFtaW5nX2NvbnRlbnQYAyABKAkSIQoZc3RyZWFtaW5nX3Rvb2xf",
            "Y2FsbHNfanNvbhgEIAEoCRqhAQoHU3VjY2VzcxI/CghzZXJ2aWNlcxgBIAEo",
            "CzItLmx1bWl2ZXJvLmFwaS5zY2hlbWEuYWN0aW9ucy5yZXBsaWVzLlNlcnZp",
            "Y2VzEjoKCnVzYWdlX2Nvc3QYBiABKAsyJi5sdW1pdmVyby5hcGkuc2NoZW1h",
            "LmFjdGlvbnMuVXNhZ2VDb3N0EhkKEXNlcnZlZF9mcm9tX2NhY2hlGAcgASgI",
            "Gk0KB0ZhaWx1cmUSQgoOZXhjZXB0aW9uX2luZm8YASABKAsyKi5sdW1pdmVy",
            "by5hcGkuc2NoZW1hLmFjdGlvbnMuRXhjZXB0aW9uSW5mb0IICgZSZXN1bHQq",
            "+wEKDUV4Y2VwdGlvbkNvZGUSCwoHVU5LTk9XThAAEhQKEE9VVF9PRl9BSV9U",
            "T0tFTlMQARIXChNTRVJWSUNFX1VOQVZBSUxBQkxFEAISCAoEVEVTVBADEgsK",
            "B1RJTUVPVVQQBBIUChBJTlZBTElEX0FSR1VNRU5UEAUSDQoJTk9fUkVTVUxU",
            "EAYSEwoPSEFORExFUl9NSVNTSU5HEAcSDwoLQUlfRElTQUJMRUQQCBIXChNS",
            "QVRFX0xJTUlUX0VYQ0VFREVEEAkSHAoYVE9LRU5fSU5WQUxJRF9PUl9FWFBJ",
            "UkVEEAoSFQoRUEFZTE9BRF9UT09fTEFSR0UQC0IeqgIbTHVtaXZlcm8uQXBp",
            "LlNjaGVtYS5BY3Rpb25zYgZwcm90bzM="));
      // Arguments are the descriptor bytes, the two dependency file descriptors (reading them runs
      // their own static setup), and a type tree. The tree lists the file-level ExceptionCode
      // enum, then each message with its property names, oneof names ("Authentication", "Result")
      // and nested types. The list order must match the message order in the descriptor bytes,
      // since UsageCost reads MessageTypes[0] and is first here.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Cydavio.Api.Schema.Actions.Requests.ServicesRequestGenReflection.Descriptor, global::Cydavio.Api.Schema.Actions.Replies.ServicesReplyGenReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Cydavio.Api.Schema.Actions.ExceptionCode), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.UsageCost), global::Cydavio.Api.Schema.Actions.UsageCost.Parser, new[]{ "Measure", "Value" }, null, new[]{ typeof(global::Cydavio.Api.Schema.Actions.UsageCost.Types.Measure) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ActionRequest), global::Cydavio.Api.Schema.Actions.ActionRequest.Parser, new[]{ "RequestId", "CloudContext", "InternalContext", "Services" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ActionRequest.Types.CloudContext), global::Cydavio.Api.Schema.Actions.ActionRequest.Types.CloudContext.Parser, new[]{ "IdentityToken", "ApiToken", "CacheMode", "AttachLogToResponse", "IgnoreProgress", "Locale" }, new[]{ "Authentication" }, new[]{ typeof(global::Cydavio.Api.Schema.Actions.ActionRequest.Types.CloudContext.Types.CacheMode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ActionRequest.Types.InternalContext), global::Cydavio.Api.Schema.Actions.ActionRequest.Types.InternalContext.Parser, new[]{ "EstimateUsageCost", "Configuration", "PreferredAiProvider" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ExceptionInfo), global::Cydavio.Api.Schema.Actions.ExceptionInfo.Parser, new[]{ "Exception", "InnerException" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ExceptionInfo.Types.Exception), global::Cydavio.Api.Schema.Actions.ExceptionInfo.Types.Exception.Parser, new[]{ "Description", "Source", "StackTrace", "Code" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ActionReply), global::Cydavio.Api.Schema.Actions.ActionReply.Parser, new[]{ "ReplyId", "StatusMessage", "Processing", "Success", "Failure" }, new[]{ "Result" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ActionReply.Types.Processing), global::Cydavio.Api.Schema.Actions.ActionReply.Types.Processing.Parser, new[]{ "ProgressPercent", "EstimatedRemainingSeconds", "StreamingContent", "StreamingToolCallsJson" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ActionReply.Types.Success), global::Cydavio.Api.Schema.Actions.ActionReply.Types.Success.Parser, new[]{ "Services", "UsageCost", "ServedFromCache" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ActionReply.Types.Failure), global::Cydavio.Api.Schema.Actions.ActionReply.Types.Failure.Parser, new[]{ "ExceptionInfo" }, null, null, null, null)})
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Resource usage costs
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class UsageCost : pb::IMessage<UsageCost>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory makes an empty UsageCost for each parse, which is then filled by
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<UsageCost> _parser = new pb::MessageParser<UsageCost>(() => new UsageCost());
    /// <summary>
    /// Stays null until a parse meets a tag this message does not know or one is merged in, so
    /// every use checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<UsageCost> Parser { get { return _parser; } }

    /// <summary>
    /// Index 0 matches UsageCost's place as the first message in the type tree passed to
    /// FromGeneratedCode.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Cydavio.Api.Schema.Actions.ActionsReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Satisfies IMessage by returning the same static descriptor, so reflection works through the
    /// interface as well.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public UsageCost() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public UsageCost(UsageCost other) : this() {
      // Both fields are value types, so plain assignment gives an independent copy.
      measure_ = other.measure_;
      value_ = other.value_;
      // The unknown-field set is cloned so that editing it on either message does not change the
      // other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public UsageCost Clone() {
      // Delegates to the copy constructor, giving a deep copy of this two-field message.
      return new UsageCost(this);
    }

    /// <summary>Field number for the "measure" field.</summary>
    public const int MeasureFieldNumber = 1;
    /// <summary>
    /// CpuTimeMilliseconds is enum value 0, the proto3 default. A measure of that kind is never
    /// written to the wire and a reader sees it only as the absent default.
    /// </summary>
    private global::Cydavio.Api.Schema.Actions.UsageCost.Types.Measure measure_ = global::Cydavio.Api.Schema.Actions.UsageCost.Types.Measure.CpuTimeMilliseconds;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Cydavio.Api.Schema.Actions.UsageCost.Types.Measure Measure {
      get { return measure_; }
      set {
        measure_ = value;
      }
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 2;
    /// <summary>
    /// Defaults to 0. As with Measure, a zero value is skipped when writing, so 0 and "not set"
    /// cannot be told apart after a round trip.
    /// </summary>
    private ulong value_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong Value {
      get { return value_; }
      set {
        value_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast gives null for any other type, and the typed overload then returns false.
      return Equals(other as UsageCost);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(UsageCost other) {
      // A null argument is never equal, which also covers the cast failure in the object overload.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Measure != other.Measure) return false;
      if (Value != other.Value) return false;
      // Unknown fields take part in equality, so two messages with the same known fields differ if
      // one kept extra wire data.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a message equal to a fresh instance
      // hashes to 1, consistent with Equals.
      int hash = 1;
      if (Measure != global::Cydavio.Api.Schema.Actions.UsageCost.Types.Measure.CpuTimeMilliseconds) hash ^= Measure.GetHashCode();
      if (Value != 0UL) hash ^= Value.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON text for debugging. The type's DebuggerDisplay attribute also uses this
      // method.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The runtime routes this call to InternalWriteTo below through the IBufferMessage path.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order and unknown fields go last. Tag 8 is field 1
      // shifted left three bits with wire type 0 (varint).
      if (Measure != global::Cydavio.Api.Schema.Actions.UsageCost.Types.Measure.CpuTimeMilliseconds) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Measure);
      }
      if (Value != 0UL) {
        // Tag 16 is field 2 with wire type 0, so the amount is written as a varint of 1 to 10
        // bytes.
        output.WriteRawTag(16);
        output.WriteUInt64(Value);
      }
      // Unknown fields kept from an earlier parse are written back, so data from a newer schema
      // survives a read and rewrite.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each present field costs one tag byte plus its varint. For example, AiUsageMicrocents (1)
      // with Value 300 gives 1+1 plus 1+2, a total of 5 bytes, and a default message gives 0.
      int size = 0;
      if (Measure != global::Cydavio.Api.Schema.Actions.UsageCost.Types.Measure.CpuTimeMilliseconds) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Measure);
      }
      if (Value != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Value);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(UsageCost other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging a message whose Value is 0 cannot reset this
      // one's Value to 0.
      if (other.Measure != global::Cydavio.Api.Schema.Actions.UsageCost.Types.Measure.CpuTimeMilliseconds) {
        Measure = other.Measure;
      }
      if (other.Value != 0UL) {
        Value = other.Value;
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The runtime routes this call to InternalMergeFrom below. Existing field values are
      // overwritten only by fields present in the input.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A zero tag means end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks an end group. Returning here stops reading at the group boundary
        // instead of treating the tag as a field.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Tags this message does not know are kept in the unknown-field set instead of being
            // dropped, and WriteTo emits them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The varint is cast without a range check, so numbers outside 0 to 3 are kept as
            // out-of-range enum values. If the same field appears twice, the last value wins.
            Measure = (global::Cydavio.Api.Schema.Actions.UsageCost.Types.Measure) input.ReadEnum();
            break;
          }
          case 16: {
            // A repeated field 2 likewise replaces the earlier value rather than adding to it.
            Value = input.ReadUInt64();
            break;
          }
        }
      }
    }
    #region Nested types
    /// <summary>Container for nested types declared in the UsageCost message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// The unit of Value depends on this member: milliseconds, microcents or seconds by name. The
      /// OriginalName attributes give the schema spellings used in JSON text, and value 0 is the
      /// default that is left off the wire.
      /// </summary>
      public enum Measure {
        [pbr::OriginalName("CPU_TIME_MILLISECONDS")] CpuTimeMilliseconds = 0,
        [pbr::OriginalName("AI_USAGE_MICROCENTS")] AiUsageMicrocents = 1,
        [pbr::OriginalName("TRANSCRIPTION_SECONDS")] TranscriptionSeconds = 2,
        [pbr::OriginalName("SENTIMENT_ANALYSIS_MICROCENTS")] SentimentAnalysisMicrocents = 3,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
