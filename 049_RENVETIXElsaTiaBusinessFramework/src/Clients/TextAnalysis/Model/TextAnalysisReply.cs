/*
 * Holds one text-analysis reply as a protobuf message whose payload is exactly one of 25 result
 * kinds, or none. Each kind has a typed property, and all of them read and write the shared pair
 * reply_ and replyCase_: a setter stores the object and records its case, and a getter returns the
 * object only while its own case is active. The copy constructor, Equals and GetHashCode all
 * branch on that case, and fields the schema does not know are carried in _unknownFields. Parser
 * builds fresh instances for decoding, Descriptor ties the type to its schema, and WriteTo passes
 * the message to a CodedOutputStream.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

#region Messages

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TextAnalysisReply : pb::IMessage<TextAnalysisReply>
    , pb::IBufferMessage
{
    /// <summary>
    /// Holds fields read from the wire whose numbers this message does not declare, so they are
    /// kept when the message is copied and are counted in equality and hashing; it stays null until
    /// such fields appear.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for decoding this message type; callers use it rather than the constructor when
    /// reading serialized data.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TextAnalysisReply> Parser { get { return _parser; } }
    /// <summary>
    /// The factory lambda gives every parse its own new TextAnalysisReply, so parsed messages never
    /// share state with each other or with a cached instance.
    /// </summary>
    private static readonly pb::MessageParser<TextAnalysisReply> _parser = new pb::MessageParser<TextAnalysisReply>(() => new TextAnalysisReply());

    /// <summary>
    /// Looks up this message's schema in the reflection class's file descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
        // Index 0 picks the first message type declared in that descriptor, so this index must
        // stay in step with the order of messages in the schema.
        get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReplyReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Satisfies IMessage by forwarding to the static Descriptor, so reflection through the
    /// interface and direct access return the same object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
    }

    /// <summary>
    /// A new reply starts with no active case (ReplyCase is None, every typed property returns
    /// null) and no unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextAnalysisReply() {
    }

    /// <summary>
    /// Copies a reply by cloning only the payload of its active case; every other typed property of
    /// the source is null anyway, so there is nothing else to copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextAnalysisReply(TextAnalysisReply other) : this() {
        // When the source's case is None no branch matches, and the new instance keeps the empty
        // state set by this().
        switch (other.ReplyCase) {
          case ReplyOneofCase.Search:
            // Assigning through the property rather than to reply_ also sets replyCase_, so the
            // copy reports the same case as the source.
            Search = other.Search.Clone();
            break;
          case ReplyOneofCase.NamedEntityRecognition:
            NamedEntityRecognition = other.NamedEntityRecognition.Clone();
            break;
          case ReplyOneofCase.SentimentAnalysis:
            SentimentAnalysis = other.SentimentAnalysis.Clone();
            break;
          case ReplyOneofCase.Synonyms:
            Synonyms = other.Synonyms.Clone();
            break;
          case ReplyOneofCase.LanguageDetection:
            LanguageDetection = other.LanguageDetection.Clone();
            break;
          case ReplyOneofCase.ExpertSearch:
            ExpertSearch = other.ExpertSearch.Clone();
            break;
          case ReplyOneofCase.Lexemes:
            Lexemes = other.Lexemes.Clone();
            break;
          case ReplyOneofCase.Boundaries:
            Boundaries = other.Boundaries.Clone();
            break;
          case ReplyOneofCase.Concepts:
            Concepts = other.Concepts.Clone();
            break;
          case ReplyOneofCase.DistinctiveWords:
            DistinctiveWords = other.DistinctiveWords.Clone();
            break;
          case ReplyOneofCase.GetInternals:
            GetInternals = other.GetInternals.Clone();
            break;
          case ReplyOneofCase.OpinionMiningResults:
            OpinionMiningResults = other.OpinionMiningResults.Clone();
            break;
          // Three cases (EstimateCodeProposals, EstimateIntentionalCoding, EstimateSummaries)
          // share the Estimate type, so the source's case, not the payload's type, decides which
          // property receives the clone.
          case ReplyOneofCase.EstimateCodeProposals:
            EstimateCodeProposals = other.EstimateCodeProposals.Clone();
            break;
          case ReplyOneofCase.EstimateIntentionalCoding:
            EstimateIntentionalCoding = other.EstimateIntentionalCoding.Clone();
            break;
          case ReplyOneofCase.EstimateSummaries:
            EstimateSummaries = other.EstimateSummaries.Clone();
            break;
          case ReplyOneofCase.CodeProposals:
            CodeProposals = other.CodeProposals.Clone();
            break;
          case ReplyOneofCase.GenerateIntentionalCodingQuestions:
            GenerateIntentionalCodingQuestions = other.GenerateIntentionalCodingQuestions.Clone();
            break;
          case ReplyOneofCase.IntentionalCoding:
            IntentionalCoding = other.IntentionalCoding.Clone();
            break;
          case ReplyOneofCase.CodeClustering:
            CodeClustering = other.CodeClustering.Clone();
            break;
          case ReplyOneofCase.CodeSuggestions:
            CodeSuggestions = other.CodeSuggestions.Clone();
            break;
          case ReplyOneofCase.Summaries:
            Summaries = other.Summaries.Clone();
            break;
          case ReplyOneofCase.ExecutePrompts:
            ExecutePrompts = other.ExecutePrompts.Clone();
            break;
          case ReplyOneofCase.StartChatbot:
            StartChatbot = other.StartChatbot.Clone();
            break;
          case ReplyOneofCase.AskChatbot:
            AskChatbot = other.AskChatbot.Clone();
            break;
          case ReplyOneofCase.PrepareCydavioConversationalAi:
            PrepareCydavioConversationalAi = other.PrepareCydavioConversationalAi.Clone();
            break;
        }

        // Unknown fields are copied as well, so a cloned reply re-serializes the same extra data
        // that the source carried.
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a new, independent message built by the copy constructor above, including its
    /// unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextAnalysisReply Clone() {
        return new TextAnalysisReply(this);
    }

    /// <summary>Field number for the "Search" field.</summary>
    public const int SearchFieldNumber = 1;
    /// <summary>
    /// Returns the payload only while replyCase_ is Search, otherwise null. Setting a non-null
    /// value replaces whatever case was active before; for example, after Search = s and then
    /// Synonyms = x, Search returns null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Search Search {
      get {
        if (replyCase_ == ReplyOneofCase.Search) {
          // The cast holds because every setter stores reply_ together with the matching
          // replyCase_, so the object stored under this case is always of this type.
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Search)reply_;
        } else {
          return null;
        }
      }
      // Assigning null empties reply_ and sets the case to None whatever case was active, so
      // Search = null while Synonyms is set also clears Synonyms.
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.Search;
      }
    }

    /// <summary>Field number for the "NamedEntityRecognition" field.</summary>
    public const int NamedEntityRecognitionFieldNumber = 2;
    /// <summary>
    /// Named-entity result, active under ReplyOneofCase.NamedEntityRecognition; reads as null under
    /// any other case and follows the same store-and-tag rule as Search.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.NamedEntityRecognition NamedEntityRecognition {
      get {
        if (replyCase_ == ReplyOneofCase.NamedEntityRecognition) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.NamedEntityRecognition)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.NamedEntityRecognition;
      }
    }

    /// <summary>Field number for the "SentimentAnalysis" field.</summary>
    public const int SentimentAnalysisFieldNumber = 3;
    /// <summary>
    /// Sentiment result; its setter overwrites the shared slot, so a reply can never hold a
    /// sentiment and a named-entity result at the same time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.SentimentAnalysis SentimentAnalysis {
      get {
        if (replyCase_ == ReplyOneofCase.SentimentAnalysis) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.SentimentAnalysis)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.SentimentAnalysis;
      }
    }

    /// <summary>Field number for the "Synonyms" field.</summary>
    public const int SynonymsFieldNumber = 4;
    /// <summary>
    /// Synonyms result; reading it is only meaningful after checking ReplyCase, because null here
    /// means either "not this case" or "no reply at all".
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Synonyms Synonyms {
      get {
        if (replyCase_ == ReplyOneofCase.Synonyms) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Synonyms)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.Synonyms;
      }
    }

    /// <summary>Field number for the "LanguageDetection" field.</summary>
    public const int LanguageDetectionFieldNumber = 5;
    /// <summary>
    /// Language-detection result, stored in the same reply_ slot; setting it non-null moves
    /// ReplyCase to LanguageDetection.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.LanguageDetection LanguageDetection {
      get {
        if (replyCase_ == ReplyOneofCase.LanguageDetection) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.LanguageDetection)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.LanguageDetection;
      }
    }

    /// <summary>Field number for the "ExpertSearch" field.</summary>
    public const int ExpertSearchFieldNumber = 6;
    /// <summary>
    /// Expert-search result; like the plain Search property, it returns null unless it is the
    /// active case.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.ExpertSearch ExpertSearch {
      get {
        if (replyCase_ == ReplyOneofCase.ExpertSearch) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.ExpertSearch)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ExpertSearch;
      }
    }

    /// <summary>Field number for the "Lexemes" field.</summary>
    public const int LexemesFieldNumber = 7;
    /// <summary>
    /// Lexemes result; assigning null here resets the whole oneof to None, not just this property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Lexemes Lexemes {
      get {
        if (replyCase_ == ReplyOneofCase.Lexemes) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Lexemes)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.Lexemes;
      }
    }

    /// <summary>Field number for the "Boundaries" field.</summary>
    public const int BoundariesFieldNumber = 8;
    /// <summary>
    /// Boundaries result, held in reply_ and identified only by replyCase_.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Boundaries Boundaries {
      get {
        if (replyCase_ == ReplyOneofCase.Boundaries) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Boundaries)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.Boundaries;
      }
    }

    /// <summary>Field number for the "Concepts" field.</summary>
    public const int ConceptsFieldNumber = 9;
    /// <summary>
    /// Concepts result; the getter casts reply_ only after confirming the case, so a stale object
    /// of another type is never returned.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Concepts Concepts {
      get {
        if (replyCase_ == ReplyOneofCase.Concepts) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Concepts)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.Concepts;
      }
    }

    /// <summary>Field number for the "DistinctiveWords" field.</summary>
    public const int DistinctiveWordsFieldNumber = 10;
    /// <summary>
    /// DistinctiveWords result; replacing it with another kind discards the previous object from
    /// this message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.DistinctiveWords DistinctiveWords {
      get {
        if (replyCase_ == ReplyOneofCase.DistinctiveWords) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.DistinctiveWords)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.DistinctiveWords;
      }
    }

    /// <summary>Field number for the "GetInternals" field.</summary>
    public const int GetInternalsFieldNumber = 11;
    /// <summary>
    /// GetInternals result; same single-slot rule, returning null under any case other than
    /// GetInternals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.GetInternals GetInternals {
      get {
        if (replyCase_ == ReplyOneofCase.GetInternals) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.GetInternals)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GetInternals;
      }
    }

    /// <summary>Field number for the "OpinionMiningResults" field.</summary>
    public const int OpinionMiningResultsFieldNumber = 12;
    /// <summary>
    /// Opinion-mining result; setting it non-null makes ReplyCase OpinionMiningResults and hides
    /// every other property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.OpinionMiningResults OpinionMiningResults {
      get {
        if (replyCase_ == ReplyOneofCase.OpinionMiningResults) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.OpinionMiningResults)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.OpinionMiningResults;
      }
    }

    /// <summary>Field number for the "EstimateCodeProposals" field.</summary>
    public const int EstimateCodeProposalsFieldNumber = 13;
    /// <summary>
    /// Uses the shared Estimate type rather than a nested type. The same Estimate object assigned
    /// here reads back only through this property, because the case, not the type, separates the
    /// three Estimate-typed properties.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate EstimateCodeProposals {
      get {
        if (replyCase_ == ReplyOneofCase.EstimateCodeProposals) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.EstimateCodeProposals;
      }
    }

    /// <summary>Field number for the "EstimateIntentionalCoding" field.</summary>
    public const int EstimateIntentionalCodingFieldNumber = 14;
    /// <summary>
    /// Second Estimate-typed case; an Estimate stored under EstimateCodeProposals or
    /// EstimateSummaries reads as null here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate EstimateIntentionalCoding {
      get {
        if (replyCase_ == ReplyOneofCase.EstimateIntentionalCoding) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.EstimateIntentionalCoding;
      }
    }

    /// <summary>Field number for the "EstimateSummaries" field.</summary>
    public const int EstimateSummariesFieldNumber = 15;
    /// <summary>
    /// Third Estimate-typed case; Equals and the copy constructor rely on replyCase_ to tell it
    /// apart from the other two.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate EstimateSummaries {
      get {
        if (replyCase_ == ReplyOneofCase.EstimateSummaries) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.EstimateSummaries;
      }
    }

    /// <summary>Field number for the "CodeProposals" field.</summary>
    public const int CodeProposalsFieldNumber = 16;
    /// <summary>
    /// Code-proposals result, held in the shared slot and tagged CodeProposals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeProposals CodeProposals {
      get {
        if (replyCase_ == ReplyOneofCase.CodeProposals) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeProposals)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.CodeProposals;
      }
    }

    /// <summary>Field number for the "GenerateIntentionalCodingQuestions" field.</summary>
    public const int GenerateIntentionalCodingQuestionsFieldNumber = 17;
    /// <summary>
    /// Result for generating intentional-coding questions; like every case, it returns null unless
    /// its case is active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.GenerateIntentionalCodingQuestions GenerateIntentionalCodingQuestions {
      get {
        if (replyCase_ == ReplyOneofCase.GenerateIntentionalCodingQuestions) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.GenerateIntentionalCodingQuestions)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.GenerateIntentionalCodingQuestions;
      }
    }

    /// <summary>Field number for the "IntentionalCoding" field.</summary>
    public const int IntentionalCodingFieldNumber = 18;
    /// <summary>
    /// Intentional-coding result; setting it replaces any earlier estimate or proposal stored in
    /// reply_.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.IntentionalCoding IntentionalCoding {
      get {
        if (replyCase_ == ReplyOneofCase.IntentionalCoding) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.IntentionalCoding)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.IntentionalCoding;
      }
    }

    /// <summary>Field number for the "CodeClustering" field.</summary>
    public const int CodeClusteringFieldNumber = 19;
    /// <summary>
    /// Code-clustering result, tagged CodeClustering when set non-null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeClustering CodeClustering {
      get {
        if (replyCase_ == ReplyOneofCase.CodeClustering) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeClustering)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.CodeClustering;
      }
    }

    /// <summary>Field number for the "CodeSuggestions" field.</summary>
    public const int CodeSuggestionsFieldNumber = 20;
    /// <summary>
    /// Code-suggestions result; null on read means another case, or none, is active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeSuggestions CodeSuggestions {
      get {
        if (replyCase_ == ReplyOneofCase.CodeSuggestions) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeSuggestions)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.CodeSuggestions;
      }
    }

    /// <summary>Field number for the "Summaries" field.</summary>
    public const int SummariesFieldNumber = 21;
    /// <summary>
    /// Summaries result; its estimate counterpart is the separate Estimate-typed EstimateSummaries
    /// case, and only one of the two can be active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Summaries Summaries {
      get {
        if (replyCase_ == ReplyOneofCase.Summaries) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Summaries)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.Summaries;
      }
    }

    /// <summary>Field number for the "ExecutePrompts" field.</summary>
    public const int ExecutePromptsFieldNumber = 22;
    /// <summary>
    /// Prompt-execution result stored in the shared slot under ExecutePrompts.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.ExecutePrompts ExecutePrompts {
      get {
        if (replyCase_ == ReplyOneofCase.ExecutePrompts) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.ExecutePrompts)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ExecutePrompts;
      }
    }

    /// <summary>Field number for the "StartChatbot" field.</summary>
    public const int StartChatbotFieldNumber = 23;
    /// <summary>
    /// Chatbot-start result; tagged StartChatbot and distinct from the AskChatbot case that
    /// follows.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.StartChatbot StartChatbot {
      get {
        if (replyCase_ == ReplyOneofCase.StartChatbot) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.StartChatbot)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.StartChatbot;
      }
    }

    /// <summary>Field number for the "AskChatbot" field.</summary>
    public const int AskChatbotFieldNumber = 24;
    /// <summary>
    /// Chatbot-question result; setting it clears a StartChatbot payload because both use reply_.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.AskChatbot AskChatbot {
      get {
        if (replyCase_ == ReplyOneofCase.AskChatbot) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.AskChatbot)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.AskChatbot;
      }
    }

    /// <summary>Field number for the "PrepareCydavioConversationalAi" field.</summary>
    public const int PrepareCydavioConversationalAiFieldNumber = 25;
    /// <summary>
    /// Last case of the oneof, tagged PrepareCydavioConversationalAi, with the same getter and
    /// setter rules as the others.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.PrepareCydavioConversationalAi PrepareCydavioConversationalAi {
      get {
        if (replyCase_ == ReplyOneofCase.PrepareCydavioConversationalAi) {
          return (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.PrepareCydavioConversationalAi)reply_;
        } else {
          return null;
        }
      }
      set {
        reply_ = value;
        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.PrepareCydavioConversationalAi;
      }
    }

    /// <summary>
    /// Single storage slot shared by all 25 cases; its runtime type must match replyCase_, which
    /// only the property setters and ClearReply maintain.
    /// </summary>
    private object reply_;
    /// <summary>
    /// Records which case reply_ holds; None means reply_ is null and every typed property returns
    /// null.
    /// </summary>
    private ReplyOneofCase replyCase_ = ReplyOneofCase.None;
    /// <summary>
    /// Read-only view of the active case; check it before reading a typed property to tell "empty"
    /// apart from "another case".
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReplyOneofCase ReplyCase {
      get { return replyCase_; }
    }

    /// <summary>
    /// Resets the oneof to the same empty state as a new instance; unknown fields are left
    /// untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearReply() {
      replyCase_ = ReplyOneofCase.None;
      reply_ = null;
    }

    /// <summary>
    /// Any object that is not a TextAnalysisReply becomes null through the as cast, and the typed
    /// overload then returns false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TextAnalysisReply);
    }

    /// <summary>
    /// Two replies are equal when they have the same active case, equal payloads for it, and equal
    /// unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TextAnalysisReply other) {
      // A null argument is never equal, even to an empty reply.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance short-circuits to true without comparing payloads.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each property comparison in effect checks only the active payloads, since inactive
      // properties read as null on both sides; if a has Search set and b has Synonyms set,
      // a.Search is non-null and b.Search is null, so this first line returns false.
      if (!object.Equals(Search, other.Search)) return false;
      if (!object.Equals(NamedEntityRecognition, other.NamedEntityRecognition)) return false;
      if (!object.Equals(SentimentAnalysis, other.SentimentAnalysis)) return false;
      if (!object.Equals(Synonyms, other.Synonyms)) return false;
      if (!object.Equals(LanguageDetection, other.LanguageDetection)) return false;
      if (!object.Equals(ExpertSearch, other.ExpertSearch)) return false;
      if (!object.Equals(Lexemes, other.Lexemes)) return false;
      if (!object.Equals(Boundaries, other.Boundaries)) return false;
      if (!object.Equals(Concepts, other.Concepts)) return false;
      if (!object.Equals(DistinctiveWords, other.DistinctiveWords)) return false;
      if (!object.Equals(GetInternals, other.GetInternals)) return false;
      if (!object.Equals(OpinionMiningResults, other.OpinionMiningResults)) return false;
      // For the Estimate-typed cases, a reply with EstimateCodeProposals = e and another with
      // EstimateSummaries = e differ here, because the second reply's EstimateCodeProposals reads
      // as null.
      if (!object.Equals(EstimateCodeProposals, other.EstimateCodeProposals)) return false;
      if (!object.Equals(EstimateIntentionalCoding, other.EstimateIntentionalCoding)) return false;
      if (!object.Equals(EstimateSummaries, other.EstimateSummaries)) return false;
      if (!object.Equals(CodeProposals, other.CodeProposals)) return false;
      if (!object.Equals(GenerateIntentionalCodingQuestions, other.GenerateIntentionalCodingQuestions)) return false;
      if (!object.Equals(IntentionalCoding, other.IntentionalCoding)) return false;
      if (!object.Equals(CodeClustering, other.CodeClustering)) return false;
      if (!object.Equals(CodeSuggestions, other.CodeSuggestions)) return false;
      if (!object.Equals(Summaries, other.Summaries)) return false;
      if (!object.Equals(ExecutePrompts, other.ExecutePrompts)) return false;
      if (!object.Equals(StartChatbot, other.StartChatbot)) return false;
      if (!object.Equals(AskChatbot, other.AskChatbot)) return false;
      if (!object.Equals(PrepareCydavioConversationalAi, other.PrepareCydavioConversationalAi)) return false;
      // Catches case mismatches the property comparisons cannot see, for example two replies whose
      // active payloads compare equal but are stored under different cases.
      if (ReplyCase != other.ReplyCase) return false;
      // Static object.Equals treats two null unknown-field sets as equal, so two empty replies
      // compare equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts from 1 and XORs in at most one payload hash, since only one case can be active, then
    /// the case itself and any unknown fields, which keeps equal replies hashing alike.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Each line tests replyCase_ before calling GetHashCode, so the null returned by an inactive
      // property is never dereferenced.
      if (replyCase_ == ReplyOneofCase.Search) hash ^= Search.GetHashCode();
      if (replyCase_ == ReplyOneofCase.NamedEntityRecognition) hash ^= NamedEntityRecognition.GetHashCode();
      if (replyCase_ == ReplyOneofCase.SentimentAnalysis) hash ^= SentimentAnalysis.GetHashCode();
      if (replyCase_ == ReplyOneofCase.Synonyms) hash ^= Synonyms.GetHashCode();
      if (replyCase_ == ReplyOneofCase.LanguageDetection) hash ^= LanguageDetection.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ExpertSearch) hash ^= ExpertSearch.GetHashCode();
      if (replyCase_ == ReplyOneofCase.Lexemes) hash ^= Lexemes.GetHashCode();
      if (replyCase_ == ReplyOneofCase.Boundaries) hash ^= Boundaries.GetHashCode();
      if (replyCase_ == ReplyOneofCase.Concepts) hash ^= Concepts.GetHashCode();
      if (replyCase_ == ReplyOneofCase.DistinctiveWords) hash ^= DistinctiveWords.GetHashCode();
      if (replyCase_ == ReplyOneofCase.GetInternals) hash ^= GetInternals.GetHashCode();
      if (replyCase_ == ReplyOneofCase.OpinionMiningResults) hash ^= OpinionMiningResults.GetHashCode();
      if (replyCase_ == ReplyOneofCase.EstimateCodeProposals) hash ^= EstimateCodeProposals.GetHashCode();
      if (replyCase_ == ReplyOneofCase.EstimateIntentionalCoding) hash ^= EstimateIntentionalCoding.GetHashCode();
      if (replyCase_ == ReplyOneofCase.EstimateSummaries) hash ^= EstimateSummaries.GetHashCode();
      if (replyCase_ == ReplyOneofCase.CodeProposals) hash ^= CodeProposals.GetHashCode();
      if (replyCase_ == ReplyOneofCase.GenerateIntentionalCodingQuestions) hash ^= GenerateIntentionalCodingQuestions.GetHashCode();
      if (replyCase_ == ReplyOneofCase.IntentionalCoding) hash ^= IntentionalCoding.GetHashCode();
      if (replyCase_ == ReplyOneofCase.CodeClustering) hash ^= CodeClustering.GetHashCode();
      if (replyCase_ == ReplyOneofCase.CodeSuggestions) hash ^= CodeSuggestions.GetHashCode();
      if (replyCase_ == ReplyOneofCase.Summaries) hash ^= Summaries.GetHashCode();
      if (replyCase_ == ReplyOneofCase.ExecutePrompts) hash ^= ExecutePrompts.GetHashCode();
      if (replyCase_ == ReplyOneofCase.StartChatbot) hash ^= StartChatbot.GetHashCode();
      if (replyCase_ == ReplyOneofCase.AskChatbot) hash ^= AskChatbot.GetHashCode();
      if (replyCase_ == ReplyOneofCase.PrepareCydavioConversationalAi) hash ^= PrepareCydavioConversationalAi.GetHashCode();
      // Mixing in the case value separates replies whose payloads hash alike but sit under
      // different cases, such as the three Estimate-typed ones.
      hash ^= (int) replyCase_;
      // Unknown fields only affect the hash when some were read, which matches Equals treating two
      // null sets as equal.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Produces the library's diagnostic JSON text, which the DebuggerDisplay attribute on the
    /// class shows without quotes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Serializes the message by handing this instance to the output stream's raw-message writer;
    /// the stream, not this method, owns buffering and flushing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
  }

#endregion

}

#endregion Designer generated code
