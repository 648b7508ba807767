/*
 * Defines the protobuf message classes nested in TextAnalysisRequest.Types that carry summary,
 * summary-estimate, prompt and chatbot requests, each built from a list of document or prompt
 * entries plus a boolean flag. Each class reads bytes through MergeFrom(CodedInputStream), which
 * hands off to InternalMergeFrom. That method is a tag loop that sends known tags to their fields
 * and keeps every other field in _unknownFields. Writing goes through WriteTo to InternalWriteTo,
 * and CalculateSize counts exactly those bytes ahead of time. Each class has its own static
 * _parser and list codec, and each looks up its descriptor by position among TextAnalysisRequest's
 * nested types. Merging one instance into another appends lists, sets a flag only when the source
 * flag is true, and merges sub-messages.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {
  #region Messages
  public sealed partial class TextAnalysisRequest : pb::IMessage<TextAnalysisRequest>
      , pb::IBufferMessage
  {
    #region Nested types
    /// <summary>Container for nested types declared in the TextAnalysisRequest message type.</summary>
    public static partial class Types {
      public sealed partial class EstimateSummaries : pb::IMessage<EstimateSummaries>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Stream entry point for parsing: ReadRawMessage sets up a parse context and ends up in
        /// the InternalMergeFrom below. The fields read from the stream are added to this instance,
        /// not put in place of its contents. Calling it twice on the same object appends the
        /// documents from both inputs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        /// <summary>
        /// Decodes fields until the input ends. Each protobuf tag is the field number shifted left
        /// by three bits, OR'd with a three-bit wire type. So the case labels below are full tags,
        /// not field numbers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // ReadTag returns 0 once the current message's bytes are used up. That is the normal way
          // out of the loop.
          while ((tag = input.ReadTag()) != 0) {
          // The low three bits are the wire type, and wire type 4 closes a group. Returning here
          // leaves the tag to the caller that opened the group.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
            default:
              // Any tag with no case, including a known field number sent with an unexpected wire
              // type, is stored rather than dropped. InternalWriteTo writes it back out, so data
              // from a newer schema survives a read-and-write round trip.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), a length-prefixed DocumentContents.
            // Each occurrence appends one entry, so the list keeps the order of the wire.
            case 10: {
              documentContents_.AddEntriesFrom(ref input, _repeated_documentContents_codec);
              break;
            }
            // Tag 16 is field 2 with wire type 0 (2 << 3 | 0), a varint bool. If the field shows
            // up more than once, the last value read is the one kept.
            case 16: {
              CloudAnnotationAi = input.ReadBool();
              break;
            }
          }
          }
        }

        /// <summary>
        /// The factory gives the parser an empty instance to merge into, so Parser.ParseFrom builds
        /// a new message and does not reuse one.
        /// </summary>
        private static readonly pb::MessageParser<EstimateSummaries> _parser = new pb::MessageParser<EstimateSummaries>(() => new EstimateSummaries());
        /// <summary>
        /// The codec writes each list element with tag 10 and reads it with
        /// DocumentContents.Parser. Its tag must match the case 10 label in InternalMergeFrom, or
        /// list entries would be routed to the unknown-field set.
        /// </summary>
        private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> _repeated_documentContents_codec
            = pb::FieldCodec.ForMessage(10, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents.Parser);
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class Summaries : pb::IMessage<Summaries>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Stays null until a tag with no matching case is read or merged in. Equals, GetHashCode,
        /// InternalWriteTo and CalculateSize each check for or handle the null case.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// Shared, stateless parser for building Summaries instances from bytes or streams.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<Summaries> Parser { get { return _parser; } }

        /// <summary>
        /// Index 1 is this message's position among the messages nested in TextAnalysisRequest's
        /// descriptor. Reflection and JSON formatting depend on it pointing at the matching type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::Reflection.MessageDescriptor Descriptor {
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[1]; }
        }

        /// <summary>
        /// Explicit interface member so code that holds only an IMessage can reach the same static
        /// descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Summaries() {
        }

        /// <summary>
        /// Copy constructor used by Clone. It gives the new instance its own list, sub-message and
        /// unknown-field set, so adding to or clearing the copy's list does not change the source
        /// list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Summaries(Summaries other) : this() {
          documentContents_ = other.documentContents_.Clone();
          cloudAnnotationAi_ = other.cloudAnnotationAi_;
          // A null Estimate means the field is absent, and the copy keeps it absent instead of
          // creating an empty one.
          estimatedSummaries_ = other.estimatedSummaries_ != null ? other.estimatedSummaries_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Returns an independent instance through the copy constructor. Equals reports it equal to
        /// the source until either one is changed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Summaries Clone() {
          return new Summaries(this);
        }

        /// <summary>Field number for the "document_contents" field.</summary>
        public const int DocumentContentsFieldNumber = 1;
        /// <summary>
        /// The list is created here and is only replaced inside the copy constructor, so it is
        /// never null. Callers change its contents through the getter, because the property has no
        /// setter.
        /// </summary>
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> documentContents_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> DocumentContents {
          get { return documentContents_; }
        }

        /// <summary>Field number for the "cloud_annotation_ai" field.</summary>
        public const int CloudAnnotationAiFieldNumber = 2;
        /// <summary>
        /// Defaults to false. False is the proto3 default, so it is left out on the wire and can't
        /// be told apart from an unset flag.
        /// </summary>
        private bool cloudAnnotationAi_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool CloudAnnotationAi {
          get { return cloudAnnotationAi_; }
          set {
            cloudAnnotationAi_ = value;
          }
        }

        /// <summary>Field number for the "estimated_summaries" field.</summary>
        public const int EstimatedSummariesFieldNumber = 3;
        /// <summary>
        /// Null means the field was not set. InternalWriteTo and CalculateSize skip it, and
        /// MergeFrom creates an instance the first time one is needed.
        /// </summary>
        private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate estimatedSummaries_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate EstimatedSummaries {
          get { return estimatedSummaries_; }
          set {
            estimatedSummaries_ = value;
          }
        }

        /// <summary>
        /// The 'as' cast turns an object of any other type into null, which the typed overload
        /// treats as not equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as Summaries);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(Summaries other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // RepeatedField equality compares element by element in order. The same documents in a
          // different order make the messages unequal.
          if(!documentContents_.Equals(other.documentContents_)) return false;
          if (CloudAnnotationAi != other.CloudAnnotationAi) return false;
          // The static object.Equals returns true when both sides are null and calls Estimate's
          // Equals otherwise.
          if (!object.Equals(EstimatedSummaries, other.EstimatedSummaries)) return false;
          // Two instances that differ only in fields they didn't recognize are still unequal.
          return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Folds each field's hash in with XOR, starting from 1. Fields that Equals treats as equal
        /// give the same contribution, which keeps the two methods consistent.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          hash ^= documentContents_.GetHashCode();
          // A false flag adds nothing. With an empty list and no other fields, the hash is 1 XOR
          // the empty list's hash.
          if (CloudAnnotationAi != false) hash ^= CloudAnnotationAi.GetHashCode();
          if (estimatedSummaries_ != null) hash ^= EstimatedSummaries.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          // Renders the fields as JSON for diagnostics. The DebuggerDisplay attribute on the class
          // shows this string in the debugger.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Stream entry point for serialization. WriteRawMessage wraps the stream in a write
        /// context and calls InternalWriteTo.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        /// <summary>
        /// Writes fields in ascending field-number order, then the unknown fields. Fields at their
        /// default value (false flag, null Estimate, empty list) produce no bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // The codec writes tag 10 and a length prefix in front of each DocumentContents. An
          // empty list writes nothing.
          documentContents_.WriteTo(ref output, _repeated_documentContents_codec);
          if (CloudAnnotationAi != false) {
            // Tag 16 fits in a single varint byte. The bool that follows is one byte as well.
            output.WriteRawTag(16);
            output.WriteBool(CloudAnnotationAi);
          }
          if (estimatedSummaries_ != null) {
            // Tag 26 is field 3 with wire type 2 (3 << 3 | 2). WriteMessage writes the Estimate's
            // length before its bytes.
            output.WriteRawTag(26);
            output.WriteMessage(EstimatedSummaries);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Must return exactly the number of bytes InternalWriteTo writes. An enclosing message
        /// uses this count as the length prefix when it embeds this one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          size += documentContents_.CalculateSize(_repeated_documentContents_codec);
          if (CloudAnnotationAi != false) {
            // One byte for tag 16 plus one byte for the bool. A message with only the flag set
            // therefore takes 2 bytes.
            size += 1 + 1;
          }
          if (estimatedSummaries_ != null) {
            // One tag byte plus ComputeMessageSize, which covers the length varint and the body.
            // An empty Estimate adds 1 + 1 = 2 bytes.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(EstimatedSummaries);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Combines another instance into this one using protobuf merge rules. A null argument
        /// leaves this instance unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(Summaries other) {
          if (other == null) {
            return;
          }
          // Appends the other instance's documents after this one's. Merging an instance with
          // itself doubles the list.
          documentContents_.Add(other.documentContents_);
          // Only a true value is copied, so merging cannot turn a true flag back to false.
          if (other.CloudAnnotationAi != false) {
            CloudAnnotationAi = other.CloudAnnotationAi;
          }
          if (other.estimatedSummaries_ != null) {
            // Creates an empty Estimate first so that the other's fields are merged into it, not
            // assigned by reference. After the merge the two instances do not share the
            // sub-message.
            if (estimatedSummaries_ == null) {
              EstimatedSummaries = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate();
            }
            EstimatedSummaries.MergeFrom(other.EstimatedSummaries);
          }
          // Unknown fields from both instances are combined, not replaced.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Same stream entry point as in EstimateSummaries. Parsed fields are merged into the
        /// current contents.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        /// <summary>
        /// Same tag loop as in EstimateSummaries, with one more case for the Estimate at field 3.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              // Each tag-10 record adds one DocumentContents at the end of the list.
              documentContents_.AddEntriesFrom(ref input, _repeated_documentContents_codec);
              break;
            }
            case 16: {
              // A later occurrence of tag 16 overwrites an earlier one.
              CloudAnnotationAi = input.ReadBool();
              break;
            }
            // Length-prefixed Estimate. If the tag appears twice, both bodies are merged into a
            // single instance instead of the second one replacing the first.
            case 26: {
              if (estimatedSummaries_ == null) {
                EstimatedSummaries = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate();
              }
              // ReadMessage reads the length prefix and parses only that many bytes into the
              // existing Estimate.
              input.ReadMessage(EstimatedSummaries);
              break;
            }
          }
          }
        }

        /// <summary>
        /// Stateless factory-backed parser shared by all Summaries parses.
        /// </summary>
        private static readonly pb::MessageParser<Summaries> _parser = new pb::MessageParser<Summaries>(() => new Summaries());
        /// <summary>
        /// Element codec for field 1. It is a separate static from the one in EstimateSummaries but
        /// uses the same tag and element parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> _repeated_documentContents_codec
            = pb::FieldCodec.ForMessage(10, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents.Parser);
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class ExecutePrompts : pb::IMessage<ExecutePrompts>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Null until unrecognized data is read or merged. It is carried through copy, equality,
        /// hashing and output.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// Shared parser for ExecutePrompts.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<ExecutePrompts> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::Reflection.MessageDescriptor Descriptor {
          // Index 2 among the messages nested in TextAnalysisRequest's descriptor identifies this
          // type.
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ExecutePrompts() {
        }

        /// <summary>
        /// Copies the prompt list through Clone, so the new instance owns a separate list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ExecutePrompts(ExecutePrompts other) : this() {
          // Field 1 here holds GenerativeAiPrompt entries, not document contents, but it uses the
          // same wire tag 10.
          generativeAiPrompts_ = other.generativeAiPrompts_.Clone();
          cloudAnnotationAi_ = other.cloudAnnotationAi_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ExecutePrompts Clone() {
          return new ExecutePrompts(this);
        }

        /// <summary>Field number for the "generative_ai_prompts" field.</summary>
        public const int GenerativeAiPromptsFieldNumber = 1;
        /// <summary>
        /// Never null. Callers fill it through the GenerativeAiPrompts getter.
        /// </summary>
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.GenerativeAiPrompt> generativeAiPrompts_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.GenerativeAiPrompt>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.GenerativeAiPrompt> GenerativeAiPrompts {
          get { return generativeAiPrompts_; }
        }

        /// <summary>Field number for the "cloud_annotation_ai" field.</summary>
        public const int CloudAnnotationAiFieldNumber = 2;
        /// <summary>
        /// Default false, and left out on the wire when false.
        /// </summary>
        private bool cloudAnnotationAi_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool CloudAnnotationAi {
          get { return cloudAnnotationAi_; }
          set {
            cloudAnnotationAi_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          // Instances of other types, or null, compare as not equal.
          return Equals(other as ExecutePrompts);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ExecutePrompts other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Prompt order matters for equality.
          if(!generativeAiPrompts_.Equals(other.generativeAiPrompts_)) return false;
          if (CloudAnnotationAi != other.CloudAnnotationAi) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // XOR fold starting from 1. A false flag is skipped, matching its absence on the wire.
          int hash = 1;
          hash ^= generativeAiPrompts_.GetHashCode();
          if (CloudAnnotationAi != false) hash ^= CloudAnnotationAi.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          // JSON diagnostic text, also used by the debugger display.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          // Serializes through InternalWriteTo.
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Each prompt is written as tag 10, then a length, then the prompt's bytes. The flag
          // follows, and unknown fields come last.
          generativeAiPrompts_.WriteTo(ref output, _repeated_generativeAiPrompts_codec);
          if (CloudAnnotationAi != false) {
            // Written only when true, so a default-valued message with no prompts serializes to
            // zero bytes.
            output.WriteRawTag(16);
            output.WriteBool(CloudAnnotationAi);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          // The list size includes one tag byte and a length prefix per prompt, plus each prompt's
          // body.
          size += generativeAiPrompts_.CalculateSize(_repeated_generativeAiPrompts_codec);
          if (CloudAnnotationAi != false) {
            // Tag byte plus bool byte, 2 bytes in all.
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ExecutePrompts other) {
          if (other == null) {
            return;
          }
          // Appends after the existing prompts. Nothing is deduplicated.
          generativeAiPrompts_.Add(other.generativeAiPrompts_);
          if (other.CloudAnnotationAi != false) {
            CloudAnnotationAi = other.CloudAnnotationAi;
          }
          // Combines the unknown fields from both sides.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Parses from a stream and merges into this instance.
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          // Wire type 4 ends an enclosing group, so parsing stops and control returns to the
          // caller.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              // Each length-prefixed record becomes one GenerativeAiPrompt at the end of the list.
              generativeAiPrompts_.AddEntriesFrom(ref input, _repeated_generativeAiPrompts_codec);
              break;
            }
            case 16: {
              // The last value read wins.
              CloudAnnotationAi = input.ReadBool();
              break;
            }
          }
          }
        }

        /// <summary>
        /// Parser factory for ExecutePrompts.
        /// </summary>
        private static readonly pb::MessageParser<ExecutePrompts> _parser = new pb::MessageParser<ExecutePrompts>(() => new ExecutePrompts());
        /// <summary>
        /// The tag and element parser must agree with case 10 above and with the field's declared
        /// message type.
        /// </summary>
        private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.GenerativeAiPrompt> _repeated_generativeAiPrompts_codec
            = pb::FieldCodec.ForMessage(10, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.GenerativeAiPrompt.Parser);
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class StartChatbot : pb::IMessage<StartChatbot>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Holds unrecognized fields from parsing or merging. It is null when there are none.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// Shared parser for StartChatbot.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<StartChatbot> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::Reflection.MessageDescriptor Descriptor {
          // Index 3 among TextAnalysisRequest's nested message descriptors.
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public StartChatbot() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public StartChatbot(StartChatbot other) : this() {
          documentContents_ = other.documentContents_.Clone();
          // Copies the flag stored at field 2. In this message field 2 is cloud_annotation_pyai,
          // not cloud_annotation_ai.
          cloudAnnotationPyai_ = other.cloudAnnotationPyai_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public StartChatbot Clone() {
          return new StartChatbot(this);
        }

        /// <summary>Field number for the "document_contents" field.</summary>
        public const int DocumentContentsFieldNumber = 1;
        /// <summary>
        /// Never null. It is filled through the DocumentContents getter or by parsing tag 10.
        /// </summary>
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> documentContents_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> DocumentContents {
          get { return documentContents_; }
        }

        /// <summary>Field number for the "cloud_annotation_pyai" field.</summary>
        public const int CloudAnnotationPyaiFieldNumber = 2;
        /// <summary>
        /// Occupies field number 2 just as CloudAnnotationAi does in the other messages, so the
        /// bytes on the wire are the same. Only the JSON and reflection name differ.
        /// </summary>
        private bool cloudAnnotationPyai_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool CloudAnnotationPyai {
          get { return cloudAnnotationPyai_; }
          set {
            cloudAnnotationPyai_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          // Returns false for null or for an object of another message type.
          return Equals(other as StartChatbot);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(StartChatbot other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Compares documents in order, then the flag.
          if(!documentContents_.Equals(other.documentContents_)) return false;
          if (CloudAnnotationPyai != other.CloudAnnotationPyai) return false;
          // Unknown fields take part in equality here too.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          hash ^= documentContents_.GetHashCode();
          // A false flag adds nothing to the hash.
          if (CloudAnnotationPyai != false) hash ^= CloudAnnotationPyai.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          // JSON diagnostic string, also used by the debugger display.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          // Delegates to InternalWriteTo through the write context.
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Documents are written first as tag-10 records, then the flag, then the unknown fields.
          documentContents_.WriteTo(ref output, _repeated_documentContents_codec);
          if (CloudAnnotationPyai != false) {
            // Tag 16 is field 2 as a varint. It is written only when the flag is true.
            output.WriteRawTag(16);
            output.WriteBool(CloudAnnotationPyai);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          // Sums the tag, length prefix and body of each document.
          size += documentContents_.CalculateSize(_repeated_documentContents_codec);
          if (CloudAnnotationPyai != false) {
            // One tag byte plus one bool byte.
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(StartChatbot other) {
          if (other == null) {
            return;
          }
          // Appends the other instance's documents.
          documentContents_.Add(other.documentContents_);
          // Only a true value from the other instance is copied.
          if (other.CloudAnnotationPyai != false) {
            CloudAnnotationPyai = other.CloudAnnotationPyai;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Stream entry point. Parsed data is merged into the existing contents.
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
            default:
              // Kept so that InternalWriteTo can write these fields back out unchanged.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              // Adds one DocumentContents per tag-10 record.
              documentContents_.AddEntriesFrom(ref input, _repeated_documentContents_codec);
              break;
            }
            case 16: {
              // Reads the field-2 varint into CloudAnnotationPyai. A repeated tag overwrites the
              // earlier value.
              CloudAnnotationPyai = input.ReadBool();
              break;
            }
          }
          }
        }

        /// <summary>
        /// Parser factory for StartChatbot.
        /// </summary>
        private static readonly pb::MessageParser<StartChatbot> _parser = new pb::MessageParser<StartChatbot>(() => new StartChatbot());
        /// <summary>
        /// The tag and parser for document entries must match case 10 in InternalMergeFrom.
        /// </summary>
        private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> _repeated_documentContents_codec
            = pb::FieldCodec.ForMessage(10, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents.Parser);
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class AskChatbot : pb::IMessage<AskChatbot>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Unrecognized fields for AskChatbot. It is null until one is seen.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// Shared parser for AskChatbot.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<AskChatbot> Parser { get { return _parser; } }

        /// <summary>Field number for the "assistant_id" field.</summary>
        public const int AssistantIdFieldNumber = 1;
        /// <summary>Field number for the "thread_id" field.</summary>
        public const int ThreadIdFieldNumber = 2;
        /// <summary>Field number for the "question" field.</summary>
        public const int QuestionFieldNumber = 3;
        /// <summary>Field number for the "cloud_annotation_pyai" field.</summary>
        public const int CloudAnnotationPyaiFieldNumber = 4;
        /// <summary>
        /// Backing flag for field 4. Like the other bools here it defaults to false.
        /// </summary>
        private bool cloudAnnotationPyai_;
      }

    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
