/*
 * Defines three nested message types for a text-analysis client and their Protocol Buffers wire
 * handling: Concept holds a noun, a count and a list of NounPhrase. Each NounPhrase holds a
 * phrase, a count and a list of TextMatch. Each TextMatch holds a document identifier string and
 * two optional Range messages. Each type writes itself through WriteTo and its private
 * InternalWriteTo, and predicts its encoded length with CalculateSize. Each type fills itself by
 * tag through MergeFrom and its private InternalMergeFrom, and keeps unrecognised tags in
 * _unknownFields so they are written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  #region Messages

  /// <summary>
  /// A Concept is mutable and not synchronised. Scalar fields that hold their default value ("" or
  /// 0) are treated as absent on the wire, so the encoding cannot tell an unset Noun from an empty
  /// one.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class Concept : pb::IMessage<Concept>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory makes an empty Concept, which the parser then fills through MergeFrom. The codec
    /// for repeated Concept fields in other messages relies on this parser.
    /// </summary>
    private static readonly pb::MessageParser<Concept> _parser = new pb::MessageParser<Concept>(() => new Concept());
    /// <summary>
    /// Stays null until parsing or merging meets a tag this type does not know. That is why every
    /// method that touches it checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Concept> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Indexes the message list of the file-level descriptor. The index must match this message's
      // position there, or reflection and JSON formatting will describe the wrong type.
      get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisClientReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Concept() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Concept(Concept other) : this() {
      // Strings are immutable, so sharing them is harmless. The list and the unknown fields are
      // cloned instead, so edits to the copy's NounPhrases do not reach the original.
      noun_ = other.noun_;
      count_ = other.count_;
      nounPhrases_ = other.nounPhrases_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Concept Clone() {
      return new Concept(this);
    }

    /// <summary>Field number for the "noun" field.</summary>
    public const int NounFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null, because the Length checks in hashing, writing, sizing and
    /// merging read it without a null test.
    /// </summary>
    private string noun_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Noun {
      get { return noun_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so the field is never null. To clear
        // the noun, assign "".
        noun_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    /// <summary>
    /// Accepts any int, including negatives. Only 0 is skipped when writing.
    /// </summary>
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "noun_phrases" field.</summary>
    public const int NounPhrasesFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2 (length-delimited), (3 &lt;&lt; 3) | 2. It must agree
    /// with case 26 in InternalMergeFrom, or written phrases would not be read back.
    /// </summary>
    private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase> _repeated_nounPhrases_codec
        = pb::FieldCodec.ForMessage(26, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase.Parser);
    /// <summary>
    /// The list is readonly and exposed only through a getter. Callers add or remove items in place
    /// and cannot swap in another list, so the codec and copy logic always see this instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase> nounPhrases_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase> NounPhrases {
      get { return nounPhrases_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The "as" cast yields null for objects of another type, and the typed overload then returns
      // false.
      return Equals(other as Concept);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Concept other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares fields one by one with ordinal string equality. A message only equals another of
      // the same type whose fields all match.
      if (Noun != other.Noun) return false;
      if (Count != other.Count) return false;
      // RepeatedField equality is element by element and in order. The same phrases in a different
      // order make the messages unequal.
      if(!nounPhrases_.Equals(other.nounPhrases_)) return false;
      // The static object.Equals treats two null unknown-field sets as equal, and one null against
      // one non-null as unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Default values are left out of the hash, matching how they are left out on the wire. Equal
      // messages XOR the same terms, starting from 1, and get the same hash.
      int hash = 1;
      if (Noun.Length != 0) hash ^= Noun.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      hash ^= nounPhrases_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage hands the work to the InternalWriteTo below through the buffer-message
      // interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Noun.Length != 0) {
        // Tag 10 is field 1 as a length-delimited string, (1 << 3) | 2.
        output.WriteRawTag(10);
        output.WriteString(Noun);
      }
      if (Count != 0) {
        // Tag 16 is field 2 as a varint, (2 << 3) | 0. For a negative Count, WriteInt32
        // sign-extends to a ten-byte varint.
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
      // Each element is written with its own tag 26 and a length prefix. An empty list writes
      // nothing.
      nounPhrases_.WriteTo(ref output, _repeated_nounPhrases_codec);
      if (_unknownFields != null) {
        // Unknown fields go last, after the known fields in field-number order, so data this type
        // does not recognise survives a round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Noun.Length != 0) {
        // One tag byte plus a length varint plus the UTF-8 bytes. For example, "cat" gives 1 + 1 +
        // 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Noun);
      }
      if (Count != 0) {
        // One tag byte plus the varint. For example, Count 300 needs two varint bytes, giving 3,
        // while any negative Count gives 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      // The total covers every element's tag, length prefix and body, as computed by the same
      // codec that writes them.
      size += nounPhrases_.CalculateSize(_repeated_nounPhrases_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Concept other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite. For example, if this has Count 3 and other has Count 0,
      // Count stays 3, because 0 counts as unset.
      if (other.Noun.Length != 0) {
        Noun = other.Noun;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      // Appends rather than replaces. A list of one merged with a list of two gives three entries.
      nounPhrases_.Add(other.nounPhrases_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage reads until the end of the input or the current length limit, dispatching
      // to InternalMergeFrom.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks an end group. Returning here leaves that tag for whichever caller is
      // reading the enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Tags with an unknown field number, or with a known number but an unexpected wire
            // type, are kept here rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // When a scalar field appears more than once, the last occurrence wins.
            Noun = input.ReadString();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            break;
          }
          case 26: {
            // Each occurrence of tag 26 parses one NounPhrase and appends it, so repeated reads
            // accumulate entries.
            nounPhrases_.AddEntriesFrom(ref input, _repeated_nounPhrases_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Concept message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// All text matches with the same phrase.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class NounPhrase : pb::IMessage<NounPhrase>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Builds an empty NounPhrase for the parser to fill. The _repeated_nounPhrases_codec in
        /// Concept uses it to read each list element.
        /// </summary>
        private static readonly pb::MessageParser<NounPhrase> _parser = new pb::MessageParser<NounPhrase>(() => new NounPhrase());
        /// <summary>
        /// Null until an unrecognised tag is parsed or merged, the same as in Concept.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<NounPhrase> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // This type is the first nested type under Concept's descriptor. Reordering nested
          // messages would break this index.
          get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public NounPhrase() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public NounPhrase(NounPhrase other) : this() {
          phrase_ = other.phrase_;
          count_ = other.count_;
          // Cloning the matches list deep-copies each TextMatch, so the copy and the original can
          // change independently.
          matches_ = other.matches_.Clone();
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public NounPhrase Clone() {
          return new NounPhrase(this);
        }

        /// <summary>Field number for the "phrase" field.</summary>
        public const int PhraseFieldNumber = 1;
        private string phrase_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Phrase {
          get { return phrase_; }
          set {
            // Null is rejected with ArgumentNullException. The empty string is the "unset" value
            // and is not written.
            phrase_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "count" field.</summary>
        public const int CountFieldNumber = 2;
        /// <summary>
        /// Any int is stored. 0 is the value that is omitted on the wire and ignored by MergeFrom.
        /// </summary>
        private int count_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int Count {
          get { return count_; }
          set {
            count_ = value;
          }
        }

        /// <summary>Field number for the "matches" field.</summary>
        public const int MatchesFieldNumber = 3;
        /// <summary>
        /// The tag is 26 here as in Concept because it is again field 3 and length-delimited. Tags
        /// are scoped per message, so the two do not clash.
        /// </summary>
        private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase.Types.TextMatch> _repeated_matches_codec
            = pb::FieldCodec.ForMessage(26, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase.Types.TextMatch.Parser);
        /// <summary>
        /// Read-only reference. Callers change the matches in place through Matches.
        /// </summary>
        private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase.Types.TextMatch> matches_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase.Types.TextMatch>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase.Types.TextMatch> Matches {
          get { return matches_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as NounPhrase);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(NounPhrase other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Phrase, Count, the ordered Matches and the unknown fields must all match for equality.
          if (Phrase != other.Phrase) return false;
          if (Count != other.Count) return false;
          // Compares TextMatch elements pairwise and in order.
          if(!matches_.Equals(other.matches_)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          // As in Concept, default values add nothing to the hash, keeping it consistent with
          // Equals.
          if (Phrase.Length != 0) hash ^= Phrase.GetHashCode();
          if (Count != 0) hash ^= Count.GetHashCode();
          hash ^= matches_.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Phrase.Length != 0) {
            // Tag 10 is field 1 as a length-delimited string.
            output.WriteRawTag(10);
            output.WriteString(Phrase);
          }
          if (Count != 0) {
            // Tag 16 is field 2 as a varint.
            output.WriteRawTag(16);
            output.WriteInt32(Count);
          }
          // Each TextMatch is written as tag 26, then its CalculateSize-based length, then its
          // body.
          matches_.WriteTo(ref output, _repeated_matches_codec);
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (Phrase.Length != 0) {
            // For example, "red car" takes 1 tag byte, 1 length byte and 7 bytes, giving 9.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Phrase);
          }
          if (Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
          }
          // Includes every element's tag, length prefix and body.
          size += matches_.CalculateSize(_repeated_matches_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(NounPhrase other) {
          // Merging from null does nothing.
          if (other == null) {
            return;
          }
          // An empty Phrase in the source never clears this one.
          if (other.Phrase.Length != 0) {
            Phrase = other.Phrase;
          }
          if (other.Count != 0) {
            Count = other.Count;
          }
          // The source's matches are appended after the existing ones.
          matches_.Add(other.matches_);
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          // Stops at an end-group tag and leaves it to the enclosing reader.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Preserves fields this type does not know so they can be written back out.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                Phrase = input.ReadString();
                break;
              }
              case 16: {
                Count = input.ReadInt32();
                break;
              }
              case 26: {
                // Each occurrence adds one TextMatch to the end of the list.
                matches_.AddEntriesFrom(ref input, _repeated_matches_codec);
                break;
              }
            }
          }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the NounPhrase message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static class Types {
          /// <summary>
          /// A match of the "phrase" within a document.
          /// </summary>
          [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
          public sealed class TextMatch : pb::IMessage<TextMatch>
              , pb::IBufferMessage
          {
            /// <summary>
            /// Factory for empty TextMatch instances, used when NounPhrase reads its repeated
            /// matches.
            /// </summary>
            private static readonly pb::MessageParser<TextMatch> _parser = new pb::MessageParser<TextMatch>(() => new TextMatch());
            /// <summary>
            /// Holds unrecognised fields. It is null until one is seen.
            /// </summary>
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pb::MessageParser<TextMatch> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pbr::MessageDescriptor Descriptor {
              // First nested type of NounPhrase. The index tracks the declaration order in the
              // descriptor.
              get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public TextMatch() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public TextMatch(TextMatch other) : this() {
              documentGuid_ = other.documentGuid_;
              // Each Range is cloned when present and left null when absent, so the copy shares no
              // mutable Range with the source.
              matchRange_ = other.matchRange_ != null ? other.matchRange_.Clone() : null;
              extendedRange_ = other.extendedRange_ != null ? other.extendedRange_.Clone() : null;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public TextMatch Clone() {
              return new TextMatch(this);
            }

            /// <summary>Field number for the "document_guid" field.</summary>
            public const int DocumentGuidFieldNumber = 1;
            /// <summary>
            /// Defaults to "" and is omitted on the wire when empty. The setter throws on null.
            /// </summary>
            private string documentGuid_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public string DocumentGuid {
              get { return documentGuid_; }
              set {
                documentGuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "match_range" field.</summary>
            public const int MatchRangeFieldNumber = 2;
            /// <summary>
            /// Unlike the string field, there is no default instance. Null means absent, and an
            /// empty Range that is set still counts as present.
            /// </summary>
            private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Range matchRange_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Range MatchRange {
              get { return matchRange_; }
              set {
                // No null check and no copy: the assigned Range is stored by reference, so later
                // changes to it show through this message.
                matchRange_ = value;
              }
            }

            /// <summary>Field number for the "extended_range" field.</summary>
            public const int ExtendedRangeFieldNumber = 3;
            private global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Range extendedRange_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Range ExtendedRange {
              get { return extendedRange_; }
              set {
                extendedRange_ = value;
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override bool Equals(object other) {
              return Equals(other as TextMatch);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public bool Equals(TextMatch other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              if (DocumentGuid != other.DocumentGuid) return false;
              // object.Equals treats two nulls as equal. An unset range does not equal a set but
              // empty Range, so presence takes part in equality.
              if (!object.Equals(MatchRange, other.MatchRange)) return false;
              if (!object.Equals(ExtendedRange, other.ExtendedRange)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override int GetHashCode() {
              int hash = 1;
              if (DocumentGuid.Length != 0) hash ^= DocumentGuid.GetHashCode();
              // A null range adds nothing. A present range adds its own hash, consistent with the
              // presence-aware Equals.
              if (matchRange_ != null) hash ^= MatchRange.GetHashCode();
              if (extendedRange_ != null) hash ^= ExtendedRange.GetHashCode();
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override string ToString() {
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void WriteTo(pb::CodedOutputStream output) {
              output.WriteRawMessage(this);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              if (DocumentGuid.Length != 0) {
                // Tag 10 is field 1 as a length-delimited string.
                output.WriteRawTag(10);
                output.WriteString(DocumentGuid);
              }
              if (matchRange_ != null) {
                // Tag 18 is field 2 as a length-delimited embedded message, (2 << 3) | 2.
                output.WriteRawTag(18);
                // WriteMessage writes the Range's length and then its bytes. An empty Range still
                // writes the tag and a zero length, so its presence survives a round trip.
                output.WriteMessage(MatchRange);
              }
              if (extendedRange_ != null) {
                // Tag 26 is field 3, also an embedded message.
                output.WriteRawTag(26);
                output.WriteMessage(ExtendedRange);
              }
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public int CalculateSize() {
              int size = 0;
              if (DocumentGuid.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(DocumentGuid);
              }
              if (matchRange_ != null) {
                // ComputeMessageSize already counts the length prefix. The extra 1 is the tag
                // byte.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(MatchRange);
              }
              if (extendedRange_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExtendedRange);
              }
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void MergeFrom(TextMatch other) {
              if (other == null) {
                return;
              }
              // A non-empty identifier in the source replaces this one. An empty one leaves it
              // unchanged.
              if (other.DocumentGuid.Length != 0) {
                DocumentGuid = other.DocumentGuid;
              }
              if (other.matchRange_ != null) {
                // Creates this message's own Range before merging, so it never shares the source's
                // instance. The source's set fields are then merged into it field by field.
                if (matchRange_ == null) {
                  MatchRange = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Range();
                }
                MatchRange.MergeFrom(other.MatchRange);
              }
              if (other.extendedRange_ != null) {
                if (extendedRange_ == null) {
                  ExtendedRange = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Range();
                }
                // Merges in the same field-by-field way as MatchRange. Existing values in this
                // ExtendedRange that the source leaves unset are kept.
                ExtendedRange.MergeFrom(other.ExtendedRange);
              }
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void MergeFrom(pb::CodedInputStream input) {
              input.ReadRawMessage(this);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              while ((tag = input.ReadTag()) != 0) {
              // An end-group tag ends this message's parse. The enclosing reader deals with it.
              if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
              }
              switch(tag) {
                  default:
                    // Tags that do not match 10, 18 or 26 are stored rather than rejected.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  case 10: {
                    DocumentGuid = input.ReadString();
                    break;
                  }
                  case 18: {
                    // When field 2 appears more than once, each occurrence is merged into the same
                    // Range instead of replacing it.
                    if (matchRange_ == null) {
                      MatchRange = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Range();
                    }
                    input.ReadMessage(MatchRange);
                    break;
                  }
                  case 26: {
                    if (extendedRange_ == null) {
                      ExtendedRange = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Range();
                    }
                    // ReadMessage reads the length prefix and parses within that limit into the
                    // existing or newly created Range.
                    input.ReadMessage(ExtendedRange);
                    break;
                  }
                }
              }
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
