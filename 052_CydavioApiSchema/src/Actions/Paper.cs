/*
 * Holds one paper record as a Protocol Buffers message and moves it to and from the binary wire
 * format. The record carries identifiers, bibliographic text, an author list, a relevance score
 * and reason, a confidence level, source and referenced-work lists, a citation count, a known flag
 * and a nested ExternalIds message. Writing runs WriteTo, then WriteRawMessage, then
 * InternalWriteTo; reading runs MergeFrom(CodedInputStream), then ReadRawMessage, then
 * InternalMergeFrom, and CalculateSize must predict exactly the bytes the writer emits. Scalar and
 * string fields at their default (empty, zero, false, Strong) are left off the wire and skipped by
 * merge, hash and size, so a default and an absent value cannot be told apart. Tags the parser
 * does not recognise are kept and written back out after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Cydavio.Api.Schema.Actions {

  #region Messages
  /// <summary>
  /// The debugger shows the JSON text from ToString; the class implements both the stream-based
  /// IMessage path and the span-based IBufferMessage path, and the second does the real work.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class Paper : pb::IMessage<Paper>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser for all callers; its factory hands each parse a fresh empty Paper, which
    /// InternalMergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<Paper> _parser = new pb::MessageParser<Paper>(() => new Paper());
    /// <summary>
    /// Stays null until the first unrecognised field is read; every use below either checks for
    /// null or goes through UnknownFieldSet's static helpers, which accept it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Paper> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is picked by position from the schema reflection's message list, so it
      // depends on the order of messages in that descriptor.
      get { return global::Cydavio.Api.Schema.ServicesGenReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Paper() {
    }

    /// <summary>
    /// Strings are immutable and can be shared, but the three repeated lists are cloned so that
    /// adding to the copy leaves the source untouched; ExternalIds is cloned only when set, so an
    /// unset source gives an unset copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Paper(Paper other) : this() {
      id_ = other.id_;
      title_ = other.title_;
      authors_ = other.authors_.Clone();
      year_ = other.year_;
      journal_ = other.journal_;
      doi_ = other.doi_;
      abstract_ = other.abstract_;
      openAccessUrl_ = other.openAccessUrl_;
      landingPageUrl_ = other.landingPageUrl_;
      relevanceScore_ = other.relevanceScore_;
      relevanceReason_ = other.relevanceReason_;
      confidence_ = other.confidence_;
      sources_ = other.sources_.Clone();
      citationCount_ = other.citationCount_;
      alreadyKnown_ = other.alreadyKnown_;
      externalIds_ = other.externalIds_ != null ? other.externalIds_.Clone() : null;
      referencedWorks_ = other.referencedWorks_.Clone();
      // Unknown fields are copied too, so a clone serialises to the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Paper Clone() {
      return new Paper(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Strings start as empty rather than null, and every string setter rejects null with
    /// ArgumentNullException, so the Length checks in hashing, sizing and writing never meet a
    /// null.
    /// </summary>
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "title" field.</summary>
    public const int TitleFieldNumber = 2;
    private string title_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Title {
      get { return title_; }
      set {
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "authors" field.</summary>
    public const int AuthorsFieldNumber = 3;
    /// <summary>
    /// Codec for author entries: 26 is the wire tag for field 3 with the length-delimited wire type
    /// (3 &lt;&lt; 3 | 2), written once before each string.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_authors_codec
        = pb::FieldCodec.ForString(26);
    /// <summary>
    /// Readonly with no setter: callers change authors by editing this list in place, and merging
    /// appends to it instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<string> authors_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> Authors {
      get { return authors_; }
    }

    /// <summary>Field number for the "year" field.</summary>
    public const int YearFieldNumber = 4;
    /// <summary>
    /// Zero is the default and is never written, so a year of 0 and no year at all read back the
    /// same.
    /// </summary>
    private int year_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Year {
      get { return year_; }
      set {
        year_ = value;
      }
    }

    /// <summary>Field number for the "journal" field.</summary>
    public const int JournalFieldNumber = 5;
    private string journal_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Journal {
      get { return journal_; }
      set {
        journal_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "doi" field.</summary>
    public const int DoiFieldNumber = 6;
    private string doi_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Doi {
      get { return doi_; }
      set {
        doi_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "abstract" field.</summary>
    public const int AbstractFieldNumber = 7;
    private string abstract_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Abstract {
      get { return abstract_; }
      set {
        abstract_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "open_access_url" field.</summary>
    public const int OpenAccessUrlFieldNumber = 8;
    private string openAccessUrl_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string OpenAccessUrl {
      get { return openAccessUrl_; }
      set {
        openAccessUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "landing_page_url" field.</summary>
    public const int LandingPageUrlFieldNumber = 9;
    private string landingPageUrl_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string LandingPageUrl {
      get { return landingPageUrl_; }
      set {
        landingPageUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "relevance_score" field.</summary>
    public const int RelevanceScoreFieldNumber = 10;
    /// <summary>
    /// Compared bitwise in Equals and written as 8 fixed bytes under tag 81, which is field 10 with
    /// the 64-bit wire type (10 &lt;&lt; 3 | 1).
    /// </summary>
    private double relevanceScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double RelevanceScore {
      get { return relevanceScore_; }
      set {
        relevanceScore_ = value;
      }
    }

    /// <summary>Field number for the "relevance_reason" field.</summary>
    public const int RelevanceReasonFieldNumber = 11;
    private string relevanceReason_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string RelevanceReason {
      get { return relevanceReason_; }
      set {
        relevanceReason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "confidence" field.</summary>
    public const int ConfidenceFieldNumber = 12;
    /// <summary>
    /// Starts at Strong, whose value is 0, which is why Strong is never written and a paper with no
    /// confidence on the wire reads back as Strong.
    /// </summary>
    private global::Cydavio.Api.Schema.Actions.Paper.Types.Confidence confidence_ = global::Cydavio.Api.Schema.Actions.Paper.Types.Confidence.Strong;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Cydavio.Api.Schema.Actions.Paper.Types.Confidence Confidence {
      get { return confidence_; }
      set {
        confidence_ = value;
      }
    }

    /// <summary>Field number for the "sources" field.</summary>
    public const int SourcesFieldNumber = 13;
    /// <summary>
    /// 106 is field 13 with the length-delimited wire type (13 &lt;&lt; 3 | 2), so each source
    /// string gets its own tag.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_sources_codec
        = pb::FieldCodec.ForString(106);
    private readonly pbc::RepeatedField<string> sources_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> Sources {
      get { return sources_; }
    }

    /// <summary>Field number for the "citation_count" field.</summary>
    public const int CitationCountFieldNumber = 14;
    private int citationCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CitationCount {
      get { return citationCount_; }
      set {
        citationCount_ = value;
      }
    }

    /// <summary>Field number for the "already_known" field.</summary>
    public const int AlreadyKnownFieldNumber = 15;
    private bool alreadyKnown_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool AlreadyKnown {
      get { return alreadyKnown_; }
      set {
        alreadyKnown_ = value;
      }
    }

    /// <summary>Field number for the "external_ids" field.</summary>
    public const int ExternalIdsFieldNumber = 16;
    /// <summary>
    /// Null means unset; unlike the scalar fields, a non-null ExternalIds with nothing in it is
    /// still written, as a zero-length message.
    /// </summary>
    private global::Cydavio.Api.Schema.Actions.ExternalIds externalIds_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Cydavio.Api.Schema.Actions.ExternalIds ExternalIds {
      get { return externalIds_; }
      set {
        externalIds_ = value;
      }
    }

    /// <summary>Field number for the "referenced_works" field.</summary>
    public const int ReferencedWorksFieldNumber = 17;
    /// <summary>
    /// 138 is field 17 with the length-delimited wire type; from field 16 upward the tag needs two
    /// varint bytes, which the codec counts in both size and write.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_referencedWorks_codec
        = pb::FieldCodec.ForString(138);
    private readonly pbc::RepeatedField<string> referencedWorks_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> ReferencedWorks {
      get { return referencedWorks_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Anything that is not a Paper becomes null through the cast and so compares unequal.
      return Equals(other as Paper);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Paper other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order and the first difference ends the check; repeated
      // lists must match element by element in the same order.
      if (Id != other.Id) return false;
      if (Title != other.Title) return false;
      if(!authors_.Equals(other.authors_)) return false;
      if (Year != other.Year) return false;
      if (Journal != other.Journal) return false;
      if (Doi != other.Doi) return false;
      if (Abstract != other.Abstract) return false;
      if (OpenAccessUrl != other.OpenAccessUrl) return false;
      if (LandingPageUrl != other.LandingPageUrl) return false;
      // Bitwise comparison makes a NaN equal to an identical NaN and keeps 0.0 and -0.0 apart,
      // unlike the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(RelevanceScore, other.RelevanceScore)) return false;
      if (RelevanceReason != other.RelevanceReason) return false;
      if (Confidence != other.Confidence) return false;
      if(!sources_.Equals(other.sources_)) return false;
      if (CitationCount != other.CitationCount) return false;
      if (AlreadyKnown != other.AlreadyKnown) return false;
      // object.Equals treats two nulls as equal and one null as unequal before deferring to
      // ExternalIds' own Equals.
      if (!object.Equals(ExternalIds, other.ExternalIds)) return false;
      if(!referencedWorks_.Equals(other.referencedWorks_)) return false;
      // Unrecognised data counts as well, so two papers that differ only in unknown fields are
      // unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Each field at its default adds nothing, so the hash depends only on set values; since
      // Equals checks every value that feeds the hash, equal papers hash alike.
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (Title.Length != 0) hash ^= Title.GetHashCode();
      hash ^= authors_.GetHashCode();
      if (Year != 0) hash ^= Year.GetHashCode();
      if (Journal.Length != 0) hash ^= Journal.GetHashCode();
      if (Doi.Length != 0) hash ^= Doi.GetHashCode();
      if (Abstract.Length != 0) hash ^= Abstract.GetHashCode();
      if (OpenAccessUrl.Length != 0) hash ^= OpenAccessUrl.GetHashCode();
      if (LandingPageUrl.Length != 0) hash ^= LandingPageUrl.GetHashCode();
      if (RelevanceScore != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(RelevanceScore);
      if (RelevanceReason.Length != 0) hash ^= RelevanceReason.GetHashCode();
      if (Confidence != global::Cydavio.Api.Schema.Actions.Paper.Types.Confidence.Strong) hash ^= Confidence.GetHashCode();
      hash ^= sources_.GetHashCode();
      if (CitationCount != 0) hash ^= CitationCount.GetHashCode();
      if (AlreadyKnown != false) hash ^= AlreadyKnown.GetHashCode();
      if (externalIds_ != null) hash ^= ExternalIds.GetHashCode();
      hash ^= referencedWorks_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces diagnostic JSON, which is also what the debugger display on the class shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based writer, which ends in InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in field-number order, each single value after its tag and skipped at its
      // default; for example, 10 is field 1, length-delimited (1 << 3 | 2), for Id.
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (Title.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Title);
      }
      // The codec writes one tag and one string per author; an empty list writes nothing at all.
      authors_.WriteTo(ref output, _repeated_authors_codec);
      if (Year != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Year);
      }
      if (Journal.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Journal);
      }
      if (Doi.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Doi);
      }
      if (Abstract.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Abstract);
      }
      if (OpenAccessUrl.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(OpenAccessUrl);
      }
      if (LandingPageUrl.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(LandingPageUrl);
      }
      // Only a value equal to 0 is skipped, which covers -0.0 as well; any other value, NaN
      // included, is written.
      if (RelevanceScore != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(RelevanceScore);
      }
      if (RelevanceReason.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(RelevanceReason);
      }
      // The enum goes out as its integer under 96, which is field 12 with the varint wire type (12
      // << 3 | 0).
      if (Confidence != global::Cydavio.Api.Schema.Actions.Paper.Types.Confidence.Strong) {
        output.WriteRawTag(96);
        output.WriteEnum((int) Confidence);
      }
      sources_.WriteTo(ref output, _repeated_sources_codec);
      if (CitationCount != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(CitationCount);
      }
      if (AlreadyKnown != false) {
        output.WriteRawTag(120);
        output.WriteBool(AlreadyKnown);
      }
      if (externalIds_ != null) {
        // Tag 130 (16 << 3 | 2) is too large for one varint byte, so it is sent as two bytes, 0x82
        // then 0x01; the nested message follows with its length prefix.
        output.WriteRawTag(130, 1);
        output.WriteMessage(ExternalIds);
      }
      referencedWorks_.WriteTo(ref output, _repeated_referencedWorks_codec);
      // Unknown fields come last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // The total must equal what InternalWriteTo emits, because an enclosing message writes this
      // count as the length prefix; the leading 1 in each term is the one-byte tag that fields 1
      // to 15 use.
      int size = 0;
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (Title.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      size += authors_.CalculateSize(_repeated_authors_codec);
      if (Year != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Year);
      }
      if (Journal.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Journal);
      }
      if (Doi.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Doi);
      }
      if (Abstract.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Abstract);
      }
      if (OpenAccessUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OpenAccessUrl);
      }
      if (LandingPageUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LandingPageUrl);
      }
      if (RelevanceScore != 0D) {
        // One tag byte plus the fixed 8 bytes of a double.
        size += 1 + 8;
      }
      if (RelevanceReason.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RelevanceReason);
      }
      if (Confidence != global::Cydavio.Api.Schema.Actions.Paper.Types.Confidence.Strong) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Confidence);
      }
      size += sources_.CalculateSize(_repeated_sources_codec);
      if (CitationCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CitationCount);
      }
      if (AlreadyKnown != false) {
        // One tag byte plus one byte for the bool value.
        size += 1 + 1;
      }
      if (externalIds_ != null) {
        // Two tag bytes for field 16; ComputeMessageSize already includes the length prefix in
        // front of the nested body.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExternalIds);
      }
      size += referencedWorks_.CalculateSize(_repeated_referencedWorks_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Paper other) {
      // Merging from null leaves this paper as it is.
      if (other == null) {
        return;
      }
      // A non-default value in other overwrites this one, while a default in other leaves this
      // value in place, so merging can never reset a field to empty or zero.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.Title.Length != 0) {
        Title = other.Title;
      }
      // Repeated lists append: merging a paper with 2 authors into one with 3 gives 5, with
      // duplicates kept.
      authors_.Add(other.authors_);
      if (other.Year != 0) {
        Year = other.Year;
      }
      if (other.Journal.Length != 0) {
        Journal = other.Journal;
      }
      if (other.Doi.Length != 0) {
        Doi = other.Doi;
      }
      if (other.Abstract.Length != 0) {
        Abstract = other.Abstract;
      }
      if (other.OpenAccessUrl.Length != 0) {
        OpenAccessUrl = other.OpenAccessUrl;
      }
      if (other.LandingPageUrl.Length != 0) {
        LandingPageUrl = other.LandingPageUrl;
      }
      if (other.RelevanceScore != 0D) {
        RelevanceScore = other.RelevanceScore;
      }
      if (other.RelevanceReason.Length != 0) {
        RelevanceReason = other.RelevanceReason;
      }
      // Only Backfill can overwrite here; Strong in other is the default and is ignored.
      if (other.Confidence != global::Cydavio.Api.Schema.Actions.Paper.Types.Confidence.Strong) {
        Confidence = other.Confidence;
      }
      sources_.Add(other.sources_);
      if (other.CitationCount != 0) {
        CitationCount = other.CitationCount;
      }
      if (other.AlreadyKnown != false) {
        AlreadyKnown = other.AlreadyKnown;
      }
      // The nested message merges field by field into the existing one, and an empty one is
      // created first when this side has none.
      if (other.externalIds_ != null) {
        if (externalIds_ == null) {
          ExternalIds = new global::Cydavio.Api.Schema.Actions.ExternalIds();
        }
        ExternalIds.MergeFrom(other.ExternalIds);
      }
      referencedWorks_.Add(other.referencedWorks_);
      // Both unknown sets are combined rather than one replacing the other.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads through ReadRawMessage into InternalMergeFrom, which adds to the current contents
      // instead of clearing them first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag gives 0 at the end of input, which ends the loop; when a single-value tag appears
      // twice, the later read overwrites the earlier.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch (tag) {
          default:
            // Any tag that matches no case is kept here and not dropped, including a known field
            // number sent with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Id = input.ReadString();
            break;
          }
          case 18: {
            Title = input.ReadString();
            break;
          }
          case 26: {
            authors_.AddEntriesFrom(ref input, _repeated_authors_codec);
            break;
          }
          case 32: {
            Year = input.ReadInt32();
            break;
          }
          case 42: {
            Journal = input.ReadString();
            break;
          }
          case 50: {
            Doi = input.ReadString();
            break;
          }
          case 58: {
            Abstract = input.ReadString();
            break;
          }
          case 66: {
            OpenAccessUrl = input.ReadString();
            break;
          }
          case 74: {
            LandingPageUrl = input.ReadString();
            break;
          }
          case 81: {
            RelevanceScore = input.ReadDouble();
            break;
          }
          case 90: {
            RelevanceReason = input.ReadString();
            break;
          }
          case 96: {
            // The integer is cast with no range check, so numbers other than those of Strong and
            // Backfill are stored as they came.
            Confidence = (global::Cydavio.Api.Schema.Actions.Paper.Types.Confidence) input.ReadEnum();
            break;
          }
          case 106: {
            sources_.AddEntriesFrom(ref input, _repeated_sources_codec);
            break;
          }
          case 112: {
            CitationCount = input.ReadInt32();
            break;
          }
          case 120: {
            AlreadyKnown = input.ReadBool();
            break;
          }
          // Every occurrence of field 16 merges into the same ExternalIds instead of replacing it.
          case 130: {
            if (externalIds_ == null) {
              ExternalIds = new global::Cydavio.Api.Schema.Actions.ExternalIds();
            }
            input.ReadMessage(ExternalIds);
            break;
          }
          case 138: {
            referencedWorks_.AddEntriesFrom(ref input, _repeated_referencedWorks_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Paper message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Strong is 0 and so serves as the default, which the rest of the class treats as "not set".
      /// </summary>
      public enum Confidence {
        [pbr::OriginalName("strong")] Strong = 0,
        [pbr::OriginalName("backfill")] Backfill = 1,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
