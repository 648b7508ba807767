/*
 * Protobuf message classes nested inside TextAnalysisRequest.Types: Boundaries, Concepts,
 * DistinctiveWords, GetInternals and OpinionMiningResults. They share one pattern. Each field
 * lives in a private backing field. CalculateSize predicts the encoded byte count, InternalWriteTo
 * emits the bytes, and InternalMergeFrom reads tags in a loop, routing each known tag to its field
 * and keeping any other tag in _unknownFields so a later write sends it back out. The public
 * WriteTo and MergeFrom(CodedInputStream) hand off to the Google.Protobuf library, which calls
 * back into these IBufferMessage members. Default values (false, an empty list,
 * ContentExtent.Chunk) are skipped both when sizing and when writing, so the two must test the
 * same conditions.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {
  public sealed partial class TextAnalysisRequest : pb::IMessage<TextAnalysisRequest>
      , pb::IBufferMessage
  {
    #region Nested types
    /// <summary>Container for nested types declared in the <see cref="TextAnalysisRequest"/> message type.</summary>
    public static partial class Types {
      #region Messages
      public sealed partial class Boundaries : pb::IMessage<Boundaries>
          , pb::IBufferMessage
      {
        /// <summary>
        /// One shared parser for the type; its factory makes a fresh, empty Boundaries for every
        /// parse, so parsed values never leak between calls.
        /// </summary>
        private static readonly pb::MessageParser<Boundaries> _parser = new pb::MessageParser<Boundaries>(() => new Boundaries());

        /// <summary>
        /// Sums the encoded length of every non-default field. The library uses the result to size
        /// buffers and length prefixes, so it has to equal exactly what writing emits.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public int CalculateSize() {
          // A message with only defaults and no unknown fields sizes to 0 and encodes as no bytes
          // at all.
          int size = 0;
          if (documentContents_ != null) {
            // One byte for tag 10, plus the length prefix and body that ComputeMessageSize
            // returns. A nested message whose body is 5 bytes adds 1 + 1 + 5 = 7.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(DocumentContents);
          }
          // Chunk counts as the unset value and adds nothing; any other member adds one tag byte
          // plus the varint size of its integer value.
          if (ContentExtent != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.Chunk) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)ContentExtent);
          }
          if (CaseInsensitive != false) {
            // One tag byte plus one byte for the encoded bool. With both flags true and nothing
            // else set, the total is 4.
            size += 1 + 1;
          }
          if (CloudAnnotationNlp != false) {
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            // Unknown fields kept from earlier parsing are counted, so writing them back stays
            // consistent with this size.
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Overlays other onto this message using protobuf merge rules: a nested message is merged,
        /// and a scalar is copied only when it is not its default.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void MergeFrom(Boundaries other) {
          // A null source leaves this message unchanged instead of throwing.
          if (other == null) {
            return;
          }
          if (other.documentContents_ != null) {
            // Creates an empty target only when this side has none, then merges into it, so fields
            // already set here survive unless other sets them too.
            if (documentContents_ == null) {
              DocumentContents = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents();
            }
            DocumentContents.MergeFrom(other.DocumentContents);
          }
          // Because Chunk is skipped, merging cannot reset a non-Chunk value back to Chunk. If
          // this holds another member and other holds Chunk, this keeps its own.
          if (other.ContentExtent != global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent.Chunk) {
            ContentExtent = other.ContentExtent;
          }
          // The same rule applies to the flags: a false in other never clears a true here.
          if (other.CaseInsensitive != false) {
            CaseInsensitive = other.CaseInsensitive;
          }
          if (other.CloudAnnotationNlp != false) {
            CloudAnnotationNlp = other.CloudAnnotationNlp;
          }
          // Unknown fields from both messages are combined rather than replaced.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Reads encoded bytes into this instance without clearing it first, so values read from
        /// the stream are merged over any already present.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        /// <summary>
        /// Parse loop. It reads one tag at a time and dispatches on the full tag value, which is
        /// the field number shifted left by three, ORed with the wire type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // ReadTag returns 0 at the end of the input or of the current nested message's length,
          // which ends the loop.
          while ((tag = input.ReadTag()) != 0) {
          // The low three bits hold the wire type, and 4 means end-group. Returning here hands
          // control back to the caller that is parsing the enclosing group.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
            default:
              // Any tag with no case is stored with its payload in _unknownFields, so data this
              // class does not know is not lost on a round trip.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            // 10 = field 1 << 3 | wire type 2 (length-delimited). The existing nested message is
            // reused, so repeated occurrences of the field merge together, as the protobuf format
            // requires.
            case 10: {
              if (documentContents_ == null) {
                DocumentContents = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents();
              }
              input.ReadMessage(DocumentContents);
              break;
            }
            case 16: {
              // 16 = field 2 as a varint. The cast accepts any integer, including numbers that
              // match no named member of ContentExtent.
              ContentExtent = (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent) input.ReadEnum();
              break;
            }
            case 24: {
              // 24 = field 3 and 32 = field 4, both varint bools; if a tag appears more than once,
              // the last value read wins.
              CaseInsensitive = input.ReadBool();
              break;
            }
            case 32: {
              CloudAnnotationNlp = input.ReadBool();
              break;
            }
          }
          }
        }
      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class Concepts : pb::IMessage<Concepts>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Shared parser; each parse starts from a new Concepts with an empty list and a false
        /// flag.
        /// </summary>
        private static readonly pb::MessageParser<Concepts> _parser = new pb::MessageParser<Concepts>(() => new Concepts());
        /// <summary>
        /// Stays null until an unknown tag is read or merged in; every method that uses it checks
        /// for null first.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public static pb::MessageParser<Concepts> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          // Picks this type's descriptor by its position among the nested types of
          // TextAnalysisRequest's descriptor, so the index depends on the order of those
          // declarations.
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[8]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public Concepts() {
        }

        /// <summary>Field number for the "document_contents" field.</summary>
        public const int DocumentContentsFieldNumber = 1;
        /// <summary>
        /// Readonly and created up front, so the list is never null. Callers change its contents
        /// through the DocumentContents getter, not by assigning a new list.
        /// </summary>
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> documentContents_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents>();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public Concepts(Concepts other) : this() {
          // Copy constructor. It replaces the list made by the field initializer with a clone of
          // the source list, and RepeatedField.Clone also clones message elements, so editing the
          // copy's elements leaves the source untouched.
          documentContents_ = other.documentContents_.Clone();
          cloudAnnotationNlp_ = other.cloudAnnotationNlp_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public Concepts Clone() {
          // Produces a deep copy through the copy constructor.
          return new Concepts(this);
        }

        /// <summary>Field number for the "cloud_annotation_nlp" field.</summary>
        public const int CloudAnnotationNlpFieldNumber = 2;
        private bool cloudAnnotationNlp_;
        /// <summary>Gets the document_contents.</summary>
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> DocumentContents {
          // Getter only. Replace contents with Clear and Add on the returned list.
          get { return documentContents_; }
        }

        /// <summary>Gets or sets the cloud_annotation_nlp.</summary>
        public bool CloudAnnotationNlp {
          get { return cloudAnnotationNlp_; }
          set {
            cloudAnnotationNlp_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override bool Equals(object other) {
          // The as-cast yields null for any other type, and the typed overload treats null as
          // unequal.
          return Equals(other as Concepts);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public bool Equals(Concepts other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // RepeatedField equality compares the count and then each element in order, so the same
          // items in a different order are unequal.
          if(!documentContents_.Equals(other.documentContents_)) return false;
          if (CloudAnnotationNlp != other.CloudAnnotationNlp) return false;
          // The static object.Equals treats two null unknown-field sets as equal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override int GetHashCode() {
          // Combines field hashes by XOR. A false flag and a null unknown-field set are skipped,
          // just as they are skipped for size and writing.
          int hash = 1;
          hash ^= documentContents_.GetHashCode();
          if (CloudAnnotationNlp != false) hash ^= CloudAnnotationNlp.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override string ToString() {
          // Renders the message as diagnostic JSON; the DebuggerDisplay attribute on the class
          // shows this text.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Writes each element as tag 10, a length prefix and the element's bytes, using the
          // codec; an empty list writes nothing.
          documentContents_.WriteTo(ref output, _repeated_documentContents_codec);
          if (CloudAnnotationNlp != false) {
            // Raw tag 16 is field 2 as a varint, followed by the single bool byte.
            output.WriteRawTag(16);
            output.WriteBool(CloudAnnotationNlp);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public int CalculateSize() {
          int size = 0;
          // Adds tag, length prefix and body for each element. Two elements with 3-byte bodies
          // give 2 × (1 + 1 + 3) = 10.
          size += documentContents_.CalculateSize(_repeated_documentContents_codec);
          if (CloudAnnotationNlp != false) {
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Merge overlay for Concepts: list elements are appended and the flag is copied only when
        /// it is true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void MergeFrom(Concepts other) {
          if (other == null) {
            return;
          }
          // Appends rather than replaces. Merging a source with 3 items into a target with 2
          // leaves 5.
          documentContents_.Add(other.documentContents_);
          if (other.CloudAnnotationNlp != false) {
            CloudAnnotationNlp = other.CloudAnnotationNlp;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
              // Each occurrence of tag 10 adds one element parsed through the codec, keeping the
              // wire order.
              documentContents_.AddEntriesFrom(ref input, _repeated_documentContents_codec);
              break;
            }
            case 16: {
              // Tag 16 sets the flag; a later occurrence overwrites an earlier one.
              CloudAnnotationNlp = input.ReadBool();
              break;
            }
          }
          }
        }

        #region Nested types

            /// <summary>
            /// The codec's tag 10 has to equal both the case label used when reading and the field
            /// number 1, or elements would be written under one tag and not recognized when read.
            /// </summary>
            private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> _repeated_documentContents_codec
                = pb::FieldCodec.ForMessage(10, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents.Parser);
        #endregion

      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class DistinctiveWords : pb::IMessage<DistinctiveWords>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Shared parser; each parse begins from an empty DistinctiveWords.
        /// </summary>
        private static readonly pb::MessageParser<DistinctiveWords> _parser = new pb::MessageParser<DistinctiveWords>(() => new DistinctiveWords());
        /// <summary>
        /// Null until unknown data arrives; all uses are guarded.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public static pb::MessageParser<DistinctiveWords> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          // Descriptor lookup by position 9 in the parent's nested types, one after Concepts.
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[9]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public DistinctiveWords() {
        }

        /// <summary>Field number for the "text_contents_set_a" field.</summary>
        public const int TextContentsSetAFieldNumber = 1;
        /// <summary>
        /// First of two independent document lists. Both are readonly, never null, and mutated in
        /// place by callers.
        /// </summary>
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> textContentsSetA_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents>();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public DistinctiveWords(DistinctiveWords other) : this() {
          // The copy constructor clones both lists and copies the flag and unknown fields, so the
          // new message shares no mutable list with the source.
          textContentsSetA_ = other.textContentsSetA_.Clone();
          textContentsSetB_ = other.textContentsSetB_.Clone();
          cloudAnnotationNlp_ = other.cloudAnnotationNlp_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public DistinctiveWords Clone() {
          return new DistinctiveWords(this);
        }

        /// <summary>Field number for the "text_contents_set_b" field.</summary>
        public const int TextContentsSetBFieldNumber = 2;
        /// <summary>
        /// The second list is kept completely apart from the first; its elements are written and
        /// read under tag 18, not 10.
        /// </summary>
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> textContentsSetB_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents>();

        /// <summary>Field number for the "cloud_annotation_nlp" field.</summary>
        public const int CloudAnnotationNlpFieldNumber = 3;
        private bool cloudAnnotationNlp_;
        /// <summary>Gets the text_contents_set_a.</summary>
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> TextContentsSetA {
          // Getter only; the list object itself cannot be swapped out.
          get { return textContentsSetA_; }
        }

        /// <summary>Gets the text_contents_set_b.</summary>
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> TextContentsSetB {
          get { return textContentsSetB_; }
        }

        /// <summary>Gets or sets the cloud_annotation_nlp.</summary>
        public bool CloudAnnotationNlp {
          get { return cloudAnnotationNlp_; }
          set {
            cloudAnnotationNlp_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override bool Equals(object other) {
          return Equals(other as DistinctiveWords);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public bool Equals(DistinctiveWords other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Both lists must match element by element and in order, in addition to the flag and
          // unknown fields.
          if(!textContentsSetA_.Equals(other.textContentsSetA_)) return false;
          if(!textContentsSetB_.Equals(other.textContentsSetB_)) return false;
          if (CloudAnnotationNlp != other.CloudAnnotationNlp) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override int GetHashCode() {
          int hash = 1;
          // XOR over both list hashes. Two messages whose lists are swapped between A and B can
          // hash alike, but Equals still tells them apart.
          hash ^= textContentsSetA_.GetHashCode();
          hash ^= textContentsSetB_.GetHashCode();
          if (CloudAnnotationNlp != false) hash ^= CloudAnnotationNlp.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // A-elements are written before B-elements, and the flag comes after both, in ascending
          // field order.
          textContentsSetA_.WriteTo(ref output, _repeated_textContentsSetA_codec);
          textContentsSetB_.WriteTo(ref output, _repeated_textContentsSetB_codec);
          if (CloudAnnotationNlp != false) {
            // Raw tag 24 is field 3 as a varint.
            output.WriteRawTag(24);
            output.WriteBool(CloudAnnotationNlp);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public int CalculateSize() {
          int size = 0;
          // Each list adds tag, length prefix and body per element. One A-element with a 5-byte
          // body and a true flag give (1 + 1 + 5) + 2 = 9.
          size += textContentsSetA_.CalculateSize(_repeated_textContentsSetA_codec);
          size += textContentsSetB_.CalculateSize(_repeated_textContentsSetB_codec);
          if (CloudAnnotationNlp != false) {
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void MergeFrom(DistinctiveWords other) {
          if (other == null) {
            return;
          }
          // Both lists grow by appending; nothing is deduplicated, so merging a message into
          // itself doubles each list.
          textContentsSetA_.Add(other.textContentsSetA_);
          textContentsSetB_.Add(other.textContentsSetB_);
          if (other.CloudAnnotationNlp != false) {
            CloudAnnotationNlp = other.CloudAnnotationNlp;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
              // 10 = field 1, length-delimited: adds to set A.
              textContentsSetA_.AddEntriesFrom(ref input, _repeated_textContentsSetA_codec);
              break;
            }
            case 18: {
              // 18 = field 2 << 3 | wire type 2: adds to set B.
              textContentsSetB_.AddEntriesFrom(ref input, _repeated_textContentsSetB_codec);
              break;
            }
            case 24: {
              // 24 = field 3 as a varint sets the flag.
              CloudAnnotationNlp = input.ReadBool();
              break;
            }
          }
          }
        }

        #region Nested types

            /// <summary>
            /// Set A's codec uses tag 10 and set B's uses tag 18. These must stay in step with the
            /// case labels in InternalMergeFrom.
            /// </summary>
            private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> _repeated_textContentsSetA_codec
                = pb::FieldCodec.ForMessage(10, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents.Parser);
            private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents> _repeated_textContentsSetB_codec
                = pb::FieldCodec.ForMessage(18, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents.Parser);
        #endregion

      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class GetInternals : pb::IMessage<GetInternals>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Shared parser; each parse starts from a GetInternals whose Trigger is false.
        /// </summary>
        private static readonly pb::MessageParser<GetInternals> _parser = new pb::MessageParser<GetInternals>(() => new GetInternals());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public static pb::MessageParser<GetInternals> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          // Descriptor lookup at position 10 among the parent's nested types.
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[10]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public GetInternals() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public GetInternals(GetInternals other) : this() {
          // Only a bool and the unknown fields are copied; the clone holds no references that
          // could be shared.
          trigger_ = other.trigger_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public GetInternals Clone() {
          return new GetInternals(this);
        }

        /// <summary>Field number for the "trigger" field.</summary>
        public const int TriggerFieldNumber = 1;
        /// <summary>
        /// Backing field for the single boolean field 1.
        /// </summary>
        private bool trigger_;
        /// <summary>Gets or sets the trigger.</summary>
        public bool Trigger {
          get { return trigger_; }
          set {
            trigger_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override bool Equals(object other) {
          return Equals(other as GetInternals);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public bool Equals(GetInternals other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Equal when Trigger matches and both unknown-field sets are equal or both null.
          if (Trigger != other.Trigger) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override int GetHashCode() {
          int hash = 1;
          // A false Trigger adds nothing, so a default message hashes to 1 unless it has unknown
          // fields.
          if (Trigger != false) hash ^= Trigger.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Trigger is written only when true. On the wire, false and absent look the same, and
          // both read back as false.
          if (Trigger != false) {
            // Raw tag 8 = field 1 << 3 | wire type 0 (varint).
            output.WriteRawTag(8);
            output.WriteBool(Trigger);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (Trigger != false) {
            // One tag byte plus one bool byte; a message with Trigger set and nothing else is 2
            // bytes long.
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void MergeFrom(GetInternals other) {
          if (other == null) {
            return;
          }
          // A false source Trigger cannot clear a true one here.
          if (other.Trigger != false) {
            Trigger = other.Trigger;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
            // Tag 8 sets Trigger; any other tag goes to the unknown fields.
            case 8: {
              Trigger = input.ReadBool();
              break;
            }
          }
          }
        }

      }

      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed partial class OpinionMiningResults : pb::IMessage<OpinionMiningResults>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Holds unrecognized fields read for this message, null until one is seen.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public static pb::MessageParser<OpinionMiningResults> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          // Descriptor lookup at position 11 among the parent's nested types.
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Descriptor.NestedTypes[11]; }
        }

        /// <summary>Field number for the "document_contents" field.</summary>
        public const int DocumentContentsFieldNumber = 1;

        /// <summary>Field number for the "cloud_annotation_nlp" field.</summary>
        public const int CloudAnnotationNlpFieldNumber = 2;
        /// <summary>
        /// Backing field for field number 2. Its false default means it would be left out when
        /// encoded, as with the other types.
        /// </summary>
        private bool cloudAnnotationNlp_;
      }

      #endregion

    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
