/*
 * Holds at most one of 25 text-analysis request payloads and connects that choice to the
 * Google.Protobuf message interfaces. Each payload property reads and writes the same request_
 * slot, and requestCase_ records which payload type that slot currently holds. Setting one payload
 * therefore replaces any other without warning, and assigning null clears whatever was set. The
 * copy constructor, Clone, Equals and GetHashCode all branch on that case marker. They touch only
 * the active payload and the set of unrecognized fields. Descriptor, ToString and WriteTo hand the
 * message to the library's reflection, diagnostic JSON and output-stream machinery.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  #region Messages
  /// <summary>TextAnalysisRequest holds requests for text analysis</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class TextAnalysisRequest : pb::IMessage<TextAnalysisRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Keeps fields whose numbers are not among the 25 defined ones, so they survive copies and
    /// count in equality. It starts as null, is cloned by the copy constructor, is compared last in
    /// Equals, and is mixed into GetHashCode only when it is not null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Gives callers one shared parser for reading instances of this type. The getter returns the
    /// static _parser field rather than building a new parser on each call.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TextAnalysisRequest> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up this message's schema as entry 0 of MessageTypes in the file-level reflection
    /// class. That index is what ties this class to the first message type that descriptor lists.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequestReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit IMessage member, so code that holds only the interface reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Creates an empty request. requestCase_ starts as None and request_ and _unknownFields are
    /// null, so every payload getter returns null and RequestCase reports None.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextAnalysisRequest() {
    }

    /// <summary>
    /// Builds a deep copy of another request. Only the payload that matches other.RequestCase is
    /// copied, through that payload's own Clone. The clone is assigned through the matching setter,
    /// which also sets requestCase_ on the new instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextAnalysisRequest(TextAnalysisRequest other) : this() {
      // When other.RequestCase is None, no branch matches and the copy stays empty. Example: a
      // source holding Concepts yields a copy whose Concepts is a fresh clone, whose RequestCase
      // is Concepts, and whose other 24 getters return null.
      switch (other.RequestCase) {
        case RequestOneofCase.Search:
          Search = other.Search.Clone();
          break;
        case RequestOneofCase.NamedEntityRecognition:
          NamedEntityRecognition = other.NamedEntityRecognition.Clone();
          break;
        case RequestOneofCase.SentimentAnalysis:
          SentimentAnalysis = other.SentimentAnalysis.Clone();
          break;
        case RequestOneofCase.Synonyms:
          Synonyms = other.Synonyms.Clone();
          break;
        case RequestOneofCase.LanguageDetection:
          LanguageDetection = other.LanguageDetection.Clone();
          break;
        case RequestOneofCase.ExpertSearch:
          ExpertSearch = other.ExpertSearch.Clone();
          break;
        case RequestOneofCase.Lexemes:
          Lexemes = other.Lexemes.Clone();
          break;
        case RequestOneofCase.Boundaries:
          Boundaries = other.Boundaries.Clone();
          break;
        case RequestOneofCase.Concepts:
          Concepts = other.Concepts.Clone();
          break;
        case RequestOneofCase.DistinctiveWords:
          DistinctiveWords = other.DistinctiveWords.Clone();
          break;
        case RequestOneofCase.GetInternals:
          GetInternals = other.GetInternals.Clone();
          break;
        case RequestOneofCase.OpinionMiningResults:
          OpinionMiningResults = other.OpinionMiningResults.Clone();
          break;
        case RequestOneofCase.EstimateCodeProposals:
          EstimateCodeProposals = other.EstimateCodeProposals.Clone();
          break;
        case RequestOneofCase.CodeProposals:
          CodeProposals = other.CodeProposals.Clone();
          break;
        case RequestOneofCase.GenerateIntentionalCodingQuestions:
          GenerateIntentionalCodingQuestions = other.GenerateIntentionalCodingQuestions.Clone();
          break;
        case RequestOneofCase.EstimateIntentionalCoding:
          EstimateIntentionalCoding = other.EstimateIntentionalCoding.Clone();
          break;
        case RequestOneofCase.IntentionalCoding:
          IntentionalCoding = other.IntentionalCoding.Clone();
          break;
        case RequestOneofCase.CodeClustering:
          CodeClustering = other.CodeClustering.Clone();
          break;
        case RequestOneofCase.CodeSuggestions:
          CodeSuggestions = other.CodeSuggestions.Clone();
          break;
        case RequestOneofCase.EstimateSummaries:
          EstimateSummaries = other.EstimateSummaries.Clone();
          break;
        case RequestOneofCase.Summaries:
          Summaries = other.Summaries.Clone();
          break;
        case RequestOneofCase.ExecutePrompts:
          ExecutePrompts = other.ExecutePrompts.Clone();
          break;
        case RequestOneofCase.StartChatbot:
          StartChatbot = other.StartChatbot.Clone();
          break;
        case RequestOneofCase.AskChatbot:
          AskChatbot = other.AskChatbot.Clone();
          break;
        case RequestOneofCase.PrepareCydavioConversationalAi:
          PrepareCydavioConversationalAi = other.PrepareCydavioConversationalAi.Clone();
          break;
      }

      // Unknown fields are copied after the switch because the switch covers only the oneof.
      // UnknownFieldSet.Clone is used instead of sharing the reference.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns an independent copy by delegating to the copy constructor. The active payload and
    /// the unknown fields are cloned rather than shared with this instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextAnalysisRequest Clone() {
      return new TextAnalysisRequest(this);
    }

    /// <summary>Field number for the "Search" field.</summary>
    public const int SearchFieldNumber = 1;
    /// <summary>
    /// Payload for field 1. The getter casts request_ only while requestCase_ is Search, so it
    /// returns null whenever another payload is active or none is set, rather than a wrong-typed
    /// object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Search Search {
      get { return requestCase_ == RequestOneofCase.Search ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Search) request_ : null; }
      // A non-null value goes into the shared request_ slot and switches the case to Search,
      // discarding any other payload that was set. A null value empties the slot and sets the case
      // to None, even if a different payload had been active.
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Search;
      }
    }

    /// <summary>Field number for the "NamedEntityRecognition" field.</summary>
    public const int NamedEntityRecognitionFieldNumber = 2;
    /// <summary>
    /// Payload for field 2. Example: after Search = s and then NamedEntityRecognition = n,
    /// RequestCase is NamedEntityRecognition and this getter returns n. Search now returns null
    /// because n overwrote s in request_.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.NamedEntityRecognition NamedEntityRecognition {
      get { return requestCase_ == RequestOneofCase.NamedEntityRecognition ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.NamedEntityRecognition) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.NamedEntityRecognition;
      }
    }

    /// <summary>Field number for the "SentimentAnalysis" field.</summary>
    public const int SentimentAnalysisFieldNumber = 3;
    /// <summary>
    /// Payload for field 3. To find out which payload is present, check RequestCase ==
    /// SentimentAnalysis rather than probing several getters for null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.SentimentAnalysis SentimentAnalysis {
      get { return requestCase_ == RequestOneofCase.SentimentAnalysis ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.SentimentAnalysis) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.SentimentAnalysis;
      }
    }

    /// <summary>Field number for the "Synonyms" field.</summary>
    public const int SynonymsFieldNumber = 4;
    /// <summary>
    /// Payload for field 4. Setting Synonyms to null while another case is active still clears that
    /// other payload, because the setter writes request_ and requestCase_ without checking the
    /// current case.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Synonyms Synonyms {
      get { return requestCase_ == RequestOneofCase.Synonyms ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Synonyms) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Synonyms;
      }
    }

    /// <summary>Field number for the "LanguageDetection" field.</summary>
    public const int LanguageDetectionFieldNumber = 5;
    /// <summary>
    /// Payload for field 5. This setter writes request_ and requestCase_ together, which keeps the
    /// cast in the getter matched to the object actually stored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.LanguageDetection LanguageDetection {
      get { return requestCase_ == RequestOneofCase.LanguageDetection ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.LanguageDetection) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LanguageDetection;
      }
    }

    /// <summary>Field number for the "ExpertSearch" field.</summary>
    public const int ExpertSearchFieldNumber = 6;
    /// <summary>
    /// Payload for field 6. Its enum value, 6, equals ExpertSearchFieldNumber, as holds for every
    /// case of this oneof.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.ExpertSearch ExpertSearch {
      get { return requestCase_ == RequestOneofCase.ExpertSearch ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.ExpertSearch) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ExpertSearch;
      }
    }

    /// <summary>Field number for the "Lexemes" field.</summary>
    public const int LexemesFieldNumber = 7;
    /// <summary>
    /// Payload for field 7. A non-null value makes RequestCase Lexemes and contributes 7 to the
    /// case term in GetHashCode.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Lexemes Lexemes {
      get { return requestCase_ == RequestOneofCase.Lexemes ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Lexemes) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Lexemes;
      }
    }

    /// <summary>Field number for the "Boundaries" field.</summary>
    public const int BoundariesFieldNumber = 8;
    /// <summary>
    /// Payload for field 8. The copy constructor calls Boundaries.Clone() for this payload instead
    /// of copying the reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Boundaries Boundaries {
      get { return requestCase_ == RequestOneofCase.Boundaries ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Boundaries) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Boundaries;
      }
    }

    /// <summary>Field number for the "Concepts" field.</summary>
    public const int ConceptsFieldNumber = 9;
    /// <summary>
    /// Payload for field 9. When both requests hold Concepts, Equals compares the two payloads
    /// through object.Equals, which calls the payload's own Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Concepts Concepts {
      get { return requestCase_ == RequestOneofCase.Concepts ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Concepts) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Concepts;
      }
    }

    /// <summary>Field number for the "DistinctiveWords" field.</summary>
    public const int DistinctiveWordsFieldNumber = 10;
    /// <summary>
    /// Payload for field 10. When it is the active case, GetHashCode XORs
    /// DistinctiveWords.GetHashCode() into the result.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.DistinctiveWords DistinctiveWords {
      get { return requestCase_ == RequestOneofCase.DistinctiveWords ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.DistinctiveWords) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.DistinctiveWords;
      }
    }

    /// <summary>Field number for the "GetInternals" field.</summary>
    public const int GetInternalsFieldNumber = 11;
    /// <summary>
    /// Payload for field 11. It follows the same replace-on-set rule as every other payload:
    /// setting it discards any payload that was held before.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.GetInternals GetInternals {
      get { return requestCase_ == RequestOneofCase.GetInternals ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.GetInternals) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GetInternals;
      }
    }

    /// <summary>Field number for the "OpinionMiningResults" field.</summary>
    public const int OpinionMiningResultsFieldNumber = 12;
    /// <summary>
    /// Payload for field 12. Reading it while another case is active returns null rather than
    /// throwing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.OpinionMiningResults OpinionMiningResults {
      get { return requestCase_ == RequestOneofCase.OpinionMiningResults ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.OpinionMiningResults) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.OpinionMiningResults;
      }
    }

    /// <summary>Field number for the "EstimateCodeProposals" field.</summary>
    public const int EstimateCodeProposalsFieldNumber = 13;
    /// <summary>
    /// Payload for field 13. It is a separate case from CodeProposals, so a request cannot hold
    /// both at once, and setting one drops the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateCodeProposals EstimateCodeProposals {
      get { return requestCase_ == RequestOneofCase.EstimateCodeProposals ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateCodeProposals) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.EstimateCodeProposals;
      }
    }

    /// <summary>Field number for the "CodeProposals" field.</summary>
    public const int CodeProposalsFieldNumber = 14;
    /// <summary>
    /// Payload for field 14. Assigning it replaces an EstimateCodeProposals payload, or any other
    /// payload, that was set before.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeProposals CodeProposals {
      get { return requestCase_ == RequestOneofCase.CodeProposals ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeProposals) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.CodeProposals;
      }
    }

    /// <summary>Field number for the "GenerateIntentionalCodingQuestions" field.</summary>
    public const int GenerateIntentionalCodingQuestionsFieldNumber = 15;
    /// <summary>
    /// Payload for field 15. It is exclusive with EstimateIntentionalCoding and IntentionalCoding
    /// like every other case, since all three share request_.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.GenerateIntentionalCodingQuestions GenerateIntentionalCodingQuestions {
      get { return requestCase_ == RequestOneofCase.GenerateIntentionalCodingQuestions ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.GenerateIntentionalCodingQuestions) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GenerateIntentionalCodingQuestions;
      }
    }

    /// <summary>Field number for the "EstimateIntentionalCoding" field.</summary>
    public const int EstimateIntentionalCodingFieldNumber = 16;
    /// <summary>
    /// Payload for field 16. RequestCase reports EstimateIntentionalCoding only while a non-null
    /// value assigned here is still in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateIntentionalCoding EstimateIntentionalCoding {
      get { return requestCase_ == RequestOneofCase.EstimateIntentionalCoding ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateIntentionalCoding) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.EstimateIntentionalCoding;
      }
    }

    /// <summary>Field number for the "IntentionalCoding" field.</summary>
    public const int IntentionalCodingFieldNumber = 17;
    /// <summary>
    /// Payload for field 17. Example: after EstimateIntentionalCoding = e and then
    /// IntentionalCoding = i, RequestCase is IntentionalCoding and EstimateIntentionalCoding
    /// returns null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.IntentionalCoding IntentionalCoding {
      get { return requestCase_ == RequestOneofCase.IntentionalCoding ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.IntentionalCoding) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.IntentionalCoding;
      }
    }

    /// <summary>Field number for the "CodeClustering" field.</summary>
    public const int CodeClusteringFieldNumber = 18;
    /// <summary>
    /// Payload for field 18. The copy constructor clones it only when CodeClustering is the
    /// source's active case.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeClustering CodeClustering {
      get { return requestCase_ == RequestOneofCase.CodeClustering ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeClustering) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.CodeClustering;
      }
    }

    /// <summary>Field number for the "CodeSuggestions" field.</summary>
    public const int CodeSuggestionsFieldNumber = 19;
    /// <summary>
    /// Payload for field 19. The getter returns null unless requestCase_ is exactly
    /// CodeSuggestions.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeSuggestions CodeSuggestions {
      get { return requestCase_ == RequestOneofCase.CodeSuggestions ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeSuggestions) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.CodeSuggestions;
      }
    }

    /// <summary>Field number for the "EstimateSummaries" field.</summary>
    public const int EstimateSummariesFieldNumber = 20;
    /// <summary>
    /// Payload for field 20. It is a separate case from Summaries, so setting either one drops the
    /// other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateSummaries EstimateSummaries {
      get { return requestCase_ == RequestOneofCase.EstimateSummaries ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateSummaries) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.EstimateSummaries;
      }
    }

    /// <summary>Field number for the "Summaries" field.</summary>
    public const int SummariesFieldNumber = 21;
    /// <summary>
    /// Payload for field 21. With no unknown fields and a payload hash h, a request holding it
    /// hashes to 1 ^ h ^ 21.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Summaries Summaries {
      get { return requestCase_ == RequestOneofCase.Summaries ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Summaries) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Summaries;
      }
    }

    /// <summary>Field number for the "ExecutePrompts" field.</summary>
    public const int ExecutePromptsFieldNumber = 22;
    /// <summary>
    /// Payload for field 22. It behaves like every other case: assigning null sets RequestCase to
    /// None.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.ExecutePrompts ExecutePrompts {
      get { return requestCase_ == RequestOneofCase.ExecutePrompts ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.ExecutePrompts) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ExecutePrompts;
      }
    }

    /// <summary>Field number for the "StartChatbot" field.</summary>
    public const int StartChatbotFieldNumber = 23;
    /// <summary>
    /// Payload for field 23. It is exclusive with AskChatbot because both live in request_.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.StartChatbot StartChatbot {
      get { return requestCase_ == RequestOneofCase.StartChatbot ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.StartChatbot) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.StartChatbot;
      }
    }

    /// <summary>Field number for the "AskChatbot" field.</summary>
    public const int AskChatbotFieldNumber = 24;
    /// <summary>
    /// Payload for field 24. Setting it while StartChatbot is active replaces that payload.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.AskChatbot AskChatbot {
      get { return requestCase_ == RequestOneofCase.AskChatbot ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.AskChatbot) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AskChatbot;
      }
    }

    /// <summary>Field number for the "PrepareCydavioConversationalAi" field.</summary>
    public const int PrepareCydavioConversationalAiFieldNumber = 25;
    /// <summary>
    /// Payload for field 25, the highest field number and case value. This keeps (int)requestCase_
    /// within 0 through 25.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.PrepareCydavioConversationalAi PrepareCydavioConversationalAi {
      get { return requestCase_ == RequestOneofCase.PrepareCydavioConversationalAi ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.PrepareCydavioConversationalAi) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.PrepareCydavioConversationalAi;
      }
    }

    /// <summary>
    /// Single storage slot for whichever payload is active. It is typed as object so any of the 25
    /// payload types fits, and requestCase_ tells the getters which cast is valid.
    /// </summary>
    private object request_;
    /// <summary>Enum of possible cases for the "Request" oneof.</summary>
    public enum RequestOneofCase {
      /// <summary>
      /// None (0) means no payload is set. It is the starting case, and both ClearRequest and a
      /// null assignment restore it. Every other value equals the field number of its payload.
      /// </summary>
      None = 0,
      Search = 1,
      NamedEntityRecognition = 2,
      SentimentAnalysis = 3,
      Synonyms = 4,
      LanguageDetection = 5,
      ExpertSearch = 6,
      Lexemes = 7,
      Boundaries = 8,
      Concepts = 9,
      DistinctiveWords = 10,
      GetInternals = 11,
      OpinionMiningResults = 12,
      EstimateCodeProposals = 13,
      CodeProposals = 14,
      GenerateIntentionalCodingQuestions = 15,
      EstimateIntentionalCoding = 16,
      IntentionalCoding = 17,
      CodeClustering = 18,
      CodeSuggestions = 19,
      EstimateSummaries = 20,
      Summaries = 21,
      ExecutePrompts = 22,
      StartChatbot = 23,
      AskChatbot = 24,
      PrepareCydavioConversationalAi = 25,
    }
    /// <summary>
    /// Discriminator for request_. It starts at None so a fresh message reports no payload.
    /// </summary>
    private RequestOneofCase requestCase_ = RequestOneofCase.None;
    /// <summary>
    /// Read-only view of the discriminator and the way to branch on which payload is present. It
    /// has no setter, so the case changes only through the payload setters or ClearRequest.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestOneofCase RequestCase {
      get { return requestCase_; }
    }

    /// <summary>
    /// Resets the oneof so the case is None and request_ is null, after which every payload getter
    /// returns null. Unknown fields are left unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRequest() {
      requestCase_ = RequestOneofCase.None;
      request_ = null;
    }

    /// <summary>
    /// Object overload. A null argument, or any argument that is not a TextAnalysisRequest, becomes
    /// null through the as cast, and the typed overload answers that with false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TextAnalysisRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TextAnalysisRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance returns true at once, without comparing any payloads.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each payload is compared through its getter, which returns null for inactive cases. So
      // object.Equals(null, null) passes for every case neither side holds, and only active
      // payloads are really compared. Example: if this holds Search and other holds Synonyms, the
      // first check compares a payload with null and returns false.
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
      if (!object.Equals(EstimateCodeProposals, other.EstimateCodeProposals)) return false;
      if (!object.Equals(CodeProposals, other.CodeProposals)) return false;
      if (!object.Equals(GenerateIntentionalCodingQuestions, other.GenerateIntentionalCodingQuestions)) return false;
      if (!object.Equals(EstimateIntentionalCoding, other.EstimateIntentionalCoding)) return false;
      if (!object.Equals(IntentionalCoding, other.IntentionalCoding)) return false;
      if (!object.Equals(CodeClustering, other.CodeClustering)) return false;
      if (!object.Equals(CodeSuggestions, other.CodeSuggestions)) return false;
      if (!object.Equals(EstimateSummaries, other.EstimateSummaries)) return false;
      if (!object.Equals(Summaries, other.Summaries)) return false;
      if (!object.Equals(ExecutePrompts, other.ExecutePrompts)) return false;
      if (!object.Equals(StartChatbot, other.StartChatbot)) return false;
      if (!object.Equals(AskChatbot, other.AskChatbot)) return false;
      if (!object.Equals(PrepareCydavioConversationalAi, other.PrepareCydavioConversationalAi)) return false;
      // The active cases must also match. After that, the unknown-field sets decide the result.
      if (RequestCase != other.RequestCase) return false;
      // The two-argument call resolves to the static object.Equals. It treats two null sets as
      // equal and a null set against a non-null one as different.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Combines values by XOR, starting from a seed of 1: the active payload's hash, then the case
    /// number, then the unknown fields when present. Example: an empty request with no unknown
    /// fields hashes to 1 ^ 0 = 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (requestCase_ == RequestOneofCase.Search) hash ^= Search.GetHashCode();
      if (requestCase_ == RequestOneofCase.NamedEntityRecognition) hash ^= NamedEntityRecognition.GetHashCode();
      if (requestCase_ == RequestOneofCase.SentimentAnalysis) hash ^= SentimentAnalysis.GetHashCode();
      if (requestCase_ == RequestOneofCase.Synonyms) hash ^= Synonyms.GetHashCode();
      if (requestCase_ == RequestOneofCase.LanguageDetection) hash ^= LanguageDetection.GetHashCode();
      if (requestCase_ == RequestOneofCase.ExpertSearch) hash ^= ExpertSearch.GetHashCode();
      if (requestCase_ == RequestOneofCase.Lexemes) hash ^= Lexemes.GetHashCode();
      if (requestCase_ == RequestOneofCase.Boundaries) hash ^= Boundaries.GetHashCode();
      if (requestCase_ == RequestOneofCase.Concepts) hash ^= Concepts.GetHashCode();
      if (requestCase_ == RequestOneofCase.DistinctiveWords) hash ^= DistinctiveWords.GetHashCode();
      if (requestCase_ == RequestOneofCase.GetInternals) hash ^= GetInternals.GetHashCode();
      if (requestCase_ == RequestOneofCase.OpinionMiningResults) hash ^= OpinionMiningResults.GetHashCode();
      if (requestCase_ == RequestOneofCase.EstimateCodeProposals) hash ^= EstimateCodeProposals.GetHashCode();
      if (requestCase_ == RequestOneofCase.CodeProposals) hash ^= CodeProposals.GetHashCode();
      if (requestCase_ == RequestOneofCase.GenerateIntentionalCodingQuestions) hash ^= GenerateIntentionalCodingQuestions.GetHashCode();
      if (requestCase_ == RequestOneofCase.EstimateIntentionalCoding) hash ^= EstimateIntentionalCoding.GetHashCode();
      if (requestCase_ == RequestOneofCase.IntentionalCoding) hash ^= IntentionalCoding.GetHashCode();
      if (requestCase_ == RequestOneofCase.CodeClustering) hash ^= CodeClustering.GetHashCode();
      if (requestCase_ == RequestOneofCase.CodeSuggestions) hash ^= CodeSuggestions.GetHashCode();
      if (requestCase_ == RequestOneofCase.EstimateSummaries) hash ^= EstimateSummaries.GetHashCode();
      if (requestCase_ == RequestOneofCase.Summaries) hash ^= Summaries.GetHashCode();
      if (requestCase_ == RequestOneofCase.ExecutePrompts) hash ^= ExecutePrompts.GetHashCode();
      if (requestCase_ == RequestOneofCase.StartChatbot) hash ^= StartChatbot.GetHashCode();
      if (requestCase_ == RequestOneofCase.AskChatbot) hash ^= AskChatbot.GetHashCode();
      if (requestCase_ == RequestOneofCase.PrepareCydavioConversationalAi) hash ^= PrepareCydavioConversationalAi.GetHashCode();
      // Mixing in the case number means two requests with equal payload hashes but different
      // active cases usually end up with different hashes.
      hash ^= (int) requestCase_;
      // _unknownFields can be null, as it is on a fresh instance. A null set adds nothing, which
      // matches Equals treating two null sets as equal.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as diagnostic JSON through the library's JsonFormatter. The
    /// DebuggerDisplay attribute on the class shows this same text.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Serializes by passing this message to CodedOutputStream.WriteRawMessage, which writes the
    /// fields with no leading length. The write goes through the IBufferMessage path the class
    /// declares.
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
