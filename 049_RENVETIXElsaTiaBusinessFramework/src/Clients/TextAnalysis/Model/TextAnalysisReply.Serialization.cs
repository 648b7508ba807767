/*
 * Serializes, sizes and merges the TextAnalysisReply protobuf message, whose payload is a oneof:
 * the field replyCase_ records which one sub-message member is active, or none. The write method
 * and CalculateSize test the same cases in the same ascending field-number order and must stay in
 * step, because the library uses the computed size as the length prefix of this message when it is
 * nested or buffered. Merging copies the active member of another reply into this one, creating
 * the target sub-message when it is missing. Unknown fields are kept, merged and written last, so
 * fields this schema does not know survive a parse-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  /// <summary>
  /// The reply message
  /// </summary>
  public sealed partial class TextAnalysisReply : pb::IMessage<TextAnalysisReply>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Writes only the member named by replyCase_, as a tag byte sequence followed by the
    /// length-delimited sub-message, and then any preserved unknown fields. If no case is set, only
    /// unknown fields are written, so an empty reply encodes as zero bytes. Adding a case here
    /// without adding it to CalculateSize would make the declared length disagree with the bytes
    /// written and corrupt the enclosing stream.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each check compares against the same replyCase_ value, so at most one branch below can
      // match and the oneof is written once.
      if (replyCase_ == ReplyOneofCase.Search) {
        // The raw tag is (field number << 3) | wire type 2 (length-delimited): for field 1 that is
        // (1 << 3) | 2 = 10; the tags that follow step by 8 for each field number, reaching 122
        // for field 15.
        output.WriteRawTag(10);
        output.WriteMessage(Search);
      }
      if (replyCase_ == ReplyOneofCase.NamedEntityRecognition) {
        output.WriteRawTag(18);
        output.WriteMessage(NamedEntityRecognition);
      }
      if (replyCase_ == ReplyOneofCase.SentimentAnalysis) {
        output.WriteRawTag(26);
        output.WriteMessage(SentimentAnalysis);
      }
      if (replyCase_ == ReplyOneofCase.Synonyms) {
        output.WriteRawTag(34);
        output.WriteMessage(Synonyms);
      }
      if (replyCase_ == ReplyOneofCase.LanguageDetection) {
        output.WriteRawTag(42);
        output.WriteMessage(LanguageDetection);
      }
      if (replyCase_ == ReplyOneofCase.ExpertSearch) {
        output.WriteRawTag(50);
        output.WriteMessage(ExpertSearch);
      }
      if (replyCase_ == ReplyOneofCase.Lexemes) {
        output.WriteRawTag(58);
        output.WriteMessage(Lexemes);
      }
      if (replyCase_ == ReplyOneofCase.Boundaries) {
        output.WriteRawTag(66);
        output.WriteMessage(Boundaries);
      }
      if (replyCase_ == ReplyOneofCase.Concepts) {
        output.WriteRawTag(74);
        output.WriteMessage(Concepts);
      }
      if (replyCase_ == ReplyOneofCase.DistinctiveWords) {
        output.WriteRawTag(82);
        output.WriteMessage(DistinctiveWords);
      }
      if (replyCase_ == ReplyOneofCase.GetInternals) {
        output.WriteRawTag(90);
        output.WriteMessage(GetInternals);
      }
      if (replyCase_ == ReplyOneofCase.OpinionMiningResults) {
        output.WriteRawTag(98);
        output.WriteMessage(OpinionMiningResults);
      }
      if (replyCase_ == ReplyOneofCase.EstimateCodeProposals) {
        output.WriteRawTag(106);
        output.WriteMessage(EstimateCodeProposals);
      }
      if (replyCase_ == ReplyOneofCase.EstimateIntentionalCoding) {
        output.WriteRawTag(114);
        output.WriteMessage(EstimateIntentionalCoding);
      }
      if (replyCase_ == ReplyOneofCase.EstimateSummaries) {
        output.WriteRawTag(122);
        output.WriteMessage(EstimateSummaries);
      }
      if (replyCase_ == ReplyOneofCase.CodeProposals) {
        // From field 16 on, the tag exceeds 127 and needs a two-byte varint: (16 << 3) | 2 = 130,
        // whose low seven bits with the continuation bit give 130 and whose remaining bits give 1,
        // hence the bytes 130, 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(CodeProposals);
      }
      if (replyCase_ == ReplyOneofCase.GenerateIntentionalCodingQuestions) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(GenerateIntentionalCodingQuestions);
      }
      if (replyCase_ == ReplyOneofCase.IntentionalCoding) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(IntentionalCoding);
      }
      if (replyCase_ == ReplyOneofCase.CodeClustering) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(CodeClustering);
      }
      if (replyCase_ == ReplyOneofCase.CodeSuggestions) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(CodeSuggestions);
      }
      if (replyCase_ == ReplyOneofCase.Summaries) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(Summaries);
      }
      if (replyCase_ == ReplyOneofCase.ExecutePrompts) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(ExecutePrompts);
      }
      if (replyCase_ == ReplyOneofCase.StartChatbot) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(StartChatbot);
      }
      if (replyCase_ == ReplyOneofCase.AskChatbot) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(AskChatbot);
      }
      // Field 25 gives (25 << 3) | 2 = 202, encoded as the varint bytes 202, 1 by the same rule as
      // field 16.
      if (replyCase_ == ReplyOneofCase.PrepareCydavioConversationalAi) {
        output.WriteRawTag(202, 1);
        output.WriteMessage(PrepareCydavioConversationalAi);
      }
      // Unknown fields go after every known field, and CalculateSize adds their size in the same
      // position so the total stays exact.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Returns the exact number of bytes the write method will emit, mirroring its branches one for
    /// one. Callers use this for length prefixes and buffer sizing, so any change to the tags or
    /// cases written must be matched here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Starts at zero, so a reply with no case set and no unknown fields reports size 0.
      int size = 0;
      if (replyCase_ == ReplyOneofCase.Search) {
        // The 1 is the single-byte tag for fields 1 to 15; ComputeMessageSize already includes the
        // sub-message's varint length prefix as well as its body. For example, a Search body of 5
        // bytes costs 1 + (1 + 5) = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Search);
      }
      if (replyCase_ == ReplyOneofCase.NamedEntityRecognition) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NamedEntityRecognition);
      }
      if (replyCase_ == ReplyOneofCase.SentimentAnalysis) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SentimentAnalysis);
      }
      if (replyCase_ == ReplyOneofCase.Synonyms) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Synonyms);
      }
      if (replyCase_ == ReplyOneofCase.LanguageDetection) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LanguageDetection);
      }
      if (replyCase_ == ReplyOneofCase.ExpertSearch) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExpertSearch);
      }
      if (replyCase_ == ReplyOneofCase.Lexemes) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Lexemes);
      }
      if (replyCase_ == ReplyOneofCase.Boundaries) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Boundaries);
      }
      if (replyCase_ == ReplyOneofCase.Concepts) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Concepts);
      }
      if (replyCase_ == ReplyOneofCase.DistinctiveWords) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DistinctiveWords);
      }
      if (replyCase_ == ReplyOneofCase.GetInternals) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetInternals);
      }
      if (replyCase_ == ReplyOneofCase.OpinionMiningResults) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OpinionMiningResults);
      }
      if (replyCase_ == ReplyOneofCase.EstimateCodeProposals) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EstimateCodeProposals);
      }
      if (replyCase_ == ReplyOneofCase.EstimateIntentionalCoding) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EstimateIntentionalCoding);
      }
      if (replyCase_ == ReplyOneofCase.EstimateSummaries) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EstimateSummaries);
      }
      if (replyCase_ == ReplyOneofCase.CodeProposals) {
        // Fields 16 and above carry a two-byte tag (for example 130, 1), so the constant is 2
        // instead of 1 from here to the last case.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CodeProposals);
      }
      if (replyCase_ == ReplyOneofCase.GenerateIntentionalCodingQuestions) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GenerateIntentionalCodingQuestions);
      }
      if (replyCase_ == ReplyOneofCase.IntentionalCoding) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IntentionalCoding);
      }
      if (replyCase_ == ReplyOneofCase.CodeClustering) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CodeClustering);
      }
      if (replyCase_ == ReplyOneofCase.CodeSuggestions) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CodeSuggestions);
      }
      if (replyCase_ == ReplyOneofCase.Summaries) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Summaries);
      }
      if (replyCase_ == ReplyOneofCase.ExecutePrompts) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExecutePrompts);
      }
      if (replyCase_ == ReplyOneofCase.StartChatbot) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StartChatbot);
      }
      if (replyCase_ == ReplyOneofCase.AskChatbot) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AskChatbot);
      }
      if (replyCase_ == ReplyOneofCase.PrepareCydavioConversationalAi) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PrepareCydavioConversationalAi);
      }
      // Counted last to match the write order, although only the total matters for the size.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      // Only one oneof branch can have been added, so the result is at most one tagged sub-message
      // plus the unknown-field bytes.
      return size;
    }

    /// <summary>
    /// Folds the active oneof member of other into this message using protobuf merge rules:
    /// singular scalar fields set in other overwrite, repeated fields append, and nested messages
    /// merge recursively. If other has no case set, only its unknown fields are merged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TextAnalysisReply other) {
      // A null source leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // The case of other decides the branch, not the case of this message; the assignment in each
      // branch sets the member that matches other's active case.
      switch (other.ReplyCase) {
        case ReplyOneofCase.Search:
          // When the matching member here is null, a new empty instance is assigned first so the
          // merge has a target; otherwise other's values are merged into the existing instance and
          // its unset fields keep their current values.
          if (Search == null) {
            Search = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Search();
          }
          Search.MergeFrom(other.Search);
          // Each case ends with break, so exactly one member is touched per call.
          break;
        case ReplyOneofCase.NamedEntityRecognition:
          if (NamedEntityRecognition == null) {
            NamedEntityRecognition = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.NamedEntityRecognition();
          }
          NamedEntityRecognition.MergeFrom(other.NamedEntityRecognition);
          break;
        case ReplyOneofCase.SentimentAnalysis:
          if (SentimentAnalysis == null) {
            SentimentAnalysis = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.SentimentAnalysis();
          }
          SentimentAnalysis.MergeFrom(other.SentimentAnalysis);
          break;
        case ReplyOneofCase.Synonyms:
          if (Synonyms == null) {
            Synonyms = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Synonyms();
          }
          Synonyms.MergeFrom(other.Synonyms);
          break;
        case ReplyOneofCase.LanguageDetection:
          if (LanguageDetection == null) {
            LanguageDetection = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.LanguageDetection();
          }
          LanguageDetection.MergeFrom(other.LanguageDetection);
          break;
        case ReplyOneofCase.ExpertSearch:
          if (ExpertSearch == null) {
            ExpertSearch = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.ExpertSearch();
          }
          ExpertSearch.MergeFrom(other.ExpertSearch);
          break;
        case ReplyOneofCase.Lexemes:
          if (Lexemes == null) {
            Lexemes = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Lexemes();
          }
          Lexemes.MergeFrom(other.Lexemes);
          break;
        case ReplyOneofCase.Boundaries:
          if (Boundaries == null) {
            Boundaries = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Boundaries();
          }
          Boundaries.MergeFrom(other.Boundaries);
          break;
        case ReplyOneofCase.Concepts:
          if (Concepts == null) {
            Concepts = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Concepts();
          }
          Concepts.MergeFrom(other.Concepts);
          break;
        case ReplyOneofCase.DistinctiveWords:
          if (DistinctiveWords == null) {
            DistinctiveWords = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.DistinctiveWords();
          }
          DistinctiveWords.MergeFrom(other.DistinctiveWords);
          break;
        case ReplyOneofCase.GetInternals:
          if (GetInternals == null) {
            GetInternals = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.GetInternals();
          }
          GetInternals.MergeFrom(other.GetInternals);
          break;
        case ReplyOneofCase.OpinionMiningResults:
          if (OpinionMiningResults == null) {
            OpinionMiningResults = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.OpinionMiningResults();
          }
          OpinionMiningResults.MergeFrom(other.OpinionMiningResults);
          break;
        case ReplyOneofCase.EstimateCodeProposals:
          if (EstimateCodeProposals == null) {
            // The three estimate cases share the Estimate type at namespace level rather than a
            // nested type under TextAnalysisReply.Types, so a change to Estimate affects all
            // three.
            EstimateCodeProposals = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate();
          }
          EstimateCodeProposals.MergeFrom(other.EstimateCodeProposals);
          break;
        case ReplyOneofCase.EstimateIntentionalCoding:
          if (EstimateIntentionalCoding == null) {
            EstimateIntentionalCoding = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate();
          }
          EstimateIntentionalCoding.MergeFrom(other.EstimateIntentionalCoding);
          break;
        case ReplyOneofCase.EstimateSummaries:
          if (EstimateSummaries == null) {
            EstimateSummaries = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate();
          }
          EstimateSummaries.MergeFrom(other.EstimateSummaries);
          break;
        case ReplyOneofCase.CodeProposals:
          if (CodeProposals == null) {
            CodeProposals = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeProposals();
          }
          CodeProposals.MergeFrom(other.CodeProposals);
          break;
        case ReplyOneofCase.GenerateIntentionalCodingQuestions:
          if (GenerateIntentionalCodingQuestions == null) {
            GenerateIntentionalCodingQuestions = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.GenerateIntentionalCodingQuestions();
          }
          GenerateIntentionalCodingQuestions.MergeFrom(other.GenerateIntentionalCodingQuestions);
          break;
        case ReplyOneofCase.IntentionalCoding:
          if (IntentionalCoding == null) {
            IntentionalCoding = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.IntentionalCoding();
          }
          IntentionalCoding.MergeFrom(other.IntentionalCoding);
          break;
        case ReplyOneofCase.CodeClustering:
          if (CodeClustering == null) {
            CodeClustering = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeClustering();
          }
          CodeClustering.MergeFrom(other.CodeClustering);
          break;
        case ReplyOneofCase.CodeSuggestions:
          if (CodeSuggestions == null) {
            CodeSuggestions = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeSuggestions();
          }
          CodeSuggestions.MergeFrom(other.CodeSuggestions);
          break;
        case ReplyOneofCase.Summaries:
          if (Summaries == null) {
            Summaries = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Summaries();
          }
          Summaries.MergeFrom(other.Summaries);
          break;
        case ReplyOneofCase.ExecutePrompts:
          if (ExecutePrompts == null) {
            ExecutePrompts = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.ExecutePrompts();
          }
          ExecutePrompts.MergeFrom(other.ExecutePrompts);
          break;
        case ReplyOneofCase.StartChatbot:
          if (StartChatbot == null) {
            StartChatbot = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.StartChatbot();
          }
          StartChatbot.MergeFrom(other.StartChatbot);
          break;
        case ReplyOneofCase.AskChatbot:
          if (AskChatbot == null) {
            AskChatbot = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.AskChatbot();
          }
          AskChatbot.MergeFrom(other.AskChatbot);
          break;
        case ReplyOneofCase.PrepareCydavioConversationalAi:
          if (PrepareCydavioConversationalAi == null) {
            PrepareCydavioConversationalAi = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.PrepareCydavioConversationalAi();
          }
          PrepareCydavioConversationalAi.MergeFrom(other.PrepareCydavioConversationalAi);
          break;
      }
      // Unknown fields are merged for every source, whether or not it had a case set; the result
      // is stored back because the merge call returns the combined set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Parses wire-format bytes from the stream into this message, merging with what it already
    /// holds instead of clearing it first, so a repeated field in the input is handled like a
    /// merge.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parsing is handed to the library, which reads through the buffer-based interface this
      // class implements; the stream's position moves past the consumed bytes.
      input.ReadRawMessage(this);
    }
  }

}

#endregion
