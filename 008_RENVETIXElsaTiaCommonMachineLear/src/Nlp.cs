/*
 * Defines three protobuf message types. Concept holds a noun, a count and a list of NounPhrase
 * messages. Affection holds a lexeme, a count and a list of AffectionPhrase messages. Aspect holds
 * a lexeme, two flags and a list of Affection messages, so Aspect nests Affection. Each type
 * serializes through the Google.Protobuf buffer interfaces: the public WriteTo and
 * MergeFrom(CodedInputStream) hand off to InternalWriteTo and InternalMergeFrom, and CalculateSize
 * must predict exactly the bytes InternalWriteTo emits. Scalars follow proto3 defaults, so empty
 * strings, zero and false are never written, hashed or copied by a merge, and unrecognized tags
 * are kept and written back after the known fields.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace RENVETIX.ElsaTia.Common.MachineLearning {

  #region Messages
  /// <summary>
  /// Maps field 1 to Noun (tag 10), field 2 to Count (tag 16) and field 3 to the NounPhrases list
  /// (tag 26); the same tag numbers must agree across the writing, sizing and reading methods
  /// below.
  /// </summary>
  public sealed class Concept : pb::IMessage<Concept>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Its factory gives every parse a fresh Concept for InternalMergeFrom to fill, so parsed
    /// messages never share field state with each other.
    /// </summary>
    private static readonly pb::MessageParser<Concept> _parser = new pb::MessageParser<Concept>(() => new Concept());
    /// <summary>
    /// Stays null until a tag this type does not handle is read, so every method that touches it
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Concept> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 picks this type's entry from the file descriptor's message list; if messages are
      // reordered there, this index must follow, or reflection and JSON output will describe the
      // wrong message.
      get { return global::RENVETIX.ElsaTia.Common.MachineLearning.NlpReflection.Descriptor.MessageTypes[8]; }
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
      // Strings are immutable, so sharing the reference is enough; the list is cloned so that
      // adding or removing entries on the copy leaves the source list unchanged.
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
    /// Starts as an empty string rather than null so the Length checks elsewhere never throw; the
    /// setter keeps that rule by rejecting null with an ArgumentNullException.
    /// </summary>
    private string noun_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Noun {
      get { return noun_; }
      set {
        noun_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "nounPhrases" field.</summary>
    public const int NounPhrasesFieldNumber = 3;
    /// <summary>
    /// Tag 26 is the field number shifted left three bits plus wire type 2 (length-delimited): 3 *
    /// 8 + 2 = 26, and each list element is written as its own tagged, length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.Common.MachineLearning.NounPhrase> _repeated_nounPhrases_codec
        = pb::FieldCodec.ForMessage(26, global::RENVETIX.ElsaTia.Common.MachineLearning.NounPhrase.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers can change its contents but never
    /// replace it; merges and parses append to this same instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.Common.MachineLearning.NounPhrase> nounPhrases_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.Common.MachineLearning.NounPhrase>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::RENVETIX.ElsaTia.Common.MachineLearning.NounPhrase> NounPhrases {
      get { return nounPhrases_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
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
      // String inequality here is an ordinal value comparison, and list equality checks elements
      // pairwise in order, so the same phrases in a different order make two Concepts unequal.
      if (Noun != other.Noun) return false;
      if (Count != other.Count) return false;
      if(!nounPhrases_.Equals(other.nounPhrases_)) return false;
      // The static object.Equals treats two null unknown-field sets as equal, so messages that
      // never saw unknown tags compare by their known fields alone.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Fields at their default value are skipped, which keeps the hash consistent with Equals;
      // for example, a Concept with Noun "" and Count 0 hashes only its list and any unknown
      // fields.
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
      // Goes through the buffer-based path, which ends in InternalWriteTo below, so all byte
      // layout lives in that one method.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Proto3 omits defaults because a reader treats a missing field as its default, so an empty
      // Noun still reads back as empty.
      if (Noun.Length != 0) {
        // 10 = field 1 shifted left three bits plus wire type 2, the length-delimited string that
        // WriteString follows with its UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(Noun);
      }
      if (Count != 0) {
        // 16 = field 2 shifted left three bits plus wire type 0, a varint.
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
      nounPhrases_.WriteTo(ref output, _repeated_nounPhrases_codec);
      // Unknown fields are written after all known ones, so their content survives a round trip
      // even though their position among the known fields may not.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo byte for byte, or length prefixes of enclosing messages go
      // wrong; for example, Noun "cat" costs 1 tag + 1 length + 3 = 5 bytes, Count 300 costs 1 + 2
      // = 3, and any negative Count costs 1 + 10 because int32 varints are sign-extended to 64
      // bits.
      int size = 0;
      if (Noun.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Noun);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      size += nounPhrases_.CalculateSize(_repeated_nounPhrases_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Concept other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Defaults in the source never overwrite, so a merge cannot clear a value: if this Count is
      // 5 and the other's is 0, Count stays 5, while a non-empty Noun replaces the current one.
      if (other.Noun.Length != 0) {
        Noun = other.Noun;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      // The lists are concatenated, not replaced, so merging two Concepts with two phrases each
      // leaves four.
      nounPhrases_.Add(other.nounPhrases_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 when the input, or the current nested message, is used up, which is what
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any unlisted tag is stored rather than rejected, including a known field number with
          // an unexpected wire type: field 2 sent as length-delimited (tag 18) lands here and
          // leaves Count untouched.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // If the same scalar tag appears twice, each read overwrites the last, so the final
          // occurrence wins.
          case 10: {
            Noun = input.ReadString();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            break;
          }
          case 26: {
            // Each tag 26 adds one NounPhrase, so entries accumulate across occurrences and also
            // on top of any entries already in an existing instance.
            nounPhrases_.AddEntriesFrom(ref input, _repeated_nounPhrases_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Same layout and rules as Concept with Lexeme in place of Noun: field 1 Lexeme (tag 10), field
  /// 2 Count (tag 16) and field 3 the AffectionPhrases list (tag 26); Aspect stores these messages
  /// in its own list.
  /// </summary>
  public sealed class Affection : pb::IMessage<Affection>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<Affection> _parser = new pb::MessageParser<Affection>(() => new Affection());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Affection> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 ties this class to its position in the file descriptor's message list and must
      // track any reordering there.
      get { return global::RENVETIX.ElsaTia.Common.MachineLearning.NlpReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Affection() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Affection(Affection other) : this() {
      lexeme_ = other.lexeme_;
      count_ = other.count_;
      // The cloned list gives the copy its own collection, so changes to its entries list do not
      // show up in the source message.
      affectionPhrases_ = other.affectionPhrases_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Affection Clone() {
      return new Affection(this);
    }

    /// <summary>Field number for the "lexeme" field.</summary>
    public const int LexemeFieldNumber = 1;
    private string lexeme_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Lexeme {
      get { return lexeme_; }
      set {
        lexeme_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "affectionPhrases" field.</summary>
    public const int AffectionPhrasesFieldNumber = 3;
    /// <summary>
    /// Tag 26 again comes from 3 * 8 + 2, field 3 length-delimited, and this codec serves writing,
    /// sizing and parsing alike.
    /// </summary>
    private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.Common.MachineLearning.AffectionPhrase> _repeated_affectionPhrases_codec
        = pb::FieldCodec.ForMessage(26, global::RENVETIX.ElsaTia.Common.MachineLearning.AffectionPhrase.Parser);
    private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.Common.MachineLearning.AffectionPhrase> affectionPhrases_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.Common.MachineLearning.AffectionPhrase>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::RENVETIX.ElsaTia.Common.MachineLearning.AffectionPhrase> AffectionPhrases {
      get { return affectionPhrases_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Affection);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Affection other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Lexeme != other.Lexeme) return false;
      if (Count != other.Count) return false;
      if(!affectionPhrases_.Equals(other.affectionPhrases_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at default values are left out of the hash, so a message whose Lexeme is "" and
      // Count is 0 depends only on its list and unknown fields.
      if (Lexeme.Length != 0) hash ^= Lexeme.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      hash ^= affectionPhrases_.GetHashCode();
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
      // An empty Lexeme and zero Count are skipped, so a fresh Affection with an empty list writes
      // zero bytes.
      if (Lexeme.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Lexeme);
      }
      if (Count != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
      affectionPhrases_.WriteTo(ref output, _repeated_affectionPhrases_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Lexeme.Length != 0) {
        // For example, Lexeme "joy" costs 1 tag + 1 length + 3 = 5 bytes, and each list element
        // adds a tag, a length varint and its own size.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Lexeme);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      size += affectionPhrases_.CalculateSize(_repeated_affectionPhrases_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Affection other) {
      if (other == null) {
        return;
      }
      // As in Concept, only non-default source values overwrite, and the phrase list below is
      // appended rather than replaced.
      if (other.Lexeme.Length != 0) {
        Lexeme = other.Lexeme;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      affectionPhrases_.Add(other.affectionPhrases_);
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
        switch(tag) {
          default:
            // Unrecognized tags are kept so they are written again by InternalWriteTo instead of
            // being lost.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Lexeme = input.ReadString();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            break;
          }
          case 26: {
            // Each tag 26 appends one AffectionPhrase to the existing list.
            affectionPhrases_.AddEntriesFrom(ref input, _repeated_affectionPhrases_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Maps field 1 to Lexeme (tag 10), field 2 to IsNoun (tag 16), field 3 to IsVerb (tag 24) and
  /// field 4 to the Affections list (tag 34); nothing here stops both flags from being true at
  /// once.
  /// </summary>
  public sealed class Aspect : pb::IMessage<Aspect>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<Aspect> _parser = new pb::MessageParser<Aspect>(() => new Aspect());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Aspect> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 ties this class to its position in the file descriptor's message list.
      get { return global::RENVETIX.ElsaTia.Common.MachineLearning.NlpReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Aspect() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Aspect(Aspect other) : this() {
      lexeme_ = other.lexeme_;
      isNoun_ = other.isNoun_;
      isVerb_ = other.isVerb_;
      // The Affections list is cloned, so adding or removing entries on the copy leaves the
      // source's list unchanged.
      affections_ = other.affections_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Aspect Clone() {
      return new Aspect(this);
    }

    /// <summary>Field number for the "lexeme" field.</summary>
    public const int LexemeFieldNumber = 1;
    private string lexeme_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Lexeme {
      get { return lexeme_; }
      set {
        lexeme_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "isNoun" field.</summary>
    public const int IsNounFieldNumber = 2;
    private bool isNoun_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsNoun {
      get { return isNoun_; }
      set {
        isNoun_ = value;
      }
    }

    /// <summary>Field number for the "isVerb" field.</summary>
    public const int IsVerbFieldNumber = 3;
    private bool isVerb_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsVerb {
      get { return isVerb_; }
      set {
        isVerb_ = value;
      }
    }

    /// <summary>Field number for the "affections" field.</summary>
    public const int AffectionsFieldNumber = 4;
    /// <summary>
    /// 34 = 4 * 8 + 2, field 4 length-delimited, one tagged, length-prefixed Affection per element.
    /// </summary>
    private static readonly pb::FieldCodec<global::RENVETIX.ElsaTia.Common.MachineLearning.Affection> _repeated_affections_codec
        = pb::FieldCodec.ForMessage(34, global::RENVETIX.ElsaTia.Common.MachineLearning.Affection.Parser);
    private readonly pbc::RepeatedField<global::RENVETIX.ElsaTia.Common.MachineLearning.Affection> affections_ = new pbc::RepeatedField<global::RENVETIX.ElsaTia.Common.MachineLearning.Affection>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::RENVETIX.ElsaTia.Common.MachineLearning.Affection> Affections {
      get { return affections_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Aspect);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Aspect other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Lexeme != other.Lexeme) return false;
      if (IsNoun != other.IsNoun) return false;
      if (IsVerb != other.IsVerb) return false;
      if(!affections_.Equals(other.affections_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Lexeme.Length != 0) hash ^= Lexeme.GetHashCode();
      // A flag counts toward the hash only when true, matching the rule that false is the
      // unwritten default.
      if (IsNoun != false) hash ^= IsNoun.GetHashCode();
      if (IsVerb != false) hash ^= IsVerb.GetHashCode();
      hash ^= affections_.GetHashCode();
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
      if (Lexeme.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Lexeme);
      }
      // Only true is written, as the one-byte varint 1 after the tag; false is implied by absence.
      if (IsNoun != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsNoun);
      }
      if (IsVerb != false) {
        // 24 = field 3 shifted left three bits plus wire type 0.
        output.WriteRawTag(24);
        output.WriteBool(IsVerb);
      }
      affections_.WriteTo(ref output, _repeated_affections_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Lexeme.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Lexeme);
      }
      if (IsNoun != false) {
        // One tag byte plus one value byte, a constant because a true bool always encodes as the
        // single byte 1.
        size += 1 + 1;
      }
      if (IsVerb != false) {
        size += 1 + 1;
      }
      // Each nested Affection adds a tag byte, a length varint and its own CalculateSize, so an
      // error in Affection's sizing also corrupts this total.
      size += affections_.CalculateSize(_repeated_affections_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Aspect other) {
      if (other == null) {
        return;
      }
      if (other.Lexeme.Length != 0) {
        Lexeme = other.Lexeme;
      }
      // A merge can set a flag to true but never clear it back to false, since a false source
      // value is treated as absent.
      if (other.IsNoun != false) {
        IsNoun = other.IsNoun;
      }
      if (other.IsVerb != false) {
        IsVerb = other.IsVerb;
      }
      affections_.Add(other.affections_);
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
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Lexeme = input.ReadString();
            break;
          }
          case 16: {
            IsNoun = input.ReadBool();
            break;
          }
          // Tag 24 is IsVerb read as a varint; a later occurrence overwrites an earlier one.
          case 24: {
            IsVerb = input.ReadBool();
            break;
          }
          case 34: {
            // Each tag 34 parses one nested Affection through its own parser and appends it, so
            // affections read earlier are kept.
            affections_.AddEntriesFrom(ref input, _repeated_affections_codec);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
