#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.Common.MachineLearning {

  /// <summary>Holder for reflection information generated from nlp.proto</summary>
  public static class NlpReflection {

    #region Descriptor
    /// <summary>
    /// Entry point for reflection over these types. The first read of this property, or of any
    /// other static member, makes the runtime run the static constructor, so the value seen here is
    /// already built. If that constructor threw, every later access throws
    /// TypeInitializationException instead of returning null.
    /// </summary>
    public static pbr::FileDescriptor Descriptor
    {
      // Needs no lock or lazy check: the runtime runs a static constructor exactly once and blocks
      // other threads until it has finished, so every reader sees the same instance.
      get { return descriptor; }
    }
    /// <summary>
    /// Set once by the static constructor and never reassigned afterwards, so the descriptor is
    /// shared by all callers for the life of the application domain.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The order inside matters: the bytes have to exist before the descriptor can be built from
    /// them. If Convert.FromBase64String meets malformed text it throws FormatException, and if
    /// FromGeneratedCode rejects the data, the exception escapes this constructor. Either way the
    /// type stays unusable for the rest of the process.
    /// </summary>
    static NlpReflection() {
      // string.Concat rejoins the chunks in the order written, and only the joined text is valid
      // Base64; the split exists just to keep source lines short. Dropping, reordering or editing
      // any chunk changes the decoded bytes, and the schema they describe must still agree with
      // the types, property names and nesting listed in the call below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CglubHAucHJvdG8SF2F0bGFzdGkubWFjaGluZWxlYXJuaW5nIsUBCg1FeGNl",
            "cHRpb25JbmZvEgwKBG5hbWUYASABKAkSDgoGc291cmNlGAIgASgJEhMKC2Rl",
            "c2NyaXB0aW9uGAMgASgJEkcKDHN0YWNrX2ZyYW1lcxgEIAMoCzIxLmF0bGFz",
            "dGkubWFjaGluZWxlYXJuaW5nLkV4Y2VwdGlvbkluZm8uU3RhY2tGcmFtZRo4",
            "CgpTdGFja0ZyYW1lEgwKBGZpbGUYASABKAkSDgoGbWV0aG9kGAIgASgJEgwK",
            "BGxpbmUYAyABKAUiNwoUTWFjaGluZUxlYXJuaW5nTW9kZWwSEAoIbGFuZ3Vh",
            "Z2UYASABKAkSDQoFbGFyZ2UYAiABKAgiLgoNQ29kZVVuaXRSYW5nZRINCgVz",
            "dGFydBgBIAEoBRIOCgZsZW5ndGgYAiABKAUiQQoIU2VudGVuY2USNQoFcmFu",
            "Z2UYASABKAsyJi5hdGxhc3RpLm1hY2hpbmVsZWFybmluZy5Db2RlVW5pdFJh",
            "bmdlIt4BCgtOYW1lZEVudGl0eRIPCgdjb250ZW50GAEgASgJEjUKBXJhbmdl",
            "GAIgASgLMiYuYXRsYXN0aS5tYWNoaW5lbGVhcm5pbmcuQ29kZVVuaXRSYW5n",
            "ZRIzCgVsYWJlbBgDIAEoDjIkLmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLkVu",
            "dGl0eUxhYmVsElIKG3VzZWRfbWFjaGluZV9sZWFybmluZ19tb2RlbBgEIAEo",
            "CzItLmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLk1hY2hpbmVMZWFybmluZ01v",
            "ZGVsIvUBCgZMZXhlbWUSDwoHY29udGVudBgBIAEoCRI1CgVyYW5nZRgCIAEo",
            "CzImLmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLkNvZGVVbml0UmFuZ2USEAoI",
            "b3JpZ2luYWwYAyABKAkSPQoOcGFydF9vZl9zcGVlY2gYBCABKA4yJS5hdGxh",
            "c3RpLm1hY2hpbmVsZWFybmluZy5QYXJ0T2ZTcGVlY2gSUgobdXNlZF9tYWNo",
            "aW5lX2xlYXJuaW5nX21vZGVsGAUgASgLMi0uYXRsYXN0aS5tYWNoaW5lbGVh",
            "cm5pbmcuTWFjaGluZUxlYXJuaW5nTW9kZWwiZAoKTm91blBocmFzZRIPCgdj",
            "b250ZW50GAEgASgJEg0KBWNvdW50GAIgASgFEjYKBnJhbmdlcxgDIAMoCzIm",
            "LmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLkNvZGVVbml0UmFuZ2UiigEKD0Fm",
            "ZmVjdGlvblBocmFzZRIZChFhZmZlY3Rpb25fY29udGVudBgBIAEoCRIVCg1y",
            "YW5nZV9jb250ZW50GAIgASgJEg0KBWNvdW50GAMgASgFEjYKBnJhbmdlcxgE",
            "IAMoCzImLmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLkNvZGVVbml0UmFuZ2Ui",
            "YQoHQ29uY2VwdBIMCgRub3VuGAEgASgJEg0KBWNvdW50GAIgASgFEjkKDG5v",
            "dW5fcGhyYXNlcxgDIAMoCzIjLmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLk5v",
            "dW5QaHJhc2UibwoJQWZmZWN0aW9uEg4KBmxleGVtZRgBIAEoCRINCgVjb3Vu",
            "dBgCIAEoBRJDChFhZmZlY3Rpb25fcGhyYXNlcxgDIAMoCzIoLmF0bGFzdGku",
            "bWFjaGluZWxlYXJuaW5nLkFmZmVjdGlvblBocmFzZSJyCgZBc3BlY3QSDgoG",
            "bGV4ZW1lGAEgASgJEg8KB2lzX25vdW4YAiABKAgSDwoHaXNfdmVyYhgDIAEo",
            "CBI2CgphZmZlY3Rpb25zGAQgAygLMiIuYXRsYXN0aS5tYWNoaW5lbGVhcm5p",
            "bmcuQWZmZWN0aW9uIrUJCg1BY3Rpb25SZXF1ZXN0EkUKCWxleGVtaXplchgB",
            "IAEoCzIwLmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLkFjdGlvblJlcXVlc3Qu",
            "TGV4ZW1pemVySAASXwoXbmFtZWRfZW50aXR5X3JlY29nbml6ZXIYAiABKAsy",
            "PC5hdGxhc3RpLm1hY2hpbmVsZWFybmluZy5BY3Rpb25SZXF1ZXN0Lk5hbWVk",
            "RW50aXR5UmVjb2duaXplckgAElYKEnNlbnRpbWVudF9hbmFseXplchgDIAEo",
            "CzI4LmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLkFjdGlvblJlcXVlc3QuU2Vu",
            "dGltZW50QW5hbHl6ZXJIABJPCg5jb25jZXB0dWFsaXplchgEIAEoCzI1LmF0",
            "bGFzdGkubWFjaGluZWxlYXJuaW5nLkFjdGlvblJlcXVlc3QuQ29uY2VwdHVh",
            "bGl6ZXJIABJQCg9hc3BlY3RfYW5hbHl6ZXIYBSABKAsyNS5hdGxhc3RpLm1h",
            "Y2hpbmVsZWFybmluZy5BY3Rpb25SZXF1ZXN0LkFzcGVjdEFuYWx5emVySAAS",
            "QAoHd2FybV91cBgGIAEoCzItLmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLkFj",
            "dGlvblJlcXVlc3QuV2FybVVwSAASQwoIc2h1dGRvd24YByABKAsyLy5hdGxh",
            "c3RpLm1hY2hpbmVsZWFybmluZy5BY3Rpb25SZXF1ZXN0LlNodXRkb3duSAAS",
            "OwoEdGVzdBgIIAEoCzIrLmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLkFjdGlv",
            "blJlcXVlc3QuVGVzdEgAEkwKDWdldF9pbnRlcm5hbHMYCSABKAsyMy5hdGxh",
            "c3RpLm1hY2hpbmVsZWFybmluZy5BY3Rpb25SZXF1ZXN0LkdldEludGVybmFs",
            "c0gAEkEKB2xvZ2dpbmcYCiABKAsyLi5hdGxhc3RpLm1hY2hpbmVsZWFybmlu",
            "Zy5BY3Rpb25SZXF1ZXN0LkxvZ2dpbmdIABorCglMZXhlbWl6ZXISDAoEdGV4",
            "dBgBIAEoCRIQCghsYW5ndWFnZRgCIAEoCRo3ChVOYW1lZEVudGl0eVJlY29n",
            "bml6ZXISDAoEdGV4dBgBIAEoCRIQCghsYW5ndWFnZRgCIAEoCRozChFTZW50",
            "aW1lbnRBbmFseXplchIMCgR0ZXh0GAEgASgJEhAKCGxhbmd1YWdlGAIgASgJ",
            "GjAKDkNvbmNlcHR1YWxpemVyEgwKBHRleHQYASABKAkSEAoIbGFuZ3VhZ2UY",
            "AiABKAkaMAoOQXNwZWN0QW5hbHl6ZXISDAoEdGV4dBgBIAEoCRIQCghsYW5n",
            "dWFnZRgCIAEoCRoICgZXYXJtVXAaCgoIU2h1dGRvd24aHwoEVGVzdBIXCg90",
            "aHJvd19leGNlcHRpb24YASABKAgaDgoMR2V0SW50ZXJuYWxzGlsKB0xvZ2dp",
            "bmcSPAoJbG9nX2xldmVsGAEgASgOMikuYXRsYXN0aS5tYWNoaW5lbGVhcm5p",
            "bmcuRXh0ZXJuYWxMb2dMZXZlbBISCgpsb2dfZm9ybWF0GAIgASgNQgkKB3Jl",
            "cXVlc3Qi+gsKC0FjdGlvblJlcGx5Ej4KDmV4Y2VwdGlvbl9pbmZvGAEgASgL",
            "MiYuYXRsYXN0aS5tYWNoaW5lbGVhcm5pbmcuRXhjZXB0aW9uSW5mbxJDCgls",
            "ZXhlbWl6ZXIYAiABKAsyLi5hdGxhc3RpLm1hY2hpbmVsZWFybmluZy5BY3Rp",
            "b25SZXBseS5MZXhlbWl6ZXJIABJdChduYW1lZF9lbnRpdHlfcmVjb2duaXpl",
            "chgDIAEoCzI6LmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLkFjdGlvblJlcGx5",
            "Lk5hbWVkRW50aXR5UmVjb2duaXplckgAElQKEnNlbnRpbWVudF9hbmFseXpl",
            "chgEIAEoCzI2LmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLkFjdGlvblJlcGx5",
            "LlNlbnRpbWVudEFuYWx5emVySAASTQoOY29uY2VwdHVhbGl6ZXIYBSABKAsy",
            "My5hdGxhc3RpLm1hY2hpbmVsZWFybmluZy5BY3Rpb25SZXBseS5Db25jZXB0",
            "dWFsaXplckgAEk4KD2FzcGVjdF9hbmFseXplchgGIAEoCzIzLmF0bGFzdGku",
            "bWFjaGluZWxlYXJuaW5nLkFjdGlvblJlcGx5LkFzcGVjdEFuYWx5emVySAAS",
            "PgoHd2FybV91cBgHIAEoCzIrLmF0bGFzdGkubWFjaGluZWxlYXJuaW5nLkFj",
            "dGlvblJlcGx5Lldhcm1VcEgAEkEKCHNodXRkb3duGAggASgLMi0uYXRsYXN0",
            "aS5tYWNoaW5lbGVhcm5pbmcuQWN0aW9uUmVwbHkuU2h1dGRvd25IABJKCg1n",
            "ZXRfaW50ZXJuYWxzGAkgASgLMjEuYXRsYXN0aS5tYWNoaW5lbGVhcm5pbmcu",
            "QWN0aW9uUmVwbHkuR2V0SW50ZXJuYWxzSAAaPQoJTGV4ZW1pemVyEjAKB2xl",
            "eGVtZXMYASADKAsyHy5hdGxhc3RpLm1hY2hpbmVsZWFybmluZy5MZXhlbWUa",
            "VQoVTmFtZWRFbnRpdHlSZWNvZ25pemVyEjwKDm5hbWVkX2VudGl0aWVzGAEg",
            "AygLMiQuYXRsYXN0aS5tYWNoaW5lbGVhcm5pbmcuTmFtZWRFbnRpdHkanwEK",
            "EVNlbnRpbWVudEFuYWx5emVyEjUKCXNlbnRpbWVudBgBIAEoDjIiLmF0bGFz",
            "dGkubWFjaGluZWxlYXJuaW5nLlNlbnRpbWVudBJTChx1c2VkX21hY2hpbmVf",
            "bGVhcm5pbmdfbW9kZWxzGAIgAygLMi0uYXRsYXN0aS5tYWNoaW5lbGVhcm5p",
            "bmcuTWFjaGluZUxlYXJuaW5nTW9kZWwamQEKDkNvbmNlcHR1YWxpemVyEjIK",
            "CGNvbmNlcHRzGAEgAygLMiAuYXRsYXN0aS5tYWNoaW5lbGVhcm5pbmcuQ29u",
            "Y2VwdBJTChx1c2VkX21hY2hpbmVfbGVhcm5pbmdfbW9kZWxzGAIgAygLMi0u",
            "YXRsYXN0aS5tYWNoaW5lbGVhcm5pbmcuTWFjaGluZUxlYXJuaW5nTW9kZWwa",
            "QgoOQXNwZWN0QW5hbHl6ZXISMAoHYXNwZWN0cxgBIAMoCzIfLmF0bGFzdGku",
            "bWFjaGluZWxlYXJuaW5nLkFzcGVjdBoICgZXYXJtVXAaCgoIU2h1dGRvd24a",
            "iwIKDEdldEludGVybmFscxJwChxtYWNoaW5lX2xlYXJuaW5nX21vZGVsX2lu",
            "Zm9zGAEgAygLMkouYXRsYXN0aS5tYWNoaW5lbGVhcm5pbmcuQWN0aW9uUmVw",
            "bHkuR2V0SW50ZXJuYWxzLk1hY2hpbmVMZWFybmluZ01vZGVsSW5mbxqIAQoY",
            "TWFjaGluZUxlYXJuaW5nTW9kZWxJbmZvEhAKCGxhbmd1YWdlGAEgASgJEhEK",
            "CW1vZGVsX3VybBgCIAEoCRIYChBsb2NhbF9tb2RlbF9wYXRoGAMgASgJEh4K",
            "FmxvY2FsX21vZGVsX3NpemVfYnl0ZXMYBCABKAUSDQoFbGFyZ2UYBSABKAhC",
            "BwoFcmVwbHkqRQoLRW50aXR5TGFiZWwSBwoDUEVSEAASBwoDT1JHEAMSBwoD",
            "TE9DEAUSCAoETUlTQxASEhEKDVVOS05PV05fTEFCRUwQYypHCglTZW50aW1l",
            "bnQSDAoITkVHQVRJVkUQABILCgdORVVUUkFMEAESDAoIUE9TSVRJVkUQAhIR",
            "Cg1OT1RBUFBMSUNBQkxFEAMqsgEKDFBhcnRPZlNwZWVjaBIHCgNBREoQABIH",
            "CgNBRFAQARIHCgNBRFYQAhIHCgNBVVgQAxIJCgVDQ09OShAEEgcKA0RFVBAF",
            "EggKBElOVEoQBhIICgROT1VOEAcSBwoDTlVNEAkSCAoEUEFSVBAKEggKBFBS",
            "T04QCxIJCgVQUk9QThAMEgkKBVBVTkNUEA0SCQoFU0NPTkoQDhIHCgNTWU0Q",
            "DxIICgRWRVJCEBASBQoBWBARKkcKEEV4dGVybmFsTG9nTGV2ZWwSCQoFREVC",
            "VUcQABIICgRJTkZPEAESCAoEV0FSThACEgkKBUVSUk9SEAMSCQoFRkFUQUwQ",
            "BCpYChFFeHRlcm5hbExvZ0Zvcm1hdBILCgdVTktOT1dOEAASCAoEREFURRAB",
            "EggKBFRJTUUQAhIUChBTT1VSQ0VfRklMRV9MSU5FEAQSDAoIRlVOQ1RJT04Q",
            "CEIlqgIiU1NELkFUTEFTdGkuQ29tbW9uLk1hY2hpbmVMZWFybmluZ2IGcHJv",
            "dG8z"));
      // The arguments are, in turn, the decoded bytes, an empty dependency array (no other
      // descriptors are imported), and one GeneratedClrTypeInfo tree. That tree first names five
      // enum types, EntityLabel through ExternalLogFormat, then passes null for extensions, then
      // gives one entry per top-level message, thirteen in all, from ExceptionInfo to ActionReply.
      // Each entry pairs a CLR type with its static Parser and the property names of its fields; a
      // null array means the message has no fields, as for WarmUp and Shutdown. Entries line up
      // with the binary schema by position, so an entry that is moved or missing makes types and
      // names mismatch.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.EntityLabel), typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.Sentiment), typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech), typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ExternalLogLevel), typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ExternalLogFormat), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ExceptionInfo), global::RENVETIX.ElsaTia.Common.MachineLearning.ExceptionInfo.Parser, new[]{ "Name", "Source", "Description", "StackFrames" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ExceptionInfo.Types.StackFrame), global::RENVETIX.ElsaTia.Common.MachineLearning.ExceptionInfo.Types.StackFrame.Parser, new[]{ "File", "Method", "Line" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.MachineLearningModel), global::RENVETIX.ElsaTia.Common.MachineLearning.MachineLearningModel.Parser, new[]{ "Language", "Large" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.CodeUnitRange), global::RENVETIX.ElsaTia.Common.MachineLearning.CodeUnitRange.Parser, new[]{ "Start", "Length" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.Sentence), global::RENVETIX.ElsaTia.Common.MachineLearning.Sentence.Parser, new[]{ "Range" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.NamedEntity), global::RENVETIX.ElsaTia.Common.MachineLearning.NamedEntity.Parser, new[]{ "Content", "Range", "Label", "UsedMachineLearningModel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.Lexeme), global::RENVETIX.ElsaTia.Common.MachineLearning.Lexeme.Parser, new[]{ "Content", "Range", "Original", "PartOfSpeech", "UsedMachineLearningModel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.NounPhrase), global::RENVETIX.ElsaTia.Common.MachineLearning.NounPhrase.Parser, new[]{ "Content", "Count", "Ranges" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.AffectionPhrase), global::RENVETIX.ElsaTia.Common.MachineLearning.AffectionPhrase.Parser, new[]{ "AffectionContent", "RangeContent", "Count", "Ranges" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.Concept), global::RENVETIX.ElsaTia.Common.MachineLearning.Concept.Parser, new[]{ "Noun", "Count", "NounPhrases" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.Affection), global::RENVETIX.ElsaTia.Common.MachineLearning.Affection.Parser, new[]{ "Lexeme", "Count", "AffectionPhrases" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.Aspect), global::RENVETIX.ElsaTia.Common.MachineLearning.Aspect.Parser, new[]{ "Lexeme", "IsNoun", "IsVerb", "Affections" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Parser, new[]{ "Lexemizer", "NamedEntityRecognizer", "SentimentAnalyzer", "Conceptualizer", "AspectAnalyzer", "WarmUp", "Shutdown", "Test", "GetInternals", "Logging" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.Lexemizer), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.Lexemizer.Parser, new[]{ "Text", "Language" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.NamedEntityRecognizer), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.NamedEntityRecognizer.Parser, new[]{ "Text", "Language" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.SentimentAnalyzer), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.SentimentAnalyzer.Parser, new[]{ "Text", "Language" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.Conceptualizer), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.Conceptualizer.Parser, new[]{ "Text", "Language" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.AspectAnalyzer), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.AspectAnalyzer.Parser, new[]{ "Text", "Language" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.WarmUp), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.WarmUp.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.Shutdown), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.Shutdown.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.Test), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.Test.Parser, new[]{ "ThrowException" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.GetInternals), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.GetInternals.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.Logging), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionRequest.Types.Logging.Parser, new[]{ "LogLevel", "LogFormat" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Parser, new[]{ "ExceptionInfo", "Lexemizer", "NamedEntityRecognizer", "SentimentAnalyzer", "Conceptualizer", "AspectAnalyzer", "WarmUp", "Shutdown", "GetInternals" }, new[]{ "Reply" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.Lexemizer), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.Lexemizer.Parser, new[]{ "Lexemes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.NamedEntityRecognizer), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.NamedEntityRecognizer.Parser, new[]{ "NamedEntities" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.SentimentAnalyzer), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.SentimentAnalyzer.Parser, new[]{ "Sentiment", "UsedMachineLearningModels" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.Conceptualizer), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.Conceptualizer.Parser, new[]{ "Concepts", "UsedMachineLearningModels" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.AspectAnalyzer), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.AspectAnalyzer.Parser, new[]{ "Aspects" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.WarmUp), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.WarmUp.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.Shutdown), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.Shutdown.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.GetInternals), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.GetInternals.Parser, new[]{ "MachineLearningModelInfos" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.GetInternals.Types.MachineLearningModelInfo), global::RENVETIX.ElsaTia.Common.MachineLearning.ActionReply.Types.GetInternals.Types.MachineLearningModelInfo.Parser, new[]{ "Language", "ModelUrl", "LocalModelPath", "LocalModelSizeBytes", "Large" }, null, null, null, null)})})}));
    }
    #endregion

  }
}

#endregion Designer generated code
