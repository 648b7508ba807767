/*
 * Holds one term of a parsed document as a protobuf message with five fields: lemma text, an
 * optional CodeUnitRange, the original text, a PartOfSpeech tag and an optional
 * MachineLearningModel. Serialization runs through CalculateSize and InternalWriteTo, which both
 * skip default values (empty strings, PartOfSpeech.Unknown, null submessages), while
 * InternalMergeFrom reads the same tags back in. Tags with no matching field are kept in
 * _unknownFields and written out again. MergeFrom(Lexeme) copies only non-default values and
 * merges submessages recursively. Clone deep-copies submessages, and Equals and GetHashCode cover
 * every field plus the unknown ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.Common.MachineLearning {

  /// <summary>
  /// Object representing the different ways, the Machine Learning Models completeLexemeList functions, categorize the Terms of a parsed document. Typically, a minimal
  /// content oriented method is used, which only communicates the lemma (content) of the term, whereas more powerful algorithms also include the type of the term (
  /// partOfSpeech) and other informative functions like the original form (original) or the code unit range within the text as the lexeme has been found to support
  /// later, since the subsitution of synonyms, could disrupt the spatial position of the lexeme, within the overlapping text.
  /// </summary>
  public sealed class Lexeme : pb::IMessage<Lexeme>, pb::IBufferMessage {
    /// <summary>
    /// One shared parser for all callers; its factory builds an empty Lexeme that the parse then
    /// fills through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<Lexeme> _parser = new pb::MessageParser<Lexeme>(() => new Lexeme());
    /// <summary>
    /// Stays null until a tag with no matching case is read or merged in, so fields not declared
    /// here survive a read-then-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Lexeme> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the entry at index 5 of NlpReflection's message types; reflection-based features
      // such as the JSON formatting used by ToString depend on this descriptor.
      get { return global::RENVETIX.ElsaTia.Common.MachineLearning.NlpReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Lexeme() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Lexeme(Lexeme other) : this() {
      // Strings and the enum are assigned directly, since they are immutable or values; Range, the
      // model and the unknown field set are cloned so the copy shares no mutable object with its
      // source.
      content_ = other.content_;
      range_ = other.range_ != null ? other.range_.Clone() : null;
      original_ = other.original_;
      partOfSpeech_ = other.partOfSpeech_;
      usedMachineLearningModel_ = other.usedMachineLearningModel_ != null ? other.usedMachineLearningModel_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Lexeme Clone() {
      return new Lexeme(this);
    }

    /// <summary>
    /// Field number for the "content" field.
    /// </summary>
    public const int ContentFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null, and the setter rejects null, so the
    /// Content.Length checks below never meet a null.
    /// </summary>
    private string content_ = "";
    /// <summary>
    /// The lemma of the term.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Content {
      get { return content_; }
      set {
        // Passing null throws ArgumentNullException; assigning an empty string is how the field is
        // cleared, because an empty Content is never written.
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field number for the "range" field.
    /// </summary>
    public const int RangeFieldNumber = 2;
    /// <summary>
    /// A null here means the range is absent; the setter accepts null, which clears it and drops
    /// field 2 from the output.
    /// </summary>
    private global::RENVETIX.ElsaTia.Common.MachineLearning.CodeUnitRange range_;
    /// <summary>
    /// The code unit range the lemma is referring to.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.Common.MachineLearning.CodeUnitRange Range {
      get { return range_; }
      set {
        range_ = value;
      }
    }

    /// <summary>
    /// Field number for the "original" field.
    /// </summary>
    public const int OriginalFieldNumber = 3;
    private string original_ = "";
    /// <summary>
    /// The lemma in its original form. For example - not using negation prefixes (what might lead to misinterpretations of the term).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Original {
      get { return original_; }
      set {
        original_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field number for the "partOfSpeech" field.
    /// </summary>
    public const int PartOfSpeechFieldNumber = 4;
    /// <summary>
    /// The code below treats PartOfSpeech.Unknown as not set, so a lexeme tagged Unknown writes no
    /// field 4 and compares like one that never had a tag.
    /// </summary>
    private global::RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech partOfSpeech_;
    /// <summary>
    /// Part of speech tag, of the term like noun, verb, adjective, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech PartOfSpeech {
      get { return partOfSpeech_; }
      set {
        partOfSpeech_ = value;
      }
    }

    /// <summary>
    /// Field number for the "usedMachineLearningModel" field.
    /// </summary>
    public const int UsedMachineLearningModelFieldNumber = 5;
    /// <summary>
    /// A null here means no model is recorded, and field 5 is then left out when writing.
    /// </summary>
    private global::RENVETIX.ElsaTia.Common.MachineLearning.MachineLearningModel usedMachineLearningModel_;
    /// <summary>
    /// Machine learning model used to create the parsed lexeme.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.Common.MachineLearning.MachineLearningModel UsedMachineLearningModel {
      get { return usedMachineLearningModel_; }
      set {
        usedMachineLearningModel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Lexeme);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Lexeme other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same-instance shortcut skips the field-by-field comparison below.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Content != other.Content) return false;
      // object.Equals handles null on either side, so two lexemes without a range are equal here,
      // while one with a range and one without are not.
      if (!object.Equals(Range, other.Range)) return false;
      if (Original != other.Original) return false;
      if (PartOfSpeech != other.PartOfSpeech) return false;
      if (!object.Equals(UsedMachineLearningModel, other.UsedMachineLearningModel)) return false;
      // Unknown fields take part in equality, so two lexemes with identical known fields but
      // different leftover unknown data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only non-default fields, which keeps it consistent with
      // Equals; for example, a lexeme with only Content set hashes to 1 ^ Content.GetHashCode().
      int hash = 1;
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      if (range_ != null) hash ^= Range.GetHashCode();
      if (Original.Length != 0) hash ^= Original.GetHashCode();
      if (PartOfSpeech != global::RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech.Unknown) hash ^= PartOfSpeech.GetHashCode();
      if (usedMachineLearningModel_ != null) hash ^= UsedMachineLearningModel.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Returns the message's JSON form, meant for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage hands the work to InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Content.Length != 0) {
        // Each tag is the field number shifted left by three, OR'd with the wire type: 10 is field
        // 1 with wire type 2 (length-delimited), and 18, 26 and 42 follow the same scheme for
        // fields 2, 3 and 5.
        output.WriteRawTag(10);
        output.WriteString(Content);
      }
      if (range_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Range);
      }
      if (Original.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Original);
      }
      if (PartOfSpeech != global::RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech.Unknown) {
        // 32 is field 4 shifted left by three with wire type 0, because the enum is encoded as a
        // varint.
        output.WriteRawTag(32);
        // The enum is written as its integer value, so numbers outside the declared members still
        // serialize.
        output.WriteEnum((int) PartOfSpeech);
      }
      if (usedMachineLearningModel_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(UsedMachineLearningModel);
      }
      // Unknown fields are written after the known ones, in the form they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // This must count exactly the bytes InternalWriteTo emits, using the same skip conditions in
      // the same order, because callers size their buffers from it.
      int size = 0;
      if (Content.Length != 0) {
        // The 1 is the tag byte, since every field number here is below 16; for example, Content
        // "cat" adds 1 + (1 length byte + 3 characters) = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (range_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Range);
      }
      if (Original.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Original);
      }
      if (PartOfSpeech != global::RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech.Unknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PartOfSpeech);
      }
      if (usedMachineLearningModel_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UsedMachineLearningModel);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Lexeme other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // An empty Content in the other message does not clear this one, so a merge can set values
      // but never reset them to defaults.
      if (other.Content.Length != 0) {
        Content = other.Content;
      }
      if (other.range_ != null) {
        // A missing target submessage is created first, then the two are merged field by field
        // instead of the whole range being replaced.
        if (range_ == null) {
          Range = new global::RENVETIX.ElsaTia.Common.MachineLearning.CodeUnitRange();
        }
        Range.MergeFrom(other.Range);
      }
      if (other.Original.Length != 0) {
        Original = other.Original;
      }
      if (other.PartOfSpeech != global::RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech.Unknown) {
        PartOfSpeech = other.PartOfSpeech;
      }
      if (other.usedMachineLearningModel_ != null) {
        if (usedMachineLearningModel_ == null) {
          UsedMachineLearningModel = new global::RENVETIX.ElsaTia.Common.MachineLearning.MachineLearningModel();
        }
        UsedMachineLearningModel.MergeFrom(other.UsedMachineLearningModel);
      }
      // The other message's unknown fields are added to this message's own rather than replacing
      // them.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage hands the work to InternalMergeFrom, which fills this instance in place, on
      // top of any values it already holds.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of this message's input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unmatched tag goes here, including a declared field number that arrives with a
            // different wire type than the cases below expect.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If field 1 appears more than once, the last occurrence wins.
            Content = input.ReadString();
            break;
          }
          case 18: {
            // A second occurrence of field 2 merges into the Range already read instead of
            // replacing it.
            if (range_ == null) {
              Range = new global::RENVETIX.ElsaTia.Common.MachineLearning.CodeUnitRange();
            }
            input.ReadMessage(Range);
            break;
          }
          case 26: {
            Original = input.ReadString();
            break;
          }
          case 32: {
            // The integer read is cast directly, so a value not declared in PartOfSpeech is kept
            // as its raw number.
            PartOfSpeech = (global::RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech) input.ReadEnum();
            break;
          }
          case 42: {
            // As with Range, a repeated field 5 is merged into the existing model object.
            if (usedMachineLearningModel_ == null) {
              UsedMachineLearningModel = new global::RENVETIX.ElsaTia.Common.MachineLearning.MachineLearningModel();
            }
            input.ReadMessage(UsedMachineLearningModel);
            break;
          }
        }
      }
    }
  }
}

#endregion
