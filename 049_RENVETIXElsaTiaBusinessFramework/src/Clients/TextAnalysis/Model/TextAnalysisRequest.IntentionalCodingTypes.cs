/*
 * Defines protobuf messages nested in TextAnalysisRequest.Types for intentional-coding requests.
 * One message carries a prompt string and a flag. Another carries a content extent, an optional
 * questions sub-message, a list of document contents and the flag, and a third adds an estimate
 * sub-message to those. Properties hold proto3 values whose defaults are left off the wire, and
 * CalculateSize and InternalWriteTo walk the set fields in field-number order. WriteTo and
 * MergeFrom(CodedInputStream) go through the Google.Protobuf buffer APIs, which call the explicit
 * IBufferMessage members where the bytes are actually written or read.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using static global::System.Math;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  #region Messages
  public sealed partial class TextAnalysisRequest : pb::IMessage<TextAnalysisRequest>
      , pb::IBufferMessage
  {
    public static partial class Types {
      public sealed partial class GenerateIntentionalCodingQuestions : pb::IMessage<GenerateIntentionalCodingQuestions>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Resolves this message's reflection descriptor from the outer TextAnalysisRequest
        /// descriptor's nested-type list, indexed by a constant declared on the outer class.
        /// Reflection-based tools such as JsonFormatter reach the field metadata through this
        /// property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[CodeProposalsFieldNumber]; }
        }

        /// <summary>
        /// Explicit IMessage implementation, so code holding only the interface gets the same
        /// static descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public GenerateIntentionalCodingQuestions() {
        }

        /// <summary>
        /// Copy constructor behind Clone. The prompt string is immutable and can be shared, and the
        /// flag is copied by value. The unknown-field set is cloned, so later merges into the copy
        /// do not change the source.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public GenerateIntentionalCodingQuestions(GenerateIntentionalCodingQuestions other) : this() {
          intentionPrompt_ = other.intentionPrompt_;
          cloudAnnotationAi_ = other.cloudAnnotationAi_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public GenerateIntentionalCodingQuestions Clone() {
          return new GenerateIntentionalCodingQuestions(this);
        }

        /// <summary>
        /// Backing field for the prompt, starting as the empty string (the proto3 default). The
        /// getter therefore never returns null, and the writers can test Length instead of checking
        /// for null.
        /// </summary>
        private string intentionPrompt_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string IntentionPrompt {
          get { return intentionPrompt_; }
          set {
            // Rejects null with ArgumentNullException. To clear the field, assign the empty
            // string, which also drops it from the serialized output.
            intentionPrompt_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>
        /// Flag carried as a proto3 bool; false is the default and is neither written nor hashed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool CloudAnnotationAi {
          get { return cloudAnnotationAi_; }
          set {
            cloudAnnotationAi_ = value;
          }
        }

        /// <summary>
        /// The as cast turns an object of any other type into null, which the typed overload below
        /// reports as unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as GenerateIntentionalCodingQuestions);
        }

        /// <summary>
        /// Field-by-field value equality. The prompt uses ordinal string equality, the flag is
        /// compared by value, and the preserved unknown fields come last. Two messages parsed from
        /// bytes with different unrecognized content therefore compare unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(GenerateIntentionalCodingQuestions other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (IntentionPrompt != other.IntentionPrompt) return false;
          if (CloudAnnotationAi != other.CloudAnnotationAi) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Starts at 1 and XORs in the hash of each non-default field. Skipping defaults gives the
        /// same result whether a default field was set explicitly or never touched, which matches
        /// Equals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (IntentionPrompt.Length != 0) hash ^= IntentionPrompt.GetHashCode();
          if (CloudAnnotationAi != false) hash ^= CloudAnnotationAi.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        /// <summary>
        /// Renders the message as JSON for logs and debugging, not as a wire format.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Entry point for stream serialization; WriteRawMessage hands off to InternalWriteTo below
        /// through the IBufferMessage interface.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        /// <summary>
        /// Writes set fields in field-number order. A tag byte is the field number shifted left by
        /// three, ORed with the wire type. Here 10 is field 1 length-delimited (the prompt) and 16
        /// is field 2 varint (the flag). Defaults are skipped, so an empty message writes only the
        /// unknown fields kept from parsing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (IntentionPrompt.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(IntentionPrompt);
          }
          if (CloudAnnotationAi != false) {
            output.WriteRawTag(16);
            output.WriteBool(CloudAnnotationAi);
          }
          if (_unknownFields != null) {
            // Re-emits fields this type did not recognize when parsing, so they survive a
            // read-modify-write round trip.
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Must agree byte for byte with InternalWriteTo, because callers use it to size buffers
        /// and length prefixes. Example: prompt "abc" costs 1 tag + 1 length + 3 bytes = 5, and
        /// flag true costs 1 tag + 1 value = 2, for 7 in all.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (IntentionPrompt.Length != 0) {
            // ComputeStringSize covers the varint length prefix and the UTF-8 bytes. The leading 1
            // is the tag, which fits in one byte because the field number is below 16.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(IntentionPrompt);
          }
          if (CloudAnnotationAi != false) {
            // One tag byte plus one byte for the bool varint.
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Proto3 merge: only non-default fields of other overwrite this message, so a merge can
        /// never reset the prompt to empty or the flag to false. A null source is ignored, and
        /// unknown fields from both sides are combined.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(GenerateIntentionalCodingQuestions other) {
          if (other == null) {
            return;
          }
          if (other.IntentionPrompt.Length != 0) {
            IntentionPrompt = other.IntentionPrompt;
          }
          if (other.CloudAnnotationAi != false) {
            CloudAnnotationAi = other.CloudAnnotationAi;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Parses by merging into the current contents, so existing values remain unless the input
        /// sets them. ReadRawMessage calls InternalMergeFrom.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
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
                IntentionPrompt = input.ReadString();
                break;
              }
              case 16: {
                CloudAnnotationAi = input.ReadBool();
                break;
              }
            }
          }
        }

        /// <summary>
        /// Shared parser instance; its factory creates an empty message for each parse, which
        /// InternalMergeFrom then fills.
        /// </summary>
        private static readonly pb::MessageParser<GenerateIntentionalCodingQuestions> _parser = new pb::MessageParser<GenerateIntentionalCodingQuestions>(() => new GenerateIntentionalCodingQuestions());
      }

      /// <summary>
      /// Message with a content extent, an optional questions sub-message, any number of document
      /// contents and the cloud flag, serialized as fields 1 through 4.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class EstimateIntentionalCoding : pb::IMessage<EstimateIntentionalCoding>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Holds wire fields this type does not know. It stays null until one appears, which is why
        /// every use checks for null first.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// Static parser for callers, such as a FieldCodec built with FieldCodec.ForMessage, that
        /// create these messages from bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<EstimateIntentionalCoding> Parser { get { return _parser; } }

        /// <summary>
        /// Looks up the descriptor in the outer message's nested-type list, indexed by a constant
        /// declared on the outer class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[GenerateIntentionalCodingQuestionsFieldNumber]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EstimateIntentionalCoding() {
        }

        /// <summary>
        /// Copy constructor. The questions message is cloned when present and left null otherwise,
        /// and the document list is cloned, so the copy's list can be changed without touching the
        /// source's.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EstimateIntentionalCoding(EstimateIntentionalCoding other) : this() {
          contentExtent_ = other.contentExtent_;
          intentionalCodingQuestions_ = other.intentionalCodingQuestions_ != null ? other.intentionalCodingQuestions_.Clone() : null;
          documentContents_ = other.documentContents_.Clone();
          cloudAnnotationAi_ = other.cloudAnnotationAi_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EstimateIntentionalCoding Clone() {
          return new EstimateIntentionalCoding(this);
        }

        /// <summary>Field number for the "contentExtent" field.</summary>
        public const int ContentExtentFieldNumber = 1;
        /// <summary>
        /// Enum backing field starting at 0, the proto3 default, which is never written to the
        /// wire.
        /// </summary>
        private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent contentExtent_ = 0;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent ContentExtent {
          get { return contentExtent_; }
          set {
            contentExtent_ = value;
          }
        }

        /// <summary>Field number for the "intentionalCodingQuestions" field.</summary>
        public const int IntentionalCodingQuestionsFieldNumber = 2;
        /// <summary>
        /// Optional sub-message where null means absent. That null check, not a comparison with a
        /// default, decides whether it is written, hashed or merged.
        /// </summary>
        private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.IntentionalCodingQuestions intentionalCodingQuestions_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.IntentionalCodingQuestions IntentionalCodingQuestions {
          get { return intentionalCodingQuestions_; }
          set {
            intentionalCodingQuestions_ = value;
          }
        }

        /// <summary>Field number for the "documentContents" field.</summary>
        public const int DocumentContentsFieldNumber = 3;
        /// <summary>
        /// Codec for the repeated field, built with tag 26 (field 3, length-delimited). WriteTo,
        /// CalculateSize and AddEntriesFrom all use it, so its tag must match the case label in
        /// InternalMergeFrom.
        /// </summary>
        private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> _repeated_documentContents_codec
            = pb::FieldCodec.ForMessage(26, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents.Parser);
        /// <summary>
        /// Readonly and created once, so the list is never null. Callers change its contents
        /// through the getter-only property rather than replacing it.
        /// </summary>
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> documentContents_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> DocumentContents {
          get { return documentContents_; }
        }

        /// <summary>Field number for the "cloudAnnotationAi" field.</summary>
        public const int CloudAnnotationAiFieldNumber = 4;
        private bool cloudAnnotationAi_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool CloudAnnotationAi {
          get { return cloudAnnotationAi_; }
          set {
            cloudAnnotationAi_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as EstimateIntentionalCoding);
        }

        /// <summary>
        /// Compares every field: the enum by value, then the sub-message through object.Equals, so
        /// two nulls match but null against a set message does not. The list is compared element by
        /// element in order, then the flag and unknown fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(EstimateIntentionalCoding other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (ContentExtent != other.ContentExtent) return false;
          if (!object.Equals(IntentionalCodingQuestions, other.IntentionalCodingQuestions)) return false;
          if(!documentContents_.Equals(other.documentContents_)) return false;
          if (CloudAnnotationAi != other.CloudAnnotationAi) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// The document list is always hashed, even when empty, while other fields count only when
        /// set. An absent sub-message and a present but empty one therefore hash differently, just
        /// as Equals treats them as unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (ContentExtent != 0) hash ^= ContentExtent.GetHashCode();
          if (intentionalCodingQuestions_ != null) hash ^= IntentionalCodingQuestions.GetHashCode();
          hash ^= documentContents_.GetHashCode();
          if (CloudAnnotationAi != false) hash ^= CloudAnnotationAi.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        /// <summary>
        /// Tags: 8 is field 1 varint (the enum as an int), 18 is field 2 length-delimited, 26 is
        /// written per document entry by the codec, and 32 is field 4 varint. A present but empty
        /// questions message is still written as tag 18 with length 0, so its presence survives the
        /// round trip.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (ContentExtent != 0) {
            output.WriteRawTag(8);
            output.WriteEnum((int) ContentExtent);
          }
          if (intentionalCodingQuestions_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(IntentionalCodingQuestions);
          }
          // Writes one tag-26 record per element, and nothing for an empty list.
          documentContents_.WriteTo(ref output, _repeated_documentContents_codec);
          if (CloudAnnotationAi != false) {
            output.WriteRawTag(32);
            output.WriteBool(CloudAnnotationAi);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Mirrors InternalWriteTo field by field. Example: a ContentExtent of 2 costs 1 tag + 1
        /// varint byte = 2. A present but empty questions message costs 1 tag + 1 length byte = 2.
        /// Each document entry adds a tag byte, a length prefix and its own size.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (ContentExtent != 0) {
            // ComputeEnumSize gives the varint length of the int value; a negative value takes ten
            // bytes.
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ContentExtent);
          }
          if (intentionalCodingQuestions_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(IntentionalCodingQuestions);
          }
          size += documentContents_.CalculateSize(_repeated_documentContents_codec);
          if (CloudAnnotationAi != false) {
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Scalars are overwritten only by non-default values. The questions message is merged
        /// recursively, created empty first if this side has none. Document entries from other are
        /// appended after the existing ones rather than replacing them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(EstimateIntentionalCoding other) {
          if (other == null) {
            return;
          }
          if (other.ContentExtent != 0) {
            ContentExtent = other.ContentExtent;
          }
          if (other.intentionalCodingQuestions_ != null) {
            if (intentionalCodingQuestions_ == null) {
              IntentionalCodingQuestions = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.IntentionalCodingQuestions();
            }
            IntentionalCodingQuestions.MergeFrom(other.IntentionalCodingQuestions);
          }
          documentContents_.Add(other.documentContents_);
          if (other.CloudAnnotationAi != false) {
            CloudAnnotationAi = other.CloudAnnotationAi;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Loops until ReadTag yields 0 at end of input. Each case label is a full tag, so a known
        /// field number with a different wire type falls to the default branch and is kept as
        /// unknown.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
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
              case 8: {
                // The int is cast to the enum without a range check. Values the enum does not
                // define are kept as raw numbers and written back unchanged.
                ContentExtent = (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent) input.ReadEnum();
                break;
              }
              case 18: {
                // Reads into the existing instance rather than a fresh one, so several occurrences
                // of field 2 in the input merge together.
                if (intentionalCodingQuestions_ == null) {
                  IntentionalCodingQuestions = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.IntentionalCodingQuestions();
                }
                input.ReadMessage(IntentionalCodingQuestions);
                break;
              }
              case 26: {
                // Appends one parsed entry per occurrence of tag 26, keeping earlier entries,
                // including any already in the list before parsing began.
                documentContents_.AddEntriesFrom(ref input, _repeated_documentContents_codec);
                break;
              }
              case 32: {
                CloudAnnotationAi = input.ReadBool();
                break;
              }
            }
          }
        }

        /// <summary>
        /// Shared parser whose factory supplies the empty message that each parse fills.
        /// </summary>
        private static readonly pb::MessageParser<EstimateIntentionalCoding> _parser = new pb::MessageParser<EstimateIntentionalCoding>(() => new EstimateIntentionalCoding());
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class IntentionalCoding : pb::IMessage<IntentionalCoding>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Holds wire fields this type does not recognize; stays null until any are present.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<IntentionalCoding> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[EstimateIntentionalCodingFieldNumber]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public IntentionalCoding() {
        }

        /// <summary>
        /// Copy of all five fields. Both optional sub-messages are cloned only when present, and
        /// the document list and unknown fields are cloned as well.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public IntentionalCoding(IntentionalCoding other) : this() {
          contentExtent_ = other.contentExtent_;
          intentionalCodingQuestions_ = other.intentionalCodingQuestions_ != null ? other.intentionalCodingQuestions_.Clone() : null;
          documentContents_ = other.documentContents_.Clone();
          cloudAnnotationAi_ = other.cloudAnnotationAi_;
          estimatedIntentionalCoding_ = other.estimatedIntentionalCoding_ != null ? other.estimatedIntentionalCoding_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public IntentionalCoding Clone() {
          return new IntentionalCoding(this);
        }

        /// <summary>Field number for the "contentExtent" field.</summary>
        public const int ContentExtentFieldNumber = 1;
        private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent contentExtent_ = 0;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent ContentExtent {
          get { return contentExtent_; }
          set {
            contentExtent_ = value;
          }
        }

        /// <summary>Field number for the "intentionalCodingQuestions" field.</summary>
        public const int IntentionalCodingQuestionsFieldNumber = 2;
        private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.IntentionalCodingQuestions intentionalCodingQuestions_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.IntentionalCodingQuestions IntentionalCodingQuestions {
          get { return intentionalCodingQuestions_; }
          set {
            intentionalCodingQuestions_ = value;
          }
        }

        /// <summary>Field number for the "documentContents" field.</summary>
        public const int DocumentContentsFieldNumber = 3;
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> documentContents_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> DocumentContents {
          get { return documentContents_; }
        }

        /// <summary>Field number for the "cloudAnnotationAi" field.</summary>
        public const int CloudAnnotationAiFieldNumber = 4;
        private bool cloudAnnotationAi_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool CloudAnnotationAi {
          get { return cloudAnnotationAi_; }
          set {
            cloudAnnotationAi_ = value;
          }
        }

        /// <summary>Field number for the "estimatedIntentionalCoding" field.</summary>
        public const int EstimatedIntentionalCodingFieldNumber = 5;
        /// <summary>
        /// Optional estimate at field 5. As with the questions message, null means absent, and that
        /// check decides whether it is written, hashed and compared.
        /// </summary>
        private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate estimatedIntentionalCoding_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate EstimatedIntentionalCoding {
          get { return estimatedIntentionalCoding_; }
          set {
            estimatedIntentionalCoding_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as IntentionalCoding);
        }

        /// <summary>
        /// Uses the same rules as the four-field message above, with the estimate compared through
        /// object.Equals so that absence on both sides counts as equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(IntentionalCoding other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (ContentExtent != other.ContentExtent) return false;
          if (!object.Equals(IntentionalCodingQuestions, other.IntentionalCodingQuestions)) return false;
          if(!documentContents_.Equals(other.documentContents_)) return false;
          if (CloudAnnotationAi != other.CloudAnnotationAi) return false;
          if (!object.Equals(EstimatedIntentionalCoding, other.EstimatedIntentionalCoding)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// XOR of per-field hashes, so field order does not affect the result; the estimate
        /// contributes only when present.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (ContentExtent != 0) hash ^= ContentExtent.GetHashCode();
          if (intentionalCodingQuestions_ != null) hash ^= IntentionalCodingQuestions.GetHashCode();
          hash ^= documentContents_.GetHashCode();
          if (CloudAnnotationAi != false) hash ^= CloudAnnotationAi.GetHashCode();
          if (estimatedIntentionalCoding_ != null) hash ^= EstimatedIntentionalCoding.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        /// <summary>
        /// After the four fields shared with the message above, adds tag 42 (field 5,
        /// length-delimited) for the estimate. Document entries go out through
        /// _repeated_documentContents_codec, so they carry tag 26.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (ContentExtent != 0) {
            output.WriteRawTag(8);
            output.WriteEnum((int) ContentExtent);
          }
          if (intentionalCodingQuestions_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(IntentionalCodingQuestions);
          }
          documentContents_.WriteTo(ref output, _repeated_documentContents_codec);
          if (CloudAnnotationAi != false) {
            output.WriteRawTag(32);
            output.WriteBool(CloudAnnotationAi);
          }
          if (estimatedIntentionalCoding_ != null) {
            output.WriteRawTag(42);
            output.WriteMessage(EstimatedIntentionalCoding);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Example: a message holding only an estimate whose own size is 3 bytes costs 1 tag + 1
        /// length byte + 3 = 5 bytes; an absent estimate adds nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (ContentExtent != 0) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ContentExtent);
          }
          if (intentionalCodingQuestions_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(IntentionalCodingQuestions);
          }
          size += documentContents_.CalculateSize(_repeated_documentContents_codec);
          if (CloudAnnotationAi != false) {
            size += 1 + 1;
          }
          if (estimatedIntentionalCoding_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(EstimatedIntentionalCoding);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }
      }
    }
    #endregion
  }
}

#endregion Designer generated code
