#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  #region Messages
  public sealed partial class TextAnalysisRequest : pb::IMessage<TextAnalysisRequest>
      , pb::IBufferMessage {

    /// <summary>
    /// Writes the held request field, if any, and then the unknown fields. Each one-byte tag is
    /// (fieldNumber &lt;&lt; 3) | 2, where wire type 2 means length-delimited. WriteMessage then
    /// writes the submessage's byte length as a varint, followed by its body. When requestCase_
    /// matches none of the blocks, only unknown fields are written, and a request with none of
    /// either serializes to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Every block compares requestCase_ on its own, and the field holds one case at a time, so a
      // single call writes one request payload at most.
      if (requestCase_ == RequestOneofCase.Search) {
        output.WriteRawTag((byte)DistinctiveWordsFieldNumber);
        output.WriteMessage(Search);
      }
      if (requestCase_ == RequestOneofCase.NamedEntityRecognition) {
        output.WriteRawTag((byte)CodeClusteringFieldNumber);
        output.WriteMessage(NamedEntityRecognition);
      }
      if (requestCase_ == RequestOneofCase.SentimentAnalysis) {
        // 26 = (3 << 3) | 2, which is field 3 with the length-delimited wire type.
        output.WriteRawTag(26);
        output.WriteMessage(SentimentAnalysis);
      }
      if (requestCase_ == RequestOneofCase.Synonyms) {
        // 34 = (4 << 3) | 2 is field 4, and each following one-byte tag steps by 8 per field
        // number.
        output.WriteRawTag(34);
        output.WriteMessage(Synonyms);
      }
      if (requestCase_ == RequestOneofCase.LanguageDetection) {
        output.WriteRawTag(42);
        output.WriteMessage(LanguageDetection);
      }
      if (requestCase_ == RequestOneofCase.ExpertSearch) {
        output.WriteRawTag(50);
        output.WriteMessage(ExpertSearch);
      }
      if (requestCase_ == RequestOneofCase.Lexemes) {
        output.WriteRawTag(58);
        output.WriteMessage(Lexemes);
      }
      if (requestCase_ == RequestOneofCase.Boundaries) {
        output.WriteRawTag(66);
        output.WriteMessage(Boundaries);
      }
      if (requestCase_ == RequestOneofCase.Concepts) {
        output.WriteRawTag(74);
        output.WriteMessage(Concepts);
      }
      if (requestCase_ == RequestOneofCase.DistinctiveWords) {
        output.WriteRawTag(82);
        output.WriteMessage(DistinctiveWords);
      }
      if (requestCase_ == RequestOneofCase.GetInternals) {
        output.WriteRawTag(90);
        output.WriteMessage(GetInternals);
      }
      if (requestCase_ == RequestOneofCase.OpinionMiningResults) {
        output.WriteRawTag(98);
        output.WriteMessage(OpinionMiningResults);
      }
      if (requestCase_ == RequestOneofCase.EstimateCodeProposals) {
        output.WriteRawTag(106);
        output.WriteMessage(EstimateCodeProposals);
      }
      if (requestCase_ == RequestOneofCase.CodeProposals) {
        output.WriteRawTag(114);
        output.WriteMessage(CodeProposals);
      }
      if (requestCase_ == RequestOneofCase.GenerateIntentionalCodingQuestions) {
        // 122 = (15 << 3) | 2 is the largest tag that fits in one varint byte, so every field from
        // 16 upward needs a two-byte tag.
        output.WriteRawTag(122);
        output.WriteMessage(GenerateIntentionalCodingQuestions);
      }
      if (requestCase_ == RequestOneofCase.EstimateIntentionalCoding) {
        // This is a two-byte varint tag. The first byte 130 has its continuation bit set and
        // carries low bits 2, and the second byte 1 adds 1 × 128. That gives 130 = (16 << 3) | 2,
        // which is field 16.
        output.WriteRawTag(130, 1);
        output.WriteMessage(EstimateIntentionalCoding);
      }
      if (requestCase_ == RequestOneofCase.IntentionalCoding) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(IntentionalCoding);
      }
      if (requestCase_ == RequestOneofCase.CodeClustering) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(CodeClustering);
      }
      if (requestCase_ == RequestOneofCase.CodeSuggestions) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(CodeSuggestions);
      }
      if (requestCase_ == RequestOneofCase.EstimateSummaries) {
        // 162,1 decodes to 34 + 128 = 162 = (20 << 3) | 2, which is field 20.
        output.WriteRawTag(162, 1);
        output.WriteMessage(EstimateSummaries);
      }
      if (requestCase_ == RequestOneofCase.Summaries) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(Summaries);
      }
      if (requestCase_ == RequestOneofCase.ExecutePrompts) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(ExecutePrompts);
      }
      if (requestCase_ == RequestOneofCase.StartChatbot) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(StartChatbot);
      }
      if (requestCase_ == RequestOneofCase.AskChatbot) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(AskChatbot);
      }
      if (requestCase_ == RequestOneofCase.PrepareCydavioConversationalAi) {
        // 202,1 decodes to 74 + 128 = 202 = (25 << 3) | 2, which is field 25, the highest tag
        // written here.
        output.WriteRawTag(202, 1);
        output.WriteMessage(PrepareCydavioConversationalAi);
      }
      // Unknown fields are bytes read for field numbers this message does not define. Writing them
      // after the known fields keeps them through a parse-and-reserialize round trip, and null
      // means none were kept.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Returns the exact encoded length that InternalWriteTo produces, with the same case tests and
    /// the same tag widths. A tag width changed in one method and not the other makes the length
    /// prefix that an enclosing message writes disagree with the bytes actually written, which
    /// corrupts the stream for any reader. For example, a held SentimentAnalysis whose body is 10
    /// bytes costs 1 tag byte, plus 1 length byte, plus 10, which is 12.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Starts at zero, so an instance with no held case and no unknown fields reports a size of
      // 0.
      int size = 0;
      if (requestCase_ == RequestOneofCase.Search) {
        // ComputeMessageSize counts the submessage's varint length prefix as well as its body, and
        // the leading 1 is the single tag byte for fields 1 to 15.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Search);
      }
      if (requestCase_ == RequestOneofCase.NamedEntityRecognition) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NamedEntityRecognition);
      }
      if (requestCase_ == RequestOneofCase.SentimentAnalysis) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SentimentAnalysis);
      }
      if (requestCase_ == RequestOneofCase.Synonyms) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Synonyms);
      }
      if (requestCase_ == RequestOneofCase.LanguageDetection) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LanguageDetection);
      }
      if (requestCase_ == RequestOneofCase.ExpertSearch) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExpertSearch);
      }
      if (requestCase_ == RequestOneofCase.Lexemes) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Lexemes);
      }
      if (requestCase_ == RequestOneofCase.Boundaries) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Boundaries);
      }
      if (requestCase_ == RequestOneofCase.Concepts) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Concepts);
      }
      if (requestCase_ == RequestOneofCase.DistinctiveWords) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DistinctiveWords);
      }
      if (requestCase_ == RequestOneofCase.GetInternals) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetInternals);
      }
      if (requestCase_ == RequestOneofCase.OpinionMiningResults) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OpinionMiningResults);
      }
      if (requestCase_ == RequestOneofCase.EstimateCodeProposals) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EstimateCodeProposals);
      }
      if (requestCase_ == RequestOneofCase.CodeProposals) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CodeProposals);
      }
      if (requestCase_ == RequestOneofCase.GenerateIntentionalCodingQuestions) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GenerateIntentionalCodingQuestions);
      }
      if (requestCase_ == RequestOneofCase.EstimateIntentionalCoding) {
        // The 2 is used because tags for fields 16 and above take two varint bytes, matching the
        // two-argument WriteRawTag calls in InternalWriteTo.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(EstimateIntentionalCoding);
      }
      if (requestCase_ == RequestOneofCase.IntentionalCoding) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IntentionalCoding);
      }
      if (requestCase_ == RequestOneofCase.CodeClustering) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CodeClustering);
      }
      if (requestCase_ == RequestOneofCase.CodeSuggestions) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CodeSuggestions);
      }
      if (requestCase_ == RequestOneofCase.EstimateSummaries) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(EstimateSummaries);
      }
      if (requestCase_ == RequestOneofCase.Summaries) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Summaries);
      }
      if (requestCase_ == RequestOneofCase.ExecutePrompts) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExecutePrompts);
      }
      if (requestCase_ == RequestOneofCase.StartChatbot) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StartChatbot);
      }
      if (requestCase_ == RequestOneofCase.AskChatbot) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AskChatbot);
      }
      if (requestCase_ == RequestOneofCase.PrepareCydavioConversationalAi) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PrepareCydavioConversationalAi);
      }
      // Counts the retained unknown bytes exactly as _unknownFields.WriteTo emits them.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      // The sum covers one oneof payload plus unknown fields, because requestCase_ matches one
      // case at a time.
      return size;
    }

    /// <summary>
    /// Merges another request into this one instead of replacing it. For the case that other holds,
    /// the matching local submessage is created if it is null, and then other's submessage is
    /// merged into it. Fields set in this instance that other does not touch stay as they are.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TextAnalysisRequest other) {
      // A null argument is ignored without error, and this instance is left unchanged.
      if (other == null) {
        return;
      }
      // The switch is on other's case, not on this instance's case. If other holds a value that no
      // label matches, no branch runs and only unknown fields are merged.
      switch (other.RequestCase) {
        case RequestOneofCase.Search:
          // Assigning a new empty submessage before merging gives this request its own object,
          // rather than a reference to the instance held by other.
          if (Search == null) {
            Search = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Search();
          }
          // Merges into the local Search. When this instance already held a Search, that Search's
          // contents are combined with other's instead of being discarded.
          Search.MergeFrom(other.Search);
          break;
        case RequestOneofCase.NamedEntityRecognition:
          if (NamedEntityRecognition == null) {
            NamedEntityRecognition = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.NamedEntityRecognition();
          }
          NamedEntityRecognition.MergeFrom(other.NamedEntityRecognition);
          break;
        case RequestOneofCase.SentimentAnalysis:
          if (SentimentAnalysis == null) {
            SentimentAnalysis = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.SentimentAnalysis();
          }
          SentimentAnalysis.MergeFrom(other.SentimentAnalysis);
          break;
        case RequestOneofCase.Synonyms:
          if (Synonyms == null) {
            Synonyms = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Synonyms();
          }
          Synonyms.MergeFrom(other.Synonyms);
          break;
        case RequestOneofCase.LanguageDetection:
          if (LanguageDetection == null) {
            LanguageDetection = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.LanguageDetection();
          }
          LanguageDetection.MergeFrom(other.LanguageDetection);
          break;
        case RequestOneofCase.ExpertSearch:
          if (ExpertSearch == null) {
            ExpertSearch = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.ExpertSearch();
          }
          ExpertSearch.MergeFrom(other.ExpertSearch);
          break;
        case RequestOneofCase.Lexemes:
          if (Lexemes == null) {
            Lexemes = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Lexemes();
          }
          Lexemes.MergeFrom(other.Lexemes);
          break;
        case RequestOneofCase.Boundaries:
          if (Boundaries == null) {
            Boundaries = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Boundaries();
          }
          Boundaries.MergeFrom(other.Boundaries);
          break;
        // Each remaining label repeats the same create-if-null-then-merge pattern for its own case
        // and submessage type.
        case RequestOneofCase.Concepts:
          if (Concepts == null) {
            Concepts = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Concepts();
          }
          Concepts.MergeFrom(other.Concepts);
          break;
        case RequestOneofCase.DistinctiveWords:
          if (DistinctiveWords == null) {
            DistinctiveWords = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.DistinctiveWords();
          }
          DistinctiveWords.MergeFrom(other.DistinctiveWords);
          break;
        case RequestOneofCase.GetInternals:
          if (GetInternals == null) {
            GetInternals = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.GetInternals();
          }
          GetInternals.MergeFrom(other.GetInternals);
          break;
        case RequestOneofCase.OpinionMiningResults:
          if (OpinionMiningResults == null) {
            OpinionMiningResults = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.OpinionMiningResults();
          }
          OpinionMiningResults.MergeFrom(other.OpinionMiningResults);
          break;
        case RequestOneofCase.EstimateCodeProposals:
          if (EstimateCodeProposals == null) {
            EstimateCodeProposals = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateCodeProposals();
          }
          EstimateCodeProposals.MergeFrom(other.EstimateCodeProposals);
          break;
        case RequestOneofCase.CodeProposals:
          if (CodeProposals == null) {
            CodeProposals = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeProposals();
          }
          CodeProposals.MergeFrom(other.CodeProposals);
          break;
        case RequestOneofCase.GenerateIntentionalCodingQuestions:
          if (GenerateIntentionalCodingQuestions == null) {
            GenerateIntentionalCodingQuestions = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.GenerateIntentionalCodingQuestions();
          }
          GenerateIntentionalCodingQuestions.MergeFrom(other.GenerateIntentionalCodingQuestions);
          break;
        case RequestOneofCase.EstimateIntentionalCoding:
          if (EstimateIntentionalCoding == null) {
            EstimateIntentionalCoding = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateIntentionalCoding();
          }
          EstimateIntentionalCoding.MergeFrom(other.EstimateIntentionalCoding);
          break;
        case RequestOneofCase.IntentionalCoding:
          if (IntentionalCoding == null) {
            IntentionalCoding = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.IntentionalCoding();
          }
          IntentionalCoding.MergeFrom(other.IntentionalCoding);
          break;
        case RequestOneofCase.CodeClustering:
          if (CodeClustering == null) {
            CodeClustering = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeClustering();
          }
          CodeClustering.MergeFrom(other.CodeClustering);
          break;
        case RequestOneofCase.CodeSuggestions:
          if (CodeSuggestions == null) {
            CodeSuggestions = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeSuggestions();
          }
          CodeSuggestions.MergeFrom(other.CodeSuggestions);
          break;
        case RequestOneofCase.EstimateSummaries:
          if (EstimateSummaries == null) {
            EstimateSummaries = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateSummaries();
          }
          EstimateSummaries.MergeFrom(other.EstimateSummaries);
          break;
        case RequestOneofCase.Summaries:
          if (Summaries == null) {
            Summaries = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Summaries();
          }
          Summaries.MergeFrom(other.Summaries);
          break;
        case RequestOneofCase.ExecutePrompts:
          if (ExecutePrompts == null) {
            ExecutePrompts = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.ExecutePrompts();
          }
          ExecutePrompts.MergeFrom(other.ExecutePrompts);
          break;
        case RequestOneofCase.StartChatbot:
          if (StartChatbot == null) {
            StartChatbot = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.StartChatbot();
          }
          StartChatbot.MergeFrom(other.StartChatbot);
          break;
        case RequestOneofCase.AskChatbot:
          if (AskChatbot == null) {
            AskChatbot = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.AskChatbot();
          }
          AskChatbot.MergeFrom(other.AskChatbot);
          break;
        // This is the last label, for the field written with the highest tag. A new oneof case
        // needs a matching label here, a block in InternalWriteTo and a block in CalculateSize
        // with the right tag width.
        case RequestOneofCase.PrepareCydavioConversationalAi:
          if (PrepareCydavioConversationalAi == null) {
            PrepareCydavioConversationalAi = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.PrepareCydavioConversationalAi();
          }
          PrepareCydavioConversationalAi.MergeFrom(other.PrepareCydavioConversationalAi);
          break;
      }

      // UnknownFieldSet.MergeFrom returns the combined set, or the existing one when other has
      // none. The result must be assigned back because _unknownFields may start out null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Parses wire-format bytes from input into this instance. Values already present are merged
    /// with what is read, not cleared, so a caller that wants a fresh message must parse into a new
    /// instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives the buffer-based parse path of the IBufferMessage interface that
      // this class implements, using input's current position and limits.
      input.ReadRawMessage(this);
    }
  }
  #endregion
  #endregion Designer generated code
}
