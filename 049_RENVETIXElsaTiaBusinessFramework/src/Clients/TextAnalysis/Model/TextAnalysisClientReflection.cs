/*
 * Turns an embedded Base64 blob of serialized protobuf descriptor data into a reflection
 * FileDescriptor and binds it to the C# enums and message classes of the text-analysis model. The
 * static constructor decodes the blob and then calls FromGeneratedCode, which pairs each enum and
 * message in the descriptor with its CLR type, parser and property names. The only shared state is
 * the descriptor field, and the public Descriptor property exposes it. The runtime runs the static
 * constructor before Descriptor is first read, so callers never have to call anything first.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  /// <summary>Holder for reflection information generated from TextAnalysisClient.proto</summary>
  public static class TextAnalysisClientReflection {

    #region Descriptor
    /// <summary>File descriptor for TextAnalysisClient.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // C# runs the static constructor before this getter is first used, so it returns the built
      // descriptor, not null. If that constructor threw, every access to this property throws a
      // TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor below and read only through Descriptor. Nothing else
    /// writes it, so once the class has been initialized the value does not change.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once per application domain and blocks other threads until it
    /// finishes, so two threads cannot build two descriptors. The order matters: the bytes must be
    /// decoded before FromGeneratedCode can parse them. A failure in either step leaves the class
    /// unusable for the rest of the process.
    /// </summary>
    static TextAnalysisClientReflection() {
      // string.Concat joins the chunks into one Base64 string before decoding, so the chunk
      // boundaries carry no meaning and only the joined text has to be valid Base64. A malformed
      // chunk raises a FormatException here, which the caller sees as a
      // TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChhUZXh0QW5hbHlzaXNDbGllbnQucHJvdG8SFGF0bGFzdGkudGV4dGFuYWx5",
            "c2lzImgKCEVzdGltYXRlEhMKC3Rva2VuX2NvdW50GAEgASgNEigKIHRpbWVf",
            "dG9fY29tcGxldGVfaW5fbWlsbGlzZWNvbmRzGAIgASgNEh0KFWF2YWlsYWJs",
            "ZV90b2tlbl9jb3VudBgDIAEoDSKIAQoYTWFjaGluZUxlYXJuaW5nTW9kZWxJ",
            "bmZvEhAKCGxhbmd1YWdlGAEgASgJEhEKCW1vZGVsX3VybBgCIAEoCRIYChBs",
            "b2NhbF9tb2RlbF9wYXRoGAMgASgJEh4KFmxvY2FsX21vZGVsX3NpemVfYnl0",
            "ZXMYBCABKAUSDQoFbGFyZ2UYBSABKAgimgMKDlNlYXJjaFRyZWVJdGVtEjkK",
            "BHRleHQYASABKAsyKS5hdGxhc3RpLnRleHRhbmFseXNpcy5TZWFyY2hUcmVl",
            "SXRlbS5UZXh0SAASPQoGbGV4ZW1lGAIgASgLMisuYXRsYXN0aS50ZXh0YW5h",
            "bHlzaXMuU2VhcmNoVHJlZUl0ZW0uTGV4ZW1lSAASRwoLY29uZGl0aW9uYWwY",
            "AyABKAsyMC5hdGxhc3RpLnRleHRhbmFseXNpcy5TZWFyY2hUcmVlSXRlbS5D",
            "b25kaXRpb25hbEgAGhsKBFRleHQSEwoLc2VhcmNoX3Rlcm0YASABKAkaHQoG",
            "TGV4ZW1lEhMKC3NlYXJjaF90ZXJtGAEgASgJGoABCgtDb25kaXRpb25hbBI8",
            "Cgljb25kaXRpb24YASABKA4yKS5hdGxhc3RpLnRleHRhbmFseXNpcy5TZWFy",
            "Y2hDb25kaXRpb25UeXBlEjMKBWl0ZW1zGAIgAygLMiQuYXRsYXN0aS50ZXh0",
            "YW5hbHlzaXMuU2VhcmNoVHJlZUl0ZW1CBgoEaXRlbSImCgVSYW5nZRINCgVz",
            "dGFydBgBIAEoBRIOCgZsZW5ndGgYAiABKAUiNwoUTWFjaGluZUxlYXJuaW5n",
            "TW9kZWwSEAoIbGFuZ3VhZ2UYASABKAkSDQoFbGFyZ2UYAiABKAgisgcKGFRl",
            "eHRDb250YWluZXJXaXRoTWF0Y2hlcxIVCg1kb2N1bWVudF9ndWlkGAEgASgJ",
            "EhAKCGxhbmd1YWdlGAIgASgJEioKBXJhbmdlGAMgASgLMhsuYXRsYXN0aS50",
            "ZXh0YW5hbHlzaXMuUmFuZ2USVQoPbWF0Y2hfbG9jYXRpb25zGAcgAygLMjwu",
            "YXRsYXN0aS50ZXh0YW5hbHlzaXMuVGV4dENvbnRhaW5lcldpdGhNYXRjaGVz",
            "Lk1hdGNoTG9jYXRpb24a6QUKDU1hdGNoTG9jYXRpb24SKgoFcmFuZ2UYBCAB",
            "KAsyGy5hdGxhc3RpLnRleHRhbmFseXNpcy5SYW5nZRJ3ChhuYW1lZF9lbnRp",
            "dHlfcmVjb2duaXRpb24YBSABKAsyUy5hdGxhc3RpLnRleHRhbmFseXNpcy5U",
            "ZXh0Q29udGFpbmVyV2l0aE1hdGNoZXMuTWF0Y2hMb2NhdGlvbi5OYW1lZEVu",
            "dGl0eVJlY29nbml0aW9uSAASbAoSc2VudGltZW50X2FuYWx5c2lzGAYgASgL",
            "Mk4uYXRsYXN0aS50ZXh0YW5hbHlzaXMuVGV4dENvbnRhaW5lcldpdGhNYXRj",
            "aGVzLk1hdGNoTG9jYXRpb24uU2VudGltZW50QW5hbHlzaXNIABJVCgZjb2Rp",
            "bmcYByABKAsyQy5hdGxhc3RpLnRleHRhbmFseXNpcy5UZXh0Q29udGFpbmVy",
            "V2l0aE1hdGNoZXMuTWF0Y2hMb2NhdGlvbi5Db2RpbmdIABqsAQoWTmFtZWRF",
            "bnRpdHlSZWNvZ25pdGlvbhIwCgVsYWJlbBgBIAEoDjIhLmF0bGFzdGkudGV4",
            "dGFuYWx5c2lzLkVudGl0eUxhYmVsEk8KG3VzZWRfbWFjaGluZV9sZWFybmlu",
            "Z19tb2RlbBgCIAEoCzIqLmF0bGFzdGkudGV4dGFuYWx5c2lzLk1hY2hpbmVM",
            "ZWFybmluZ01vZGVsEg8KB2NvbnRlbnQYAyABKAkamQEKEVNlbnRpbWVudEFu",
            "YWx5c2lzEjIKCXNlbnRpbWVudBgBIAEoDjIfLmF0bGFzdGkudGV4dGFuYWx5",
            "c2lzLlNlbnRpbWVudBJQChx1c2VkX21hY2hpbmVfbGVhcm5pbmdfbW9kZWxz",
            "GAIgAygLMiouYXRsYXN0aS50ZXh0YW5hbHlzaXMuTWFjaGluZUxlYXJuaW5n",
            "TW9kZWwaFwoGQ29kaW5nEg0KBWNvZGVzGAEgAygJQgoKCGxvY2F0aW9uIjEK",
            "EERvY3VtZW50Q29udGVudHMSDAoEZ3VpZBgBIAEoCRIPCgdjb250ZW50GAIg",
            "ASgJIkgKDVN5bm9ueW1SZXN1bHQSEAoIc3lub255bXMYASADKAkSEwoLZGVz",
            "Y3JpcHRpb24YAiABKAkSEAoIbGFuZ3VhZ2UYAyABKAkiTQoOTGV4ZW1lc0Zv",
            "ckd1aWQSDAoEZ3VpZBgBIAEoCRItCgdsZXhlbWVzGAIgAygLMhwuYXRsYXN0",
            "aS50ZXh0YW5hbHlzaXMuTGV4ZW1lIoYBCgZMZXhlbWUSDwoHY29udGVudBgB",
            "IAEoCRINCgVzdGFydBgCIAEoBRIOCgZsZW5ndGgYAyABKAUSEAoIb3JpZ2lu",
            "YWwYBCABKAkSOgoOcGFydF9vZl9zcGVlY2gYBSABKA4yIi5hdGxhc3RpLnRl",
            "eHRhbmFseXNpcy5QYXJ0T2ZTcGVlY2gi5QIKB0NvbmNlcHQSDAoEbm91bhgB",
            "IAEoCRINCgVjb3VudBgCIAEoBRI+Cgxub3VuX3BocmFzZXMYAyADKAsyKC5h",
            "dGxhc3RpLnRleHRhbmFseXNpcy5Db25jZXB0Lk5vdW5QaHJhc2Ua/AEKCk5v",
            "dW5QaHJhc2USDgoGcGhyYXNlGAEgASgJEg0KBWNvdW50GAIgASgFEkMKB21h",
            "dGNoZXMYAyADKAsyMi5hdGxhc3RpLnRleHRhbmFseXNpcy5Db25jZXB0Lk5v",
            "dW5QaHJhc2UuVGV4dE1hdGNoGokBCglUZXh0TWF0Y2gSFQoNZG9jdW1lbnRf",
            "Z3VpZBgBIAEoCRIwCgttYXRjaF9yYW5nZRgCIAEoCzIbLmF0bGFzdGkudGV4",
            "dGFuYWx5c2lzLlJhbmdlEjMKDmV4dGVuZGVkX3JhbmdlGAMgASgLMhsuYXRs",
            "YXN0aS50ZXh0YW5hbHlzaXMuUmFuZ2UixQIKD0Rpc3RpbmN0aXZlV29yZBIM",
            "CgR3b3JkGAEgASgJEg8KB3Njb3JlX2EYAiABKAESDwoHc2NvcmVfYhgDIAEo",
            "ARIUCgxwcm9wb3J0aW9uX2EYBCABKAESFAoMcHJvcG9ydGlvbl9iGAUgASgB",
            "EkIKCW1hdGNoZXNfYRgGIAMoCzIvLmF0bGFzdGkudGV4dGFuYWx5c2lzLkRp",
            "c3RpbmN0aXZlV29yZC5UZXh0TWF0Y2gSQgoJbWF0Y2hlc19iGAcgAygLMi8u",
            "YXRsYXN0aS50ZXh0YW5hbHlzaXMuRGlzdGluY3RpdmVXb3JkLlRleHRNYXRj",
            "aBpOCglUZXh0TWF0Y2gSFQoNZG9jdW1lbnRfZ3VpZBgBIAEoCRIqCgVyYW5n",
            "ZRgCIAEoCzIbLmF0bGFzdGkudGV4dGFuYWx5c2lzLlJhbmdlIs4DChNPcGlu",
            "aW9uTWluaW5nUmVzdWx0EgwKBHdvcmQYASABKAkSMgoJc2VudGltZW50GAIg",
            "ASgOMh8uYXRsYXN0aS50ZXh0YW5hbHlzaXMuU2VudGltZW50EhQKDHNpZ25p",
            "ZmljYW5jZRgDIAEoAhIPCgdpc19ub3VuGAQgASgIEg8KB2lzX3ZlcmIYBSAB",
            "KAgSRwoKYWZmZWN0aW9ucxgGIAMoCzIzLmF0bGFzdGkudGV4dGFuYWx5c2lz",
            "Lk9waW5pb25NaW5pbmdSZXN1bHQuQWZmZWN0aW9uGvMBCglBZmZlY3Rpb24S",
            "CgoCYWQYASABKAkSTgoHbWF0Y2hlcxgCIAMoCzI9LmF0bGFzdGkudGV4dGFu",
            "YWx5c2lzLk9waW5pb25NaW5pbmdSZXN1bHQuQWZmZWN0aW9uLlRleHRNYXRj",
            "aBqJAQoJVGV4dE1hdGNoEhUKDWRvY3VtZW50X2d1aWQYASABKAkSMAoLbWF0",
            "Y2hfcmFuZ2UYAiABKAsyGy5hdGxhc3RpLnRleHRhbmFseXNpcy5SYW5nZRIz",
            "Cg5leHRlbmRlZF9yYW5nZRgDIAEoCzIbLmF0bGFzdGkudGV4dGFuYWx5c2lz",
            "LlJhbmdlIrIBChpJbnRlbnRpb25hbENvZGluZ1F1ZXN0aW9ucxIaChJwcmVw",
            "YXJlZF9xdWVzdGlvbnMYASABKAkSTAoJcXVlc3Rpb25zGAIgAygLMjkuYXRs",
            "YXN0aS50ZXh0YW5hbHlzaXMuSW50ZW50aW9uYWxDb2RpbmdRdWVzdGlvbnMu",
            "UXVlc3Rpb24aKgoIUXVlc3Rpb24SDQoFdGl0bGUYASABKAkSDwoHY29udGVu",
            "dBgCIAEoCSKKAgoSR2VuZXJhdGl2ZUFpUHJvbXB0EjYKBW1vZGVsGAEgASgO",
            "MicuYXRsYXN0aS50ZXh0YW5hbHlzaXMuR2VuZXJhdGl2ZUFpTW9kZWwSEwoL",
            "dGVtcGVyYXR1cmUYAiABKAISQgoIbWVzc2FnZXMYAyADKAsyMC5hdGxhc3Rp",
            "LnRleHRhbmFseXNpcy5HZW5lcmF0aXZlQWlQcm9tcHQuTWVzc2FnZRIZChFt",
            "YXhfb3V0cHV0X3Rva2VucxgEIAEoDRpICgdNZXNzYWdlEiwKBHJvbGUYASAB",
            "KA4yHi5hdGxhc3RpLnRleHRhbmFseXNpcy5DaGF0Um9sZRIPCgdjb250ZW50",
            "GAIgASgJInIKCENpdGF0aW9uEhMKC2RvY3VtZW50X2lkGAEgASgJEhUKDWFu",
            "bm90YXRpb25faWQYAiABKAkSHQoVc3RhcnRfY2hhcmFjdGVyX2luZGV4GAMg",
            "ASgNEhsKE2VuZF9jaGFyYWN0ZXJfaW5kZXgYBCABKA0qRQoLRW50aXR5TGFi",
            "ZWwSBwoDUEVSEAASBwoDT1JHEAMSBwoDTE9DEAUSCAoETUlTQxASEhEKDVVO",
            "S05PV05fTEFCRUwQYyo0CglTZW50aW1lbnQSDAoITkVHQVRJVkUQABILCgdO",
            "RVVUUkFMEAESDAoIUE9TSVRJVkUQAio2ChNTZWFyY2hDb25kaXRpb25UeXBl",
            "Eg8KC0xPR0lDQUxfQU5EEAASDgoKTE9HSUNBTF9PUhABKrIBCgxQYXJ0T2ZT",
            "cGVlY2gSBwoDQURKEAASBwoDQURQEAESBwoDQURWEAISBwoDQVVYEAMSCQoF",
            "Q0NPTkoQBBIHCgNERVQQBRIICgRJTlRKEAYSCAoETk9VThAHEgcKA05VTRAJ",
            "EggKBFBBUlQQChIICgRQUk9OEAsSCQoFUFJPUE4QDBIJCgVQVU5DVBANEgkK",
            "BVNDT05KEA4SBwoDU1lNEA8SCAoEVkVSQhAQEgUKAVgQESopChFHZW5lcmF0",
            "aXZlQWlNb2RlbBIUChBFTlRSWV9MRVZFTF9PTU5JEAAqLwoIQ2hhdFJvbGUS",
            "CgoGU1lTVEVNEAASCAoEVVNFUhABEg0KCUFTU0lTVEFOVBACQk6iAgVTU0RQ",
            "QqoCQ1NTRC5BVExBU3RpLkJ1c2luZXNzRnJhbWV3b3JrLkNvcmVTZXJ2ZXIu",
            "Q2xpZW50cy5UZXh0QW5hbHlzaXMuTW9kZWxiBnByb3RvMw=="));
      // The empty FileDescriptor array declares that this descriptor depends on no other proto
      // file. The first array lists six enum types, the null stands for extensions, and the next
      // array lists sixteen top-level message types, each with its Parser and property names.
      // These are matched to the descriptor by position, so reordering an entry or a name breaks
      // the binding. The second argument names a oneof where present, for example "Item" on
      // SearchTreeItem covers Text, Lexeme and Conditional. The last argument nests inner types,
      // and Conditional's Items repeat SearchTreeItem, so search trees can nest.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.EntityLabel), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Sentiment), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.SearchConditionType), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.PartOfSpeech), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.GenerativeAiModel), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.ChatRole), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Estimate.Parser, new[]{ "TokenCount", "TimeToCompleteInMilliseconds", "AvailableTokenCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.MachineLearningModelInfo), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.MachineLearningModelInfo.Parser, new[]{ "Language", "ModelUrl", "LocalModelPath", "LocalModelSizeBytes", "Large" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.SearchTreeItem), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.SearchTreeItem.Parser, new[]{ "Text", "Lexeme", "Conditional" }, new[]{ "Item" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.SearchTreeItem.Types.Text), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.SearchTreeItem.Types.Text.Parser, new[]{ "SearchTerm" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.SearchTreeItem.Types.Lexeme), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.SearchTreeItem.Types.Lexeme.Parser, new[]{ "SearchTerm" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.SearchTreeItem.Types.Conditional), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.SearchTreeItem.Types.Conditional.Parser, new[]{ "Condition", "Items" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Range), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Range.Parser, new[]{ "Start", "Length" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.MachineLearningModel), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.MachineLearningModel.Parser, new[]{ "Language", "Large" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextContainerWithMatches), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextContainerWithMatches.Parser, new[]{ "DocumentGuid", "Language", "Range", "MatchLocations" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextContainerWithMatches.Types.MatchLocation), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextContainerWithMatches.Types.MatchLocation.Parser, new[]{ "Range", "NamedEntityRecognition", "SentimentAnalysis", "Coding" }, new[]{ "Location" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextContainerWithMatches.Types.MatchLocation.Types.NamedEntityRecognition), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextContainerWithMatches.Types.MatchLocation.Types.NamedEntityRecognition.Parser, new[]{ "Label", "UsedMachineLearningModel", "Content" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextContainerWithMatches.Types.MatchLocation.Types.SentimentAnalysis), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextContainerWithMatches.Types.MatchLocation.Types.SentimentAnalysis.Parser, new[]{ "Sentiment", "UsedMachineLearningModels" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextContainerWithMatches.Types.MatchLocation.Types.Coding), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextContainerWithMatches.Types.MatchLocation.Types.Coding.Parser, new[]{ "Codes" }, null, null, null, null)})}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents.Parser, new[]{ "Guid", "Content" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.SynonymResult), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.SynonymResult.Parser, new[]{ "Synonyms", "Description", "Language" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.LexemesForGuid), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.LexemesForGuid.Parser, new[]{ "Guid", "Lexemes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Lexeme), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Lexeme.Parser, new[]{ "Content", "Start", "Length", "Original", "PartOfSpeech" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Parser, new[]{ "Noun", "Count", "NounPhrases" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase.Parser, new[]{ "Phrase", "Count", "Matches" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase.Types.TextMatch), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Concept.Types.NounPhrase.Types.TextMatch.Parser, new[]{ "DocumentGuid", "MatchRange", "ExtendedRange" }, null, null, null, null)})}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DistinctiveWord), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DistinctiveWord.Parser, new[]{ "Word", "ScoreA", "ScoreB", "ProportionA", "ProportionB", "MatchesA", "MatchesB" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DistinctiveWord.Types.TextMatch), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DistinctiveWord.Types.TextMatch.Parser, new[]{ "DocumentGuid", "Range" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.OpinionMiningResult), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.OpinionMiningResult.Parser, new[]{ "Word", "Sentiment", "Significance", "IsNoun", "IsVerb", "Affections" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.OpinionMiningResult.Types.Affection), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.OpinionMiningResult.Types.Affection.Parser, new[]{ "Ad", "Matches" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.OpinionMiningResult.Types.Affection.Types.TextMatch), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.OpinionMiningResult.Types.Affection.Types.TextMatch.Parser, new[]{ "DocumentGuid", "MatchRange", "ExtendedRange" }, null, null, null, null)})}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.IntentionalCodingQuestions), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.IntentionalCodingQuestions.Parser, new[]{ "PreparedQuestions", "Questions" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.IntentionalCodingQuestions.Types.Question), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.IntentionalCodingQuestions.Types.Question.Parser, new[]{ "Title", "Content" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.GenerativeAiPrompt), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.GenerativeAiPrompt.Parser, new[]{ "Model", "Temperature", "Messages", "MaxOutputTokens" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.GenerativeAiPrompt.Types.Message), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.GenerativeAiPrompt.Types.Message.Parser, new[]{ "Role", "Content" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Citation), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Citation.Parser, new[]{ "DocumentId", "AnnotationId", "StartCharacterIndex", "EndCharacterIndex" }, null, null, null, null)
        }));
    }
    #endregion
  }
}

#endregion Designer generated code
