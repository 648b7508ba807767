#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using System;
using System.Linq;
using Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model
{
  /// <summary>
  /// Has only static members, so there is nothing to construct; the first touch of Descriptor runs
  /// the static constructor. The property names registered below must match the public properties
  /// on the message classes exactly, because protobuf reflection finds accessors by name. Concepts_
  /// and DistinctiveWords_ end in an underscore because C# forbids a member having the same name as
  /// its enclosing class.
  /// </summary>
  public static class TextAnalysisReplyReflection
  {
    #region Descriptor
    /// <summary>File descriptor for TextAnalysisReply.proto</summary>
    public static pbr::FileDescriptor Descriptor
    {
      // The runtime finishes the static constructor before this getter can run, so callers always
      // get a fully built descriptor. If construction threw, this getter throws
      // TypeInitializationException on every access instead, and the class stays unusable for the
      // rest of the process.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, inside the static constructor, and only read afterwards. The
    /// runtime's type-initialization lock covers that single write, so reads from several threads
    /// need no extra locking.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Runs once, before the first use of the class, in two dependent steps: decode the bytes, then
    /// build the descriptor from them. Reading TextAnalysisClientReflection.Descriptor in the
    /// dependency array triggers that class's own static initialization first. Its message types
    /// therefore already exist when this schema resolves the field types it imports. A failure in
    /// that class's initialization also surfaces here.
    /// </summary>
    static TextAnalysisReplyReflection()
    {
      // The chunks are joined before decoding, so the split exists only for source layout.
      // Changing, adding or dropping any character can make FromBase64String throw
      // FormatException, or yield bytes that no longer parse as a schema. Either failure reaches
      // callers as TypeInitializationException. The blob must also agree with the type map below
      // field for field, so the blob and the CLR classes have to change together.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdUZXh0QW5hbHlzaXNSZXBseS5wcm90bxIUYXRsYXN0aS5jb3JlLmFjdGlv",
            "bnMaGFRleHRBbmFseXNpc0NsaWVudC5wcm90byKoJAoRVGV4dEFuYWx5c2lz",
            "UmVwbHkSQAoGc2VhcmNoGAEgASgLMi4uYXRsYXN0aS5jb3JlLmFjdGlvbnMu",
            "VGV4dEFuYWx5c2lzUmVwbHkuU2VhcmNoSAASYgoYbmFtZWRfZW50aXR5X3Jl",
            "Y29nbml0aW9uGAIgASgLMj4uYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dEFu",
            "YWx5c2lzUmVwbHkuTmFtZWRFbnRpdHlSZWNvZ25pdGlvbkgAElcKEnNlbnRp",
            "bWVudF9hbmFseXNpcxgDIAEoCzI5LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRl",
            "eHRBbmFseXNpc1JlcGx5LlNlbnRpbWVudEFuYWx5c2lzSAASRAoIc3lub255",
            "bXMYBCABKAsyMC5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0QW5hbHlzaXNS",
            "ZXBseS5TeW5vbnltc0gAElcKEmxhbmd1YWdlX2RldGVjdGlvbhgFIAEoCzI5",
            "LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1JlcGx5Lkxhbmd1",
            "YWdlRGV0ZWN0aW9uSAASTQoNZXhwZXJ0X3NlYXJjaBgGIAEoCzI0LmF0bGFz",
            "dGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1JlcGx5LkV4cGVydFNlYXJj",
            "aEgAEkIKB2xleGVtZXMYByABKAsyLy5hdGxhc3RpLmNvcmUuYWN0aW9ucy5U",
            "ZXh0QW5hbHlzaXNSZXBseS5MZXhlbWVzSAASSAoKYm91bmRhcmllcxgIIAEo",
            "CzIyLmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1JlcGx5LkJv",
            "dW5kYXJpZXNIABJECghjb25jZXB0cxgJIAEoCzIwLmF0bGFzdGkuY29yZS5h",
            "Y3Rpb25zLlRleHRBbmFseXNpc1JlcGx5LkNvbmNlcHRzSAASVQoRZGlzdGlu",
            "Y3RpdmVfd29yZHMYCiABKAsyOC5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0",
            "QW5hbHlzaXNSZXBseS5EaXN0aW5jdGl2ZVdvcmRzSAASTQoNZ2V0X2ludGVy",
            "bmFscxgLIAEoCzI0LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNp",
            "c1JlcGx5LkdldEludGVybmFsc0gAEl4KFm9waW5pb25fbWluaW5nX3Jlc3Vs",
            "dHMYDCABKAsyPC5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0QW5hbHlzaXNS",
            "ZXBseS5PcGluaW9uTWluaW5nUmVzdWx0c0gAEkEKF2VzdGltYXRlX2NvZGVf",
            "cHJvcG9zYWxzGA0gASgLMh4uYXRsYXN0aS50ZXh0YW5hbHlzaXMuRXN0aW1h",
            "dGVIABJFChtlc3RpbWF0ZV9pbnRlbnRpb25hbF9jb2RpbmcYDiABKAsyHi5h",
            "dGxhc3RpLnRleHRhbmFseXNpcy5Fc3RpbWF0ZUgAEjwKEmVzdGltYXRlX3N1",
            "bW1hcmllcxgPIAEoCzIeLmF0bGFzdGkudGV4dGFuYWx5c2lzLkVzdGltYXRl",
            "SAASTwoOY29kZV9wcm9wb3NhbHMYECABKAsyNS5hdGxhc3RpLmNvcmUuYWN0",
            "aW9ucy5UZXh0QW5hbHlzaXNSZXBseS5Db2RlUHJvcG9zYWxzSAASewolZ2Vu",
            "ZXJhdGVfaW50ZW50aW9uYWxfY29kaW5nX3F1ZXN0aW9ucxgRIAEoCzJKLmF0",
            "bGFzdGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1JlcGx5LkdlbmVyYXRl",
            "SW50ZW50aW9uYWxDb2RpbmdRdWVzdGlvbnNIABJXChJpbnRlbnRpb25hbF9j",
            "b2RpbmcYEiABKAsyOS5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0QW5hbHlz",
            "aXNSZXBseS5JbnRlbnRpb25hbENvZGluZ0gAElEKD2NvZGVfY2x1c3Rlcmlu",
            "ZxgTIAEoCzI2LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1Jl",
            "cGx5LkNvZGVDbHVzdGVyaW5nSAASUwoQY29kZV9zdWdnZXN0aW9ucxgUIAEo",
            "CzI3LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1JlcGx5LkNv",
            "ZGVTdWdnZXN0aW9uc0gAEkYKCXN1bW1hcmllcxgVIAEoCzIxLmF0bGFzdGku",
            "Y29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1JlcGx5LlN1bW1hcmllc0gAElEK",
            "D2V4ZWN1dGVfcHJvbXB0cxgWIAEoCzI2LmF0bGFzdGkuY29yZS5hY3Rpb25z",
            "LlRleHRBbmFseXNpc1JlcGx5LkV4ZWN1dGVQcm9tcHRzSAASTQoNc3RhcnRf",
            "Y2hhdGJvdBgXIAEoCzI0LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRBbmFs",
            "eXNpc1JlcGx5LlN0YXJ0Q2hhdGJvdEgAEkkKC2Fza19jaGF0Ym90GBggASgL",
            "MjIuYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dEFuYWx5c2lzUmVwbHkuQXNr",
            "Q2hhdGJvdEgAEnUKInByZXBhcmVfbHVtaXZlcm9fY29udmVyc2F0aW9uYWxf",
            "YWkYGSABKAsyRy5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0QW5hbHlzaXNS",
            "ZXBseS5QcmVwYXJlTHVtaXZlcm9Db252ZXJzYXRpb25hbEFpSAAaXgoGU2Vh",
            "cmNoElQKHHRleHRfY29udGFpbmVyc193aXRoX21hdGNoZXMYASADKAsyLi5h",
            "dGxhc3RpLnRleHRhbmFseXNpcy5UZXh0Q29udGFpbmVyV2l0aE1hdGNoZXMa",
            "bgoWTmFtZWRFbnRpdHlSZWNvZ25pdGlvbhJUChx0ZXh0X2NvbnRhaW5lcnNf",
            "d2l0aF9tYXRjaGVzGAEgAygLMi4uYXRsYXN0aS50ZXh0YW5hbHlzaXMuVGV4",
            "dENvbnRhaW5lcldpdGhNYXRjaGVzGmkKEVNlbnRpbWVudEFuYWx5c2lzElQK",
            "HHRleHRfY29udGFpbmVyc193aXRoX21hdGNoZXMYASADKAsyLi5hdGxhc3Rp",
            "LnRleHRhbmFseXNpcy5UZXh0Q29udGFpbmVyV2l0aE1hdGNoZXMaUwoIU3lu",
            "b255bXMSRwoaZm91bmRfc3lub255bXNfYnlfY2F0ZWdvcnkYASADKAsyIy5h",
            "dGxhc3RpLnRleHRhbmFseXNpcy5TeW5vbnltUmVzdWx0Gi8KEUxhbmd1YWdl",
            "RGV0ZWN0aW9uEhoKEmRldGVjdGVkX2xhbmd1YWdlcxgBIAMoCRpkCgxFeHBl",
            "cnRTZWFyY2gSVAocdGV4dF9jb250YWluZXJzX3dpdGhfbWF0Y2hlcxgBIAMo",
            "CzIuLmF0bGFzdGkudGV4dGFuYWx5c2lzLlRleHRDb250YWluZXJXaXRoTWF0",
            "Y2hlcxpKCgdMZXhlbWVzEj8KEWxleGVtZXNfZm9yX2d1aWRzGAEgAygLMiQu",
            "YXRsYXN0aS50ZXh0YW5hbHlzaXMuTGV4ZW1lc0Zvckd1aWQaOQoKQm91bmRh",
            "cmllcxIrCgZyYW5nZXMYASADKAsyGy5hdGxhc3RpLnRleHRhbmFseXNpcy5S",
            "YW5nZRo7CghDb25jZXB0cxIvCghjb25jZXB0cxgBIAMoCzIdLmF0bGFzdGku",
            "dGV4dGFuYWx5c2lzLkNvbmNlcHQaVAoQRGlzdGluY3RpdmVXb3JkcxJAChFk",
            "aXN0aW5jdGl2ZV93b3JkcxgBIAMoCzIlLmF0bGFzdGkudGV4dGFuYWx5c2lz",
            "LkRpc3RpbmN0aXZlV29yZBpkCgxHZXRJbnRlcm5hbHMSVAocbWFjaGluZV9s",
            "ZWFybmluZ19tb2RlbF9pbmZvcxgBIAMoCzIuLmF0bGFzdGkudGV4dGFuYWx5",
            "c2lzLk1hY2hpbmVMZWFybmluZ01vZGVsSW5mbxpZChRPcGluaW9uTWluaW5n",
            "UmVzdWx0cxJBCg5vcGluaW9uX21pbmluZxgBIAMoCzIpLmF0bGFzdGkudGV4",
            "dGFuYWx5c2lzLk9waW5pb25NaW5pbmdSZXN1bHQaZQoNQ29kZVByb3Bvc2Fs",
            "cxJUChx0ZXh0X2NvbnRhaW5lcnNfd2l0aF9tYXRjaGVzGAEgAygLMi4uYXRs",
            "YXN0aS50ZXh0YW5hbHlzaXMuVGV4dENvbnRhaW5lcldpdGhNYXRjaGVzGnwK",
            "IkdlbmVyYXRlSW50ZW50aW9uYWxDb2RpbmdRdWVzdGlvbnMSVgocaW50ZW50",
            "aW9uYWxfY29kaW5nX3F1ZXN0aW9ucxgBIAEoCzIwLmF0bGFzdGkudGV4dGFu",
            "YWx5c2lzLkludGVudGlvbmFsQ29kaW5nUXVlc3Rpb25zGmkKEUludGVudGlv",
            "bmFsQ29kaW5nElQKHHRleHRfY29udGFpbmVyc193aXRoX21hdGNoZXMYASAD",
            "KAsyLi5hdGxhc3RpLnRleHRhbmFseXNpcy5UZXh0Q29udGFpbmVyV2l0aE1h",
            "dGNoZXMaZgoOQ29kZUNsdXN0ZXJpbmcSVAocdGV4dF9jb250YWluZXJzX3dp",
            "dGhfbWF0Y2hlcxgBIAMoCzIuLmF0bGFzdGkudGV4dGFuYWx5c2lzLlRleHRD",
            "b250YWluZXJXaXRoTWF0Y2hlcxoqCg9Db2RlU3VnZ2VzdGlvbnMSFwoPc3Vn",
            "Z2VzdGVkX2NvZGVzGAEgAygJGpsBCglTdW1tYXJpZXMSWQoMZ3VpZDJzdW1t",
            "YXJ5GAEgAygLMkMuYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dEFuYWx5c2lz",
            "UmVwbHkuU3VtbWFyaWVzLkd1aWQyc3VtbWFyeUVudHJ5GjMKEUd1aWQyc3Vt",
            "bWFyeUVudHJ5EgsKA2tleRgBIAEoCRINCgV2YWx1ZRgCIAEoCToCOAEaIQoO",
            "RXhlY3V0ZVByb21wdHMSDwoHYW5zd2VycxgBIAMoCRpQCgxTdGFydENoYXRi",
            "b3QSFAoMYXNzaXN0YW50X2lkGAEgASgJEhEKCXRocmVhZF9pZBgCIAEoCRIX",
            "Cg92YWxpZF91bnRpbF91dGMYAyABKAkaTwoKQXNrQ2hhdGJvdBIOCgZhbnN3",
            "ZXIYASABKAkSMQoJY2l0YXRpb25zGAIgAygLMh4uYXRsYXN0aS50ZXh0YW5h",
            "bHlzaXMuQ2l0YXRpb24atQUKH1ByZXBhcmVMdW1pdmVyb0NvbnZlcnNhdGlv",
            "bmFsQWkSDwoHYXBpX3VybBgBIAEoCRIXCg9jbG91ZF9kcml2ZV91cmwYAiAB",
            "KAkSEgoKYXV0aF90b2tlbhgDIAEoCRIXCg92YWxpZF91bnRpbF91dGMYBiAB",
            "KAkSdAoSdXBsb2FkZWRfZG9jdW1lbnRzGAQgAygLMlguYXRsYXN0aS5jb3Jl",
            "LmFjdGlvbnMuVGV4dEFuYWx5c2lzUmVwbHkuUHJlcGFyZUx1bWl2ZXJvQ29u",
            "dmVyc2F0aW9uYWxBaS5VcGxvYWRlZERvY3VtZW50Em4KC29mZnNldF9tYXBz",
            "GAUgAygLMlkuYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dEFuYWx5c2lzUmVw",
            "bHkuUHJlcGFyZUx1bWl2ZXJvQ29udmVyc2F0aW9uYWxBaS5Eb2N1bWVudE9m",
            "ZnNldE1hcBIVCg1lbWJlZF9zbmlwcGV0GAcgASgJGlAKEFVwbG9hZGVkRG9j",
            "dW1lbnQSFQoNZG9jdW1lbnRfZ3VpZBgBIAEoCRIQCghlbnRyeV9pZBgCIAEo",
            "CRITCgtzdG9yZWRfbmFtZRgDIAEoCRpTChBPZmZzZXRNYXBTZWdtZW50EhYK",
            "Dm1hcmtkb3duX3N0YXJ0GAEgASgFEhcKD2NvZGVfdW5pdF9zdGFydBgCIAEo",
            "BRIOCgZsZW5ndGgYAyABKAUalgEKEURvY3VtZW50T2Zmc2V0TWFwEhUKDWRv",
            "Y3VtZW50X2d1aWQYASABKAkSagoIc2VnbWVudHMYAiADKAsyWC5hdGxhc3Rp",
            "LmNvcmUuYWN0aW9ucy5UZXh0QW5hbHlzaXNSZXBseS5QcmVwYXJlTHVtaXZl",
            "cm9Db252ZXJzYXRpb25hbEFpLk9mZnNldE1hcFNlZ21lbnRCBwoFcmVwbHlC",
            "TqICBVNTRFBCqgJDU1NELkFUTEFTdGkuQnVzaW5lc3NGcmFtZXdvcmsuQ29y",
            "ZVNlcnZlci5DbGllbnRzLlRleHRBbmFseXNpcy5Nb2RlbGIGcHJvdG8z"));
      // FromGeneratedCode parses the bytes, resolves imports against the dependency array, and
      // pairs every schema message with a GeneratedClrTypeInfo by position. For the root entry,
      // the two leading nulls mean the file has no top-level enums and no extensions.
      // TextAnalysisReply lists its 25 properties in field order, and names Reply as the oneof
      // holding them, so setting one alternative clears the rest. Nested entries follow the
      // schema's nesting order. There are 22 of them, because the three Estimate alternatives have
      // no dedicated nested class. The single null nested under Summaries is the entry type of the
      // Guid2Summary map, which has no CLR class of its own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisClientReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Parser, new[]{ "Search", "NamedEntityRecognition", "SentimentAnalysis", "Synonyms", "LanguageDetection", "ExpertSearch", "Lexemes", "Boundaries", "Concepts", "DistinctiveWords", "GetInternals", "OpinionMiningResults", "EstimateCodeProposals", "EstimateIntentionalCoding", "EstimateSummaries", "CodeProposals", "GenerateIntentionalCodingQuestions", "IntentionalCoding", "CodeClustering", "CodeSuggestions", "Summaries", "ExecutePrompts", "StartChatbot", "AskChatbot", "PrepareCydavioConversationalAi" }, new[]{ "Reply" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Search), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Search.Parser, new[]{ "TextContainersWithMatches" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.NamedEntityRecognition), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.NamedEntityRecognition.Parser, new[]{ "TextContainersWithMatches" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.SentimentAnalysis), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.SentimentAnalysis.Parser, new[]{ "TextContainersWithMatches" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Synonyms), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Synonyms.Parser, new[]{ "FoundSynonymsByCategory" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.LanguageDetection), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.LanguageDetection.Parser, new[]{ "DetectedLanguages" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.ExpertSearch), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.ExpertSearch.Parser, new[]{ "TextContainersWithMatches" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Lexemes), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Lexemes.Parser, new[]{ "LexemesForGuids" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Boundaries), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Boundaries.Parser, new[]{ "Ranges" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Concepts), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Concepts.Parser, new[]{ "Concepts_" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.DistinctiveWords), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.DistinctiveWords.Parser, new[]{ "DistinctiveWords_" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.GetInternals), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.GetInternals.Parser, new[]{ "MachineLearningModelInfos" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.OpinionMiningResults), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.OpinionMiningResults.Parser, new[]{ "OpinionMining" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeProposals), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeProposals.Parser, new[]{ "TextContainersWithMatches" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.GenerateIntentionalCodingQuestions), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.GenerateIntentionalCodingQuestions.Parser, new[]{ "IntentionalCodingQuestions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.IntentionalCoding), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.IntentionalCoding.Parser, new[]{ "TextContainersWithMatches" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeClustering), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeClustering.Parser, new[]{ "TextContainersWithMatches" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeSuggestions), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.CodeSuggestions.Parser, new[]{ "SuggestedCodes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Summaries), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.Summaries.Parser, new[]{ "Guid2Summary" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.ExecutePrompts), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.ExecutePrompts.Parser, new[]{ "Answers" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.StartChatbot), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.StartChatbot.Parser, new[]{ "AssistantId", "ThreadId", "ValidUntilUtc" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.AskChatbot), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.AskChatbot.Parser, new[]{ "Answer", "Citations" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.PrepareCydavioConversationalAi), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.PrepareCydavioConversationalAi.Parser, new[]{ "ApiUrl", "CloudDriveUrl", "AuthToken", "ValidUntilUtc", "UploadedDocuments", "OffsetMaps", "EmbedSnippet" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.PrepareCydavioConversationalAi.Types.UploadedDocument), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.PrepareCydavioConversationalAi.Types.UploadedDocument.Parser, new[]{ "DocumentGuid", "EntryId", "StoredName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.PrepareCydavioConversationalAi.Types.OffsetMapSegment), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.PrepareCydavioConversationalAi.Types.OffsetMapSegment.Parser, new[]{ "MarkdownStart", "CodeUnitStart", "Length" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.PrepareCydavioConversationalAi.Types.DocumentOffsetMap), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.PrepareCydavioConversationalAi.Types.DocumentOffsetMap.Parser, new[]{ "DocumentGuid", "Segments" }, null, null, null, null)})})
          }));
    }
    #endregion
  }
}
#endregion Designer generated code
