/*
 * Defines protobuf message types nested under TextAnalysisRequest.Types. Each type holds a list of
 * DocumentContents, a boolean flag and, in two of them, a ContentExtent value; CodeProposals also
 * holds an optional nested Estimate. Each full type writes itself in InternalWriteTo and reports
 * its exact encoded length in CalculateSize, so the two must always stay in step. Each reads
 * itself in InternalMergeFrom by switching on wire tags, and keeps any unrecognised tags so they
 * are written back out unchanged. Clone, Equals and GetHashCode give copy and value semantics over
 * the same fields, including the kept unknown fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  public sealed partial class TextAnalysisRequest : pb::IMessage<TextAnalysisRequest>
      , pb::IBufferMessage
  {
    #region Nested types
    /// <summary>Container for nested types declared in the TextAnalysisRequest message type.</summary>
    public static partial class Types {
      public sealed partial class OpinionMiningResults : pb::IMessage<OpinionMiningResults>
          , pb::IBufferMessage
      {
        /// <summary>
        /// One static parser is shared by all instances. Its factory lambda builds a fresh, empty
        /// OpinionMiningResults for each parse, and InternalMergeFrom then fills that instance from
        /// the input.
        /// </summary>
        private static readonly pb::MessageParser<OpinionMiningResults> _parser = new pb::MessageParser<OpinionMiningResults>(() => new OpinionMiningResults());

        /// <summary>
        /// The interface's Descriptor forwards to the static Descriptor, so reflection through
        /// IMessage and static access return the same descriptor object.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// A new instance starts at protobuf defaults: an empty document list, CloudAnnotationNlp
        /// false and no unknown fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OpinionMiningResults() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OpinionMiningResults(OpinionMiningResults other) : this() {
          // RepeatedField.Clone copies the list and deep-clones each DocumentContents message.
          // Editing an entry in the copy therefore leaves the source's entries untouched.
          documentContents_ = other.documentContents_.Clone();
          cloudAnnotationNlp_ = other.cloudAnnotationNlp_;
          // Unknown fields are cloned as well, so a copy re-serialises the same unrecognised bytes
          // that the source would.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public OpinionMiningResults Clone() {
          // Clone is a thin wrapper over the copy constructor, so any field added there is cloned
          // automatically.
          return new OpinionMiningResults(this);
        }

        /// <summary>
        /// Tag 10 is field 1 (10 &gt;&gt; 3) with wire type 2 (10 &amp; 7), which is
        /// length-delimited. Writing, sizing and parsing all use this one codec, so they agree on
        /// the tag.
        /// </summary>
        private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> _repeated_documentContents_codec
            = pb::FieldCodec.ForMessage(10, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents.Parser);
        /// <summary>
        /// The list is readonly and created once, so it is never null. The property has no setter,
        /// so callers change the contents in place rather than replacing the list.
        /// </summary>
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> documentContents_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> DocumentContents {
          get { return documentContents_; }
        }

        /// <summary>
        /// This flag only reaches the wire when it is true. A false value is omitted and is read
        /// back as the default.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool CloudAnnotationNlp {
          get { return cloudAnnotationNlp_; }
          set {
            cloudAnnotationNlp_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          // The `as` cast yields null for a null argument or any other type, and the typed
          // overload returns false for null.
          return Equals(other as OpinionMiningResults);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(OpinionMiningResults other) {
          // Null is never equal, and comparing an instance with itself short-circuits to true
          // before any field is compared.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // RepeatedField.Equals compares entries pairwise in order. The same documents in a
          // different order therefore make the messages unequal.
          if(!documentContents_.Equals(other.documentContents_)) return false;
          if (CloudAnnotationNlp != other.CloudAnnotationNlp) return false;
          // Kept unknown fields take part in equality. The static object.Equals treats two null
          // sets as equal and a null set against a non-null set as unequal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // The hash starts at 1 and XORs in each field's hash. Only non-default scalar values
          // contribute, so instances that Equals considers equal always hash alike.
          int hash = 1;
          hash ^= documentContents_.GetHashCode();
          if (CloudAnnotationNlp != false) hash ^= CloudAnnotationNlp.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          // Produces the JSON diagnostic text of the message, which is used for display and not as
          // a stable format.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          // WriteRawMessage reaches InternalWriteTo through IBufferMessage, so all field encoding
          // lives in that one method.
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Each document is written as tag 10, a length prefix and its bytes, in list order. An
          // empty list writes nothing.
          documentContents_.WriteTo(ref output, _repeated_documentContents_codec);
          if (CloudAnnotationNlp != false) {
            // Tag 16 is field 2 with wire type 0 (varint). It is written only for true, so a
            // reader that sees no tag 16 keeps false.
            output.WriteRawTag(16);
            output.WriteBool(CloudAnnotationNlp);
          }
          if (_unknownFields != null) {
            // Unknown fields are appended after the known ones, so data from senders with extra
            // fields survives a read and write round trip.
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          // The total must equal exactly what InternalWriteTo emits, because callers use it to
          // size buffers and length prefixes.
          int size = 0;
          size += documentContents_.CalculateSize(_repeated_documentContents_codec);
          if (CloudAnnotationNlp != false) {
            // One byte for tag 16, since tags below 128 fit in one varint byte, plus one byte for
            // the bool value: 2 bytes whenever the flag is set.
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
        public void MergeFrom(OpinionMiningResults other) {
          // Merging from null is a no-op, not an error.
          if (other == null) {
            return;
          }
          // Documents are appended, not replaced. Merging a source with 2 entries into a target
          // with 3 leaves 5.
          documentContents_.Add(other.documentContents_);
          // Only a true source value is copied, so a merge can never switch a target's true back
          // to false.
          if (other.CloudAnnotationNlp != false) {
            CloudAnnotationNlp = other.CloudAnnotationNlp;
          }
          // UnknownFieldSet.MergeFrom combines both sets and returns the result, which must be
          // stored back into the field.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // ReadRawMessage drives InternalMergeFrom, so parsing merges into whatever this instance
          // already holds instead of resetting it first.
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // ReadTag returns 0 at the end of the input or of the current length limit, and that
          // ends the loop.
          while ((tag = input.ReadTag()) != 0) {
          // Wire type 4 marks the end of a group. Returning here stops this message where an
          // enclosing group ends.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Every tag not matched below goes to the unknown set, including a known field
                // number arriving with an unexpected wire type, so those bytes are kept and not
                // dropped.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                // Each tag-10 occurrence parses one DocumentContents and appends it, so entries
                // accumulate in wire order across repeated tags.
                documentContents_.AddEntriesFrom(ref input, _repeated_documentContents_codec);
                break;
              }
              case 16: {
                // If tag 16 appears more than once, the last value read wins.
                CloudAnnotationNlp = input.ReadBool();
                break;
              }
            }
          }
        }
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public sealed partial class EstimateCodeProposals : pb::IMessage<EstimateCodeProposals>
          , pb::IBufferMessage
      {
        /// <summary>
        /// A shared parser whose factory creates an empty EstimateCodeProposals for each parse.
        /// </summary>
        private static readonly pb::MessageParser<EstimateCodeProposals> _parser = new pb::MessageParser<EstimateCodeProposals>(() => new EstimateCodeProposals());
        /// <summary>
        /// Stays null until an unrecognised tag is read, or until a merge or clone brings unknown
        /// fields in. Writing, sizing and hashing all check for null before using it.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<EstimateCodeProposals> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.OpinionMiningResultsFieldNumber]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          // Forwards the interface's Descriptor to the static one, as in the other message types.
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EstimateCodeProposals() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EstimateCodeProposals(EstimateCodeProposals other) : this() {
          // The enum and bool are copied by value. The document list is deep-cloned and the
          // unknown fields are cloned, so the copy shares no mutable state with the source.
          contentExtent_ = other.contentExtent_;
          documentContents_ = other.documentContents_.Clone();
          cloudAnnotationAi_ = other.cloudAnnotationAi_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EstimateCodeProposals Clone() {
          return new EstimateCodeProposals(this);
        }

        /// <summary>Field number for the "contentExtent" field.</summary>
        public const int ContentExtentFieldNumber = 1;
        /// <summary>
        /// ActualContent is the value this type treats as the default. When ContentExtent holds it,
        /// the field is not written, not hashed and not copied by MergeFrom.
        /// </summary>
        private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent contentExtent_ = global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.ActualContent;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent ContentExtent {
          get { return contentExtent_; }
          set {
            contentExtent_ = value;
          }
        }

        /// <summary>Field number for the "documentContents" field.</summary>
        public const int DocumentContentsFieldNumber = 2;
        /// <summary>
        /// Tag 18 is field 2 with wire type 2. This differs from OpinionMiningResults' tag 10
        /// because the documents here sit at field number 2, as DocumentContentsFieldNumber states.
        /// </summary>
        private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> _repeated_documentContents_codec
            = pb::FieldCodec.ForMessage(18, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents.Parser);
        /// <summary>
        /// The list is readonly, never null and changed only in place. The copy constructor is the
        /// one place that assigns it, with a cloned list.
        /// </summary>
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> documentContents_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> DocumentContents {
          get { return documentContents_; }
        }

        /// <summary>Field number for the "cloudAnnotationAi" field.</summary>
        public const int CloudAnnotationAiFieldNumber = 3;
        /// <summary>
        /// Field 3, a flag that is written only when true.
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
          return Equals(other as EstimateCodeProposals);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(EstimateCodeProposals other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // The scalar enum is compared first, then the documents in order, then the flag, and the
          // unknown fields last.
          if (ContentExtent != other.ContentExtent) return false;
          if(!documentContents_.Equals(other.documentContents_)) return false;
          if (CloudAnnotationAi != other.CloudAnnotationAi) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          // ContentExtent contributes to the hash only when it is not ActualContent, which mirrors
          // what InternalWriteTo emits.
          if (ContentExtent != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.ActualContent) hash ^= ContentExtent.GetHashCode();
          hash ^= documentContents_.GetHashCode();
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
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Tag 8 is field 1 as a varint. The enum is cast to int and written, and it is omitted
          // entirely when it equals ActualContent.
          if (ContentExtent != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.ActualContent) {
            output.WriteRawTag(8);
            output.WriteEnum((int) ContentExtent);
          }
          // Documents follow field 1, so fields reach the wire in ascending field-number order.
          documentContents_.WriteTo(ref output, _repeated_documentContents_codec);
          if (CloudAnnotationAi != false) {
            // Tag 24 is field 3 as a varint, written only when the flag is true.
            output.WriteRawTag(24);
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
          if (ContentExtent != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.ActualContent) {
            // Cost is one tag byte plus the varint length of the enum's int value. For example, a
            // value of 5 costs 1 + 1 = 2 bytes, while a negative value is encoded as a 10-byte
            // varint, giving 11.
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ContentExtent);
          }
          size += documentContents_.CalculateSize(_repeated_documentContents_codec);
          if (CloudAnnotationAi != false) {
            // Tag 24 and the bool value each take one byte.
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
        public void MergeFrom(EstimateCodeProposals other) {
          if (other == null) {
            return;
          }
          // A source still at ActualContent leaves the target unchanged, so a merge cannot reset
          // ContentExtent back to ActualContent.
          if (other.ContentExtent != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.ActualContent) {
            ContentExtent = other.ContentExtent;
          }
          // Source documents are appended after the target's existing entries.
          documentContents_.Add(other.documentContents_);
          // As with ContentExtent, only the non-default value true is carried over.
          if (other.CloudAnnotationAi != false) {
            CloudAnnotationAi = other.CloudAnnotationAi;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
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
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                // ReadEnum returns a raw int, and the cast keeps numbers outside the enum's named
                // members instead of rejecting them. Those numbers are written back unchanged.
                ContentExtent = (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent) input.ReadEnum();
                break;
              }
              case 18: {
                // Each tag-18 occurrence appends one parsed DocumentContents.
                documentContents_.AddEntriesFrom(ref input, _repeated_documentContents_codec);
                break;
              }
              case 24: {
                // A repeated tag 24 overwrites the earlier value, so the last one wins.
                CloudAnnotationAi = input.ReadBool();
                break;
              }
            }
          }
        }
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public sealed partial class CodeProposals : pb::IMessage<CodeProposals>
          , pb::IBufferMessage
      {
        /// <summary>
        /// A shared parser that creates an empty CodeProposals for each parse before merging the
        /// input into it.
        /// </summary>
        private static readonly pb::MessageParser<CodeProposals> _parser = new pb::MessageParser<CodeProposals>(() => new CodeProposals());
        /// <summary>
        /// Holds unrecognised fields for re-serialisation, and is null until one appears.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<CodeProposals> Parser { get { return _parser; } }

        /// <summary>
        /// This is the public descriptor used for reflection and for JSON formatting of
        /// CodeProposals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.EstimateCodeProposalsFieldNumber]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public CodeProposals() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public CodeProposals(CodeProposals other) : this() {
          // Fields 1 to 3 are copied the same way as in EstimateCodeProposals: scalars by value
          // and the list by deep clone.
          contentExtent_ = other.contentExtent_;
          documentContents_ = other.documentContents_.Clone();
          cloudAnnotationAi_ = other.cloudAnnotationAi_;
          // A present Estimate is cloned and an absent one stays null. The copy therefore never
          // shares the nested message with the source.
          estimatedCodeProposals_ = other.estimatedCodeProposals_ != null ? other.estimatedCodeProposals_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public CodeProposals Clone() {
          return new CodeProposals(this);
        }

        /// <summary>Field number for the "contentExtent" field.</summary>
        public const int ContentExtentFieldNumber = 1;
        private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent contentExtent_ = global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.ActualContent;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent ContentExtent {
          get { return contentExtent_; }
          set {
            contentExtent_ = value;
          }
        }

        /// <summary>Field number for the "documentContents" field.</summary>
        public const int DocumentContentsFieldNumber = 2;
        private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> _repeated_documentContents_codec
            = pb::FieldCodec.ForMessage(18, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents.Parser);
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> documentContents_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> DocumentContents {
          get { return documentContents_; }
        }

        /// <summary>Field number for the "cloudAnnotationAi" field.</summary>
        public const int CloudAnnotationAiFieldNumber = 3;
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

        /// <summary>Field number for the "estimatedCodeProposals" field.</summary>
        public const int EstimatedCodeProposalsFieldNumber = 4;
        /// <summary>
        /// Field 4 is an embedded message where null means absent. Nothing creates it automatically
        /// on read access.
        /// </summary>
        private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate estimatedCodeProposals_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate EstimatedCodeProposals {
          // Returns null when field 4 was never set or parsed, so callers must check before using
          // it.
          get { return estimatedCodeProposals_; }
          set {
            // Assigning null clears the field, which is then neither written, hashed nor merged.
            estimatedCodeProposals_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as CodeProposals);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(CodeProposals other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (ContentExtent != other.ContentExtent) return false;
          if(!documentContents_.Equals(other.documentContents_)) return false;
          if (CloudAnnotationAi != other.CloudAnnotationAi) return false;
          // The static object.Equals treats two nulls as equal and a null against a non-null value
          // as unequal. Otherwise it defers to Estimate's own Equals.
          if (!object.Equals(EstimatedCodeProposals, other.EstimatedCodeProposals)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (ContentExtent != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.ActualContent) hash ^= ContentExtent.GetHashCode();
          hash ^= documentContents_.GetHashCode();
          if (CloudAnnotationAi != false) hash ^= CloudAnnotationAi.GetHashCode();
          // The nested message is hashed only when present, so an absent Estimate adds nothing to
          // the hash.
          if (estimatedCodeProposals_ != null) hash ^= EstimatedCodeProposals.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // ContentExtent is encoded exactly as in EstimateCodeProposals, using tag 8 and skipping
          // ActualContent.
          if (ContentExtent != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.ActualContent) {
            output.WriteRawTag(8);
            output.WriteEnum((int) ContentExtent);
          }
          documentContents_.WriteTo(ref output, _repeated_documentContents_codec);
          if (CloudAnnotationAi != false) {
            output.WriteRawTag(24);
            output.WriteBool(CloudAnnotationAi);
          }
          if (estimatedCodeProposals_ != null) {
            // Tag 34 is field 4 with wire type 2. WriteMessage writes a length prefix and then the
            // body, and it does so even for an empty but non-null Estimate, which costs 2 bytes
            // (the tag plus a zero length).
            output.WriteRawTag(34);
            output.WriteMessage(EstimatedCodeProposals);
          }
          // Unknown fields still come after all known fields, including field 4.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (ContentExtent != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.ActualContent) {
            // This is the same enum sizing rule as in EstimateCodeProposals: one tag byte plus the
            // varint of the int value.
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ContentExtent);
          }
          size += documentContents_.CalculateSize(_repeated_documentContents_codec);
          if (CloudAnnotationAi != false) {
            size += 1 + 1;
          }
          if (estimatedCodeProposals_ != null) {
            // One tag byte plus ComputeMessageSize, which covers the length prefix and the body.
            // For example, an Estimate whose body is 3 bytes adds 1 + 1 + 3 = 5.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(EstimatedCodeProposals);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(CodeProposals other) {
          if (other == null) {
            return;
          }
          if (other.ContentExtent != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.ActualContent) {
            ContentExtent = other.ContentExtent;
          }
          // Merged documents are appended, so merging the same source twice duplicates its
          // entries.
          documentContents_.Add(other.documentContents_);
          if (other.CloudAnnotationAi != false) {
            CloudAnnotationAi = other.CloudAnnotationAi;
          }
          // A present source Estimate is merged field by field into the target's Estimate instead
          // of replacing it. An empty target Estimate is created first if there is none.
          if (other.estimatedCodeProposals_ != null) {
            if (estimatedCodeProposals_ == null) {
              EstimatedCodeProposals = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate();
            }
            EstimatedCodeProposals.MergeFrom(other.EstimatedCodeProposals);
          }
          // Merging the unknown fields keeps both instances' unrecognised data.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Parsing merges into the current contents, so an existing Estimate is merged into
          // rather than replaced.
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
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                // Out-of-range enum numbers are kept by the cast, as in EstimateCodeProposals.
                ContentExtent = (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent) input.ReadEnum();
                break;
              }
              case 18: {
                documentContents_.AddEntriesFrom(ref input, _repeated_documentContents_codec);
                break;
              }
              case 24: {
                CloudAnnotationAi = input.ReadBool();
                break;
              }
              case 34: {
                // If tag 34 appears more than once, each later occurrence merges into the same
                // Estimate instead of replacing it. The instance is created only on the first
                // occurrence.
                if (estimatedCodeProposals_ == null) {
                  EstimatedCodeProposals = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate();
                }
                // ReadMessage reads the length prefix and parses exactly that many bytes into the
                // existing Estimate.
                input.ReadMessage(EstimatedCodeProposals);
                break;
              }
            }
          }
        }
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public sealed partial class GenerateIntentionalCodingQuestions : pb::IMessage<GenerateIntentionalCodingQuestions>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Like the other types, this keeps unrecognised tags so they can be written back
        /// unchanged.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// This is the public parse entry point for GenerateIntentionalCodingQuestions.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<GenerateIntentionalCodingQuestions> Parser { get { return _parser; } }

        /// <summary>Field number for the "intentionPrompt" field.</summary>
        public const int IntentionPromptFieldNumber = 1;
        /// <summary>Field number for the "cloudAnnotationAi" field.</summary>
        public const int CloudAnnotationAiFieldNumber = 2;
        /// <summary>
        /// This flag is field number 2 here, per the constant above, whereas EstimateCodeProposals
        /// and CodeProposals place their flag at field 3.
        /// </summary>
        private bool cloudAnnotationAi_;
      }
    }
    #endregion
  }

}

#endregion Designer generated code
