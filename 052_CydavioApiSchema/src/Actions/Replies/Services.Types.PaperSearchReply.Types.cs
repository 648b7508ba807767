/*
 * Defines protocol buffer message types for paper search replies: a health check holding one
 * boolean, a search result with topic, mode, status, timestamp, generated queries, paper results,
 * counts and diagnostics, and a list of sources. Callers set the public properties, or mutate the
 * list properties in place, then serialize through WriteTo, which emits each non-default field in
 * field-number order as a tag followed by its value. CalculateSize has to predict exactly the
 * bytes InternalWriteTo emits. Parsing runs the other way: InternalMergeFrom reads tags until end
 * of input and keeps unrecognized ones in an unknown-field set so they are written back out. Clone
 * deep-copies a message, MergeFrom overlays another instance onto this one, and Equals and
 * GetHashCode cover every field plus the unknown fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Cydavio.Api.Schema.Actions.Replies {

  #region Messages
  public sealed partial class Services : pb::IMessage<Services>
      , pb::IBufferMessage
  {

    #region Nested types
    /// <summary>Container for nested types declared in the Services message type.</summary>
    public static partial class Types {
      public sealed partial class PaperSearchReply : pb::IMessage<PaperSearchReply>
          , pb::IBufferMessage
      {

        #region Nested types
        /// <summary>Container for nested types declared in the PaperSearchReply message type.</summary>
        public static partial class Types {
          public sealed partial class HealthCheck : pb::IMessage<HealthCheck>
              , pb::IBufferMessage
          {
            /// <summary>
            /// One shared parser for all HealthCheck parsing; its factory hands each parse a fresh
            /// instance, so parsed messages never share state.
            /// </summary>
            private static readonly pb::MessageParser<HealthCheck> _parser = new pb::MessageParser<HealthCheck>(() => new HealthCheck());

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              // Forwards the interface member to the type's static Descriptor, so code holding
              // only an IMessage gets the same descriptor as code using the concrete type.
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public HealthCheck() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public HealthCheck(HealthCheck other) : this() {
              // A bool is a value, so copying it is enough; the unknown-field set is cloned, so
              // later edits to either message do not reach the other.
              healthy_ = other.healthy_;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public HealthCheck Clone() {
              // Goes through the copy constructor, so the clone carries the unknown fields as well
              // as Healthy.
              return new HealthCheck(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public bool Healthy {
              // Defaults to false, and false is never written to the wire, so after a round trip a
              // false value cannot be told apart from one that was never set.
              get { return healthy_; }
              set {
                healthy_ = value;
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override bool Equals(object other) {
              // The `as` cast yields null for any other type, and the typed overload returns false
              // for null.
              return Equals(other as HealthCheck);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public bool Equals(HealthCheck other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // After the field, the unknown fields are compared too, so two messages that differ
              // only in unrecognized data are unequal.
              if (Healthy != other.Healthy) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override int GetHashCode() {
              int hash = 1;
              // The default false adds nothing, which keeps equal messages on equal hashes; with
              // Healthy true and no unknown fields the hash is 1 ^ 1 = 0.
              if (Healthy != false) hash ^= Healthy.GetHashCode();
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override string ToString() {
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void WriteTo(pb::CodedOutputStream output) {
              // WriteRawMessage hands off to InternalWriteTo below, which does the actual
              // encoding.
              output.WriteRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              if (Healthy != false) {
                // Tag 8 is field number 1 shifted left by three bits, with wire type 0 (varint) in
                // the low bits.
                output.WriteRawTag(8);
                output.WriteBool(Healthy);
              }
              // Unknown fields go out after the known ones, so data parsed from a sender with a
              // newer schema is passed on unchanged.
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public int CalculateSize() {
              int size = 0;
              if (Healthy != false) {
                // One byte for tag 8 plus one byte for the bool varint: true costs 2 bytes, false
                // costs 0. This has to stay in step with InternalWriteTo.
                size += 1 + 1;
              }
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void MergeFrom(HealthCheck other) {
              if (other == null) {
                return;
              }
              // Only a true value is copied across, so merging can set Healthy but can never reset
              // it to false.
              if (other.Healthy != false) {
                Healthy = other.Healthy;
              }
              // Unknown fields from both messages are combined rather than replaced.
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void MergeFrom(pb::CodedInputStream input) {
              // ReadRawMessage calls InternalMergeFrom, so parsed fields are merged into what this
              // instance already holds rather than replacing it.
              input.ReadRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              // ReadTag returns 0 at the end of input, which ends the loop.
              while ((tag = input.ReadTag()) != 0) {
              // Wire type 4 closes a group. Returning here lets the caller that is reading the
              // enclosing group carry on.
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    // Any tag not matched below, including field 1 with an unexpected wire type,
                    // is kept in the unknown-field set rather than dropped.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  case 8: {
                    // If field 1 appears more than once, each read overwrites the last, so the
                    // final value wins.
                    Healthy = input.ReadBool();
                    break;
                  }
                }
              }
            }
          }

          /// <summary>
          /// The debugger shows this message as the JSON text from ToString instead of its raw
          /// fields.
          /// </summary>
          [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
          public sealed class Search : pb::IMessage<Search>
              , pb::IBufferMessage
          {
            /// <summary>
            /// Shared parser whose factory gives each parse a new Search instance.
            /// </summary>
            private static readonly pb::MessageParser<Search> _parser = new pb::MessageParser<Search>(() => new Search());
            /// <summary>
            /// Stays null until parsing or merging brings in a tag this type does not know.
            /// </summary>
            private pb::UnknownFieldSet _unknownFields;

            /// <summary>Container for nested types declared in the Search message type.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static class Types {
              /// <summary>
              /// Value 0, Semantic, is the default and is left out of serialization; the
              /// OriginalName attributes supply the lowercase names used in JSON text.
              /// </summary>
              public enum ResultMode {
                [pbr::OriginalName("semantic")] Semantic = 0,
                [pbr::OriginalName("keyword")] Keyword = 1,
                [pbr::OriginalName("agentic")] Agentic = 2,
              }

              /// <summary>
              /// Completed is value 0, so a Completed status is never written; only Cancelled (1)
              /// and Partial (2) appear on the wire.
              /// </summary>
              public enum Status {
                [pbr::OriginalName("completed")] Completed = 0,
                [pbr::OriginalName("cancelled")] Cancelled = 1,
                [pbr::OriginalName("partial")] Partial = 2,
              }

            }

            /// <summary>
            /// Static entry point for parsing Search messages from bytes or streams.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pb::MessageParser<Search> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pbr::MessageDescriptor Descriptor {
              // Looks up the descriptor by its position among the nested messages of
              // PaperSearchReply, so the index has to follow the order in which those messages are
              // declared in the schema.
              get { return global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Descriptor.NestedTypes[1]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public Search() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public Search(Search other) : this() {
              // Strings are immutable and enums are values, so direct assignment is enough for
              // these three fields.
              topic_ = other.topic_;
              resultMode_ = other.resultMode_;
              status_ = other.status_;
              // Sub-messages are cloned only when present, so a null in the source stays null in
              // the copy.
              generatedAt_ = other.generatedAt_ != null ? other.generatedAt_.Clone() : null;
              // RepeatedField.Clone copies the list, and for message elements such as Paper it
              // clones each element, so the copy shares no mutable state with the original.
              generatedQueries_ = other.generatedQueries_.Clone();
              results_ = other.results_.Clone();
              counts_ = other.counts_ != null ? other.counts_.Clone() : null;
              diagnostics_ = other.diagnostics_ != null ? other.diagnostics_.Clone() : null;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public Search Clone() {
              return new Search(this);
            }

            /// <summary>Field number for the "topic" field.</summary>
            public const int TopicFieldNumber = 1;
            /// <summary>
            /// Starts empty rather than null, and the setter rejects null, so Topic.Length is
            /// always safe to read.
            /// </summary>
            private string topic_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public string Topic {
              get { return topic_; }
              set {
                // CheckNotNull throws ArgumentNullException for null; to clear the topic, assign
                // an empty string.
                topic_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "result_mode" field.</summary>
            public const int ResultModeFieldNumber = 2;
            /// <summary>
            /// Semantic is the proto3 default (0), so it is also the value a reader sees when field
            /// 2 is absent.
            /// </summary>
            private global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.ResultMode resultMode_ = global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.ResultMode.Semantic;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.ResultMode ResultMode {
              get { return resultMode_; }
              set {
                // Any int cast to the enum is accepted here, and it will be written as that
                // number.
                resultMode_ = value;
              }
            }

            /// <summary>Field number for the "status" field.</summary>
            public const int StatusFieldNumber = 3;
            /// <summary>
            /// Completed (0) is the starting value and what a reader sees when field 3 is absent.
            /// </summary>
            private global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.Status status_ = global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.Status.Completed;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.Status Status {
              get { return status_; }
              set {
                // No range check is applied, matching the parsing path, which casts whatever
                // number it reads.
                status_ = value;
              }
            }

            /// <summary>Field number for the "generated_at" field.</summary>
            public const int GeneratedAtFieldNumber = 4;
            /// <summary>
            /// Null means the field is absent; a non-null Timestamp holding zero is still written,
            /// because presence is decided by the reference and not by the value.
            /// </summary>
            private global::Google.Protobuf.WellKnownTypes.Timestamp generatedAt_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public global::Google.Protobuf.WellKnownTypes.Timestamp GeneratedAt {
              get { return generatedAt_; }
              set {
                // The instance is stored as given, not copied, so later changes to it by the
                // caller show up in this message.
                generatedAt_ = value;
              }
            }

            /// <summary>Field number for the "generated_queries" field.</summary>
            public const int GeneratedQueriesFieldNumber = 5;
            /// <summary>
            /// Tag 42 is field 5 with wire type 2 (length-delimited), and each string in the list
            /// is written under its own tag.
            /// </summary>
            private static readonly pb::FieldCodec<string> _repeated_generatedQueries_codec
                = pb::FieldCodec.ForString(42);
            /// <summary>
            /// Readonly with a getter only: callers add to or clear the list in place and cannot
            /// swap it for another list.
            /// </summary>
            private readonly pbc::RepeatedField<string> generatedQueries_ = new pbc::RepeatedField<string>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public pbc::RepeatedField<string> GeneratedQueries {
              // Returns the live list, so edits made through it go straight into the message.
              get { return generatedQueries_; }
            }

            /// <summary>Field number for the "results" field.</summary>
            public const int ResultsFieldNumber = 6;
            /// <summary>
            /// Tag 50 is field 6 with wire type 2; Paper.Parser builds each element when entries
            /// are read.
            /// </summary>
            private static readonly pb::FieldCodec<global::Cydavio.Api.Schema.Actions.Replies.Paper> _repeated_results_codec
                = pb::FieldCodec.ForMessage(50, global::Cydavio.Api.Schema.Actions.Replies.Paper.Parser);
            /// <summary>
            /// Like the queries list, this list is created once and only changed in place.
            /// </summary>
            private readonly pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Replies.Paper> results_ = new pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Replies.Paper>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Replies.Paper> Results {
              get { return results_; }
            }

            /// <summary>Field number for the "counts" field.</summary>
            public const int CountsFieldNumber = 7;
            /// <summary>
            /// Null means no counts were sent; reading Counts on a parsed message without field 7
            /// returns null.
            /// </summary>
            private global::Cydavio.Api.Schema.Actions.Replies.Counts counts_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public global::Cydavio.Api.Schema.Actions.Replies.Counts Counts {
              get { return counts_; }
              set {
                // Assigning null removes the field from later serialization.
                counts_ = value;
              }
            }

            /// <summary>Field number for the "diagnostics" field.</summary>
            public const int DiagnosticsFieldNumber = 8;
            /// <summary>
            /// Null means absent, and in that case field 8 is not written.
            /// </summary>
            private global::Cydavio.Api.Schema.Actions.Replies.Diagnostics diagnostics_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public global::Cydavio.Api.Schema.Actions.Replies.Diagnostics Diagnostics {
              get { return diagnostics_; }
              set {
                // Stored by reference, with no copy made.
                diagnostics_ = value;
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override bool Equals(object other) {
              // Returns false for null or for any object that is not a Search.
              return Equals(other as Search);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public bool Equals(Search other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // Fields are compared in field-number order and the method stops at the first
              // difference, with unknown fields compared last.
              if (Topic != other.Topic) return false;
              if (ResultMode != other.ResultMode) return false;
              if (Status != other.Status) return false;
              // object.Equals treats two nulls as equal and null against a value as unequal, then
              // defers to Timestamp's own Equals.
              if (!object.Equals(GeneratedAt, other.GeneratedAt)) return false;
              // List equality is element by element and depends on order, so the same queries in a
              // different order are unequal.
              if(!generatedQueries_.Equals(other.generatedQueries_)) return false;
              if(!results_.Equals(other.results_)) return false;
              if (!object.Equals(Counts, other.Counts)) return false;
              if (!object.Equals(Diagnostics, other.Diagnostics)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override int GetHashCode() {
              int hash = 1;
              // Default values are skipped, in the same way serialization skips them, so they do
              // not change the hash.
              if (Topic.Length != 0) hash ^= Topic.GetHashCode();
              if (ResultMode != global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.ResultMode.Semantic) hash ^= ResultMode.GetHashCode();
              if (Status != global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.Status.Completed) hash ^= Status.GetHashCode();
              if (generatedAt_ != null) hash ^= GeneratedAt.GetHashCode();
              // The two lists are always mixed in, even when empty, since they are never null.
              hash ^= generatedQueries_.GetHashCode();
              hash ^= results_.GetHashCode();
              // Sub-messages add to the hash only when present, in line with the null checks in
              // Equals.
              if (counts_ != null) hash ^= Counts.GetHashCode();
              if (diagnostics_ != null) hash ^= Diagnostics.GetHashCode();
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override string ToString() {
              // Gives diagnostic JSON text, which the debugger display above also uses.
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void WriteTo(pb::CodedOutputStream output) {
              // Encoding happens in InternalWriteTo, reached through WriteRawMessage.
              output.WriteRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              // An empty topic is skipped, so an empty string and an unset topic produce the same
              // bytes.
              if (Topic.Length != 0) {
                // Tag 10 is field 1 with wire type 2; WriteString writes a length prefix and then
                // the UTF-8 bytes.
                output.WriteRawTag(10);
                output.WriteString(Topic);
              }
              if (ResultMode != global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.ResultMode.Semantic) {
                // Tag 16 is field 2 with wire type 0; WriteEnum writes the underlying int as a
                // varint.
                output.WriteRawTag(16);
                output.WriteEnum((int) ResultMode);
              }
              if (Status != global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.Status.Completed) {
                // Tag 24 is field 3 with wire type 0, written only for a non-Completed status.
                output.WriteRawTag(24);
                output.WriteEnum((int) Status);
              }
              if (generatedAt_ != null) {
                // Tag 34 is field 4 with wire type 2; WriteMessage writes the sub-message's length
                // and then its body.
                output.WriteRawTag(34);
                output.WriteMessage(GeneratedAt);
              }
              // Each query is written with tag 42 through the codec; an empty list writes nothing.
              generatedQueries_.WriteTo(ref output, _repeated_generatedQueries_codec);
              // Each Paper is written as a length-delimited entry under tag 50.
              results_.WriteTo(ref output, _repeated_results_codec);
              if (counts_ != null) {
                // Tag 58 is field 7 with wire type 2.
                output.WriteRawTag(58);
                output.WriteMessage(Counts);
              }
              if (diagnostics_ != null) {
                // Tag 66 is field 8 with wire type 2.
                output.WriteRawTag(66);
                output.WriteMessage(Diagnostics);
              }
              if (_unknownFields != null) {
                // Unrecognized fields kept from parsing are written last.
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public int CalculateSize() {
              // Each branch adds the bytes of the matching branch in InternalWriteTo, so both must
              // skip the same defaults.
              int size = 0;
              if (Topic.Length != 0) {
                // The leading 1 is the tag byte, and ComputeStringSize counts the length prefix
                // plus the UTF-8 bytes: for "abc" that gives 1 + 1 + 3 = 5.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Topic);
              }
              if (ResultMode != global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.ResultMode.Semantic) {
                // Enum values this small fit in a one-byte varint, so Keyword or Agentic adds 1 +
                // 1 = 2 bytes.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResultMode);
              }
              if (Status != global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.Status.Completed) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
              }
              if (generatedAt_ != null) {
                // ComputeMessageSize includes the sub-message's length prefix along with its body.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(GeneratedAt);
              }
              // The codec counts one tag byte plus the length-prefixed size for each query.
              size += generatedQueries_.CalculateSize(_repeated_generatedQueries_codec);
              // Likewise, each Paper adds a tag byte plus its length-prefixed size.
              size += results_.CalculateSize(_repeated_results_codec);
              if (counts_ != null) {
                // One tag byte plus the length-prefixed size of Counts.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Counts);
              }
              if (diagnostics_ != null) {
                // One tag byte plus the length-prefixed size of Diagnostics.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Diagnostics);
              }
              if (_unknownFields != null) {
                // Unknown fields add the bytes that will be written back out for them.
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void MergeFrom(Search other) {
              // A null source is ignored rather than throwing.
              if (other == null) {
                return;
              }
              // Only a non-empty topic overwrites this one, so merging cannot clear a topic that
              // is already set.
              if (other.Topic.Length != 0) {
                Topic = other.Topic;
              }
              // A Semantic value in the other message is treated as unset, so it cannot replace
              // Keyword or Agentic here.
              if (other.ResultMode != global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.ResultMode.Semantic) {
                ResultMode = other.ResultMode;
              }
              // Likewise, a Completed status in the other message leaves this status unchanged.
              if (other.Status != global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.Status.Completed) {
                Status = other.Status;
              }
              // This message's own Timestamp is created if needed and then merged field by field,
              // so it never takes on a reference to the other message's instance.
              if (other.generatedAt_ != null) {
                if (generatedAt_ == null) {
                  GeneratedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
                }
                GeneratedAt.MergeFrom(other.GeneratedAt);
              }
              // Lists are appended, not replaced: merging ["a"] with ["b"] gives ["a", "b"], and
              // merging the same source twice duplicates its entries.
              generatedQueries_.Add(other.generatedQueries_);
              // Results are appended in the other message's order after the existing ones.
              results_.Add(other.results_);
              if (other.counts_ != null) {
                // A missing Counts is created first, so the merge has an instance to write into.
                if (counts_ == null) {
                  Counts = new global::Cydavio.Api.Schema.Actions.Replies.Counts();
                }
                // Counts is combined by its own MergeFrom instead of being replaced outright.
                Counts.MergeFrom(other.Counts);
              }
              if (other.diagnostics_ != null) {
                // Same pattern: create Diagnostics if missing, then merge it recursively.
                if (diagnostics_ == null) {
                  Diagnostics = new global::Cydavio.Api.Schema.Actions.Replies.Diagnostics();
                }
                Diagnostics.MergeFrom(other.Diagnostics);
              }
              // Unknown fields from the other message are added to this message's set.
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void MergeFrom(pb::CodedInputStream input) {
              // Parsing merges into the current contents, so a reused instance keeps any field the
              // input does not contain.
              input.ReadRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              // The loop ends when ReadTag returns 0 at the end of the input.
              while ((tag = input.ReadTag()) != 0) {
              // Wire type 4 (end group) ends this message inside an enclosing group, and control
              // returns to the caller.
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    // Tags not listed below, including known field numbers with an unexpected wire
                    // type, are kept as unknown fields.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  case 10: {
                    // If field 1 appears more than once, the last occurrence wins; ReadString
                    // returns a non-null string, so the setter's null check passes.
                    Topic = input.ReadString();
                    break;
                  }
                  case 16: {
                    // The cast does not validate the number, so a value outside the declared names
                    // is kept and written back as the same number.
                    ResultMode = (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.ResultMode) input.ReadEnum();
                    break;
                  }
                  case 24: {
                    Status = (global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Types.Search.Types.Status) input.ReadEnum();
                    break;
                  }
                  case 34: {
                    // ReadMessage merges into the existing Timestamp, so repeated occurrences of
                    // field 4 combine instead of replacing each other.
                    if (generatedAt_ == null) {
                      GeneratedAt = new global::Google.Protobuf.WellKnownTypes.Timestamp();
                    }
                    // Reads the length prefix and then parses that many bytes into GeneratedAt.
                    input.ReadMessage(GeneratedAt);
                    break;
                  }
                  case 42: {
                    // AddEntriesFrom appends the entry just read, so queries collect in input
                    // order.
                    generatedQueries_.AddEntriesFrom(ref input, _repeated_generatedQueries_codec);
                    break;
                  }
                  case 50: {
                    // Each occurrence of tag 50 parses one Paper and appends it to the results.
                    results_.AddEntriesFrom(ref input, _repeated_results_codec);
                    break;
                  }
                  case 58: {
                    if (counts_ == null) {
                      // Created on first sight, so later occurrences of field 7 merge into the
                      // same instance.
                      Counts = new global::Cydavio.Api.Schema.Actions.Replies.Counts();
                    }
                    input.ReadMessage(Counts);
                    break;
                  }
                  case 66: {
                    if (diagnostics_ == null) {
                      // Same create-then-merge handling for field 8.
                      Diagnostics = new global::Cydavio.Api.Schema.Actions.Replies.Diagnostics();
                    }
                    input.ReadMessage(Diagnostics);
                    break;
                  }
                }
              }
            }
          }

          [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
          public sealed partial class GetSources : pb::IMessage<GetSources>
              , pb::IBufferMessage
          {
            /// <summary>
            /// Null until unrecognized data is parsed or merged in.
            /// </summary>
            private pb::UnknownFieldSet _unknownFields;

            /// <summary>
            /// Static entry point for parsing GetSources messages.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pb::MessageParser<GetSources> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pbr::MessageDescriptor Descriptor {
              // Index 2 among the nested messages of PaperSearchReply, so it depends on the order
              // of declarations in the schema.
              get { return global::Cydavio.Api.Schema.Actions.Replies.Services.Types.PaperSearchReply.Descriptor.NestedTypes[2]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public GetSources() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public GetSources(GetSources other) : this() {
              // Cloning the list also clones each SourceInfo message, so the copy can be edited on
              // its own.
              sources_ = other.sources_.Clone();
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public GetSources Clone() {
              return new GetSources(this);
            }

            /// <summary>Field number for the "sources" field.</summary>
            public const int SourcesFieldNumber = 1;
            /// <summary>
            /// Field 1; readonly with a getter only, so callers fill it in place.
            /// </summary>
            private readonly pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Replies.SourceInfo> sources_ = new pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Replies.SourceInfo>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public pbc::RepeatedField<global::Cydavio.Api.Schema.Actions.Replies.SourceInfo> Sources {
              get { return sources_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override bool Equals(object other) {
              // Non-GetSources objects and null compare unequal.
              return Equals(other as GetSources);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public bool Equals(GetSources other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // Sources are compared in order, element by element; the same items in another order
              // are unequal.
              if(!sources_.Equals(other.sources_)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override int GetHashCode() {
              int hash = 1;
              // The list is always mixed into the hash, even when empty.
              hash ^= sources_.GetHashCode();
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override string ToString() {
              // Diagnostic JSON text, also shown by the debugger display attribute.
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void WriteTo(pb::CodedOutputStream output) {
              // WriteRawMessage calls InternalWriteTo below.
              output.WriteRawMessage(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              // Each SourceInfo is written as its own tagged entry; with an empty list and no
              // unknown fields, the message encodes to zero bytes.
              sources_.WriteTo(ref output, _repeated_sources_codec);
              if (_unknownFields != null) {
                // Unrecognized fields follow the sources so they are carried through.
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public int CalculateSize() {
              int size = 0;
              // Counts the tag and length-prefixed bytes of every source, matching the write path.
              size += sources_.CalculateSize(_repeated_sources_codec);
              if (_unknownFields != null) {
                // Unknown fields add their own bytes, as in the write path.
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void MergeFrom(GetSources other) {
              // A null source leaves this message unchanged.
              if (other == null) {
                return;
              }
              // Sources are appended after the existing ones, so merging the same message twice
              // lists each source twice.
              sources_.Add(other.sources_);
              // Unknown fields from both messages are combined.
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }
          }

        }
        #endregion

      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
