/*
 * Registers the protobuf schema for a text model with the Google.Protobuf reflection layer. The
 * static class decodes an embedded base64 descriptor once, at type initialization, and binds it to
 * the C# message and enum types of this namespace. Through the resulting FileDescriptor, code can
 * look up messages and fields by name, and the library can parse and format JSON. It also gives
 * each listed message's Descriptor its schema. The warnings turned off here cover missing XML
 * docs, uses of obsolete members, CLS-compliance attributes and naming style, so the long schema
 * code builds without noise.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  /// <summary>
  /// Holds the single FileDescriptor for this namespace's text model. It has no instance members
  /// and only one public entry point. All of its state is built in the static constructor below.
  /// The runtime runs that constructor once, before the first access to a static member. So every
  /// caller of Descriptor sees the fully built descriptor, and concurrent first calls still cause
  /// just one build. Message classes in this namespace are expected to reach their own descriptors
  /// through this one, which keeps a single schema object per process.
  /// </summary>
  public static class TextClientReflection {

    /// <summary>
    /// Set exactly once by the static constructor and never reassigned afterwards, so it is
    /// effectively read-only after type initialization. It is not marked readonly, but nothing
    /// shown here writes it again. Because the runtime finishes the static constructor before any
    /// reader gets to the getter, no caller sees it as null. If building the descriptor throws, the
    /// type fails to initialize. Any later access then raises a TypeInitializationException instead
    /// of returning a half-built value.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Public access point to the schema. Reading it for the first time triggers the static
    /// constructor, which decodes and links the descriptor. Later reads return the same cached
    /// instance at no extra cost. Callers can walk MessageTypes and EnumTypes to find a type by its
    /// schema name. They can also inspect field numbers, or hand the descriptor to JSON formatting
    /// and parsing helpers that need it.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached field without locking. This is sound because static construction has
      // already completed by the time any caller can run this getter.
      get { return descriptor; }
    }

    /// <summary>
    /// Builds the descriptor in two steps, and the order matters. First the base64 text is turned
    /// into raw bytes, then those bytes are handed to the library together with the C# types they
    /// describe. Every message type and property name listed here must already exist as a compiled
    /// class in this namespace. If a listed type or parser is missing, the failure happens here
    /// during type initialization, not later during serialization.
    /// </summary>
    static TextClientReflection() {
      // The concatenated string pieces form one base64 payload holding a serialized
      // FileDescriptorProto, the standard binary form of a compiled .proto schema. Splitting it
      // into short literals changes nothing, because string.Concat joins them in order before
      // decoding. Convert.FromBase64String throws a FormatException if the joined text is not
      // valid base64. That would abort type initialization. Therefore no piece may be edited,
      // reordered or trimmed by hand; the whole payload can only be replaced as a unit, together
      // with the type list below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBUZXh0Q2xpZW50LnByb3RvEgxhdGxhc3RpLnRleHQiWgoPVGltZXN0YW1w",
            "QW5jaG9yEhQKDG1pbGxpc2Vjb25kcxgBIAEoBRIxCg10ZXh0X3Bvc2l0aW9u",
            "GAIgASgLMhouYXRsYXN0aS50ZXh0LlRleHRQb3NpdGlvbiJMCgxTcGVha2Vy",
            "UmFuZ2USDwoHc3BlYWtlchgBIAEoCRIrCgp0ZXh0X3JhbmdlGAIgASgLMhcu",
            "YXRsYXN0aS50ZXh0LlRleHRSYW5nZSLaBgoMU3VydmV5SW1wb3J0GpECCgZD",
            "b2x1bW4aQQoIQ29udGVudHMSGgoSaGVhZGVyX3Jvd19jb250ZW50GAEgASgJ",
            "EhkKEWJvZHlfcm93X2NvbnRlbnRzGAIgAygJIo0BCgRUeXBlEg0KCVVOREVG",
            "SU5FRBAAEgsKB0lHTk9SRUQQARIICgROQU1FEAISCwoHQ09NTUVOVBADEhoK",
            "FlFVRVNUSU9OX1NJTkdMRV9BTlNXRVIQBBIdChlRVUVTVElPTl9NVUxUSVBM",
            "RV9BTlNXRVJTEAUSFwoTUVVFU1RJT05fT1BFTl9FTkRFRBAGIjQKGE11bHRp",
            "cGxlQW5zd2Vyc1NlcGFyYXRvchIJCgVDT01NQRAAEg0KCVNFTUlDT0xPThAB",
            "GsACCgdPcHRpb25zElkKFWNvbHVtbl90eXBlc19ieV9sYWJlbBgBIAMoCzI6",
            "LmF0bGFzdGkudGV4dC5TdXJ2ZXlJbXBvcnQuT3B0aW9ucy5Db2x1bW5UeXBl",
            "c0J5TGFiZWxFbnRyeRIgChhoYXNfc2Vjb25kYXJ5X2hlYWRlcl9yb3cYAiAB",
            "KAgSVQoRYW5zd2Vyc19zZXBhcmF0b3IYAyABKA4yOi5hdGxhc3RpLnRleHQu",
            "U3VydmV5SW1wb3J0LkNvbHVtbi5NdWx0aXBsZUFuc3dlcnNTZXBhcmF0b3Ia",
            "YQoXQ29sdW1uVHlwZXNCeUxhYmVsRW50cnkSCwoDa2V5GAEgASgJEjUKBXZh",
            "bHVlGAIgASgOMiYuYXRsYXN0aS50ZXh0LlN1cnZleUltcG9ydC5Db2x1bW4u",
            "VHlwZToCOAEa8gEKBlVwZGF0ZRpRCgpDb2x1bW5UeXBlEg0KBWxhYmVsGAEg",
            "ASgJEjQKBHR5cGUYAiABKA4yJi5hdGxhc3RpLnRleHQuU3VydmV5SW1wb3J0",
            "LkNvbHVtbi5UeXBlGjIKDkhlYWRlclJvd0NvdW50EiAKGGhhc19zZWNvbmRh",
            "cnlfaGVhZGVyX3JvdxgBIAEoCBphChBBbnN3ZXJzU2VwYXJhdG9yEk0KCXNl",
            "cGFyYXRvchgBIAEoDjI6LmF0bGFzdGkudGV4dC5TdXJ2ZXlJbXBvcnQuQ29s",
            "dW1uLk11bHRpcGxlQW5zd2Vyc1NlcGFyYXRvciLnAQoLSW50ZXJjaGFuZ2Ua",
            "JQoEQ29kZRIMCgRuYW1lGAEgASgJEg8KB2NvbW1lbnQYAiABKAkaQAoNRG9j",
            "dW1lbnRHcm91cBIMCgRuYW1lGAEgASgJEg8KB2NvbW1lbnQYAiABKAkSEAoI",
            "Y2FzZV9pZHMYAyADKAUabwoJUXVvdGF0aW9uEhMKC3RleHRDb250ZW50GAEg",
            "ASgJEisKCnRleHRfcmFuZ2UYAiABKAsyFy5hdGxhc3RpLnRleHQuVGV4dFJh",
            "bmdlEg8KB2Nhc2VfaWQYAyABKAUSDwoHY29kZV9pZBgEIAEoBSK0AgoGU3Vy",
            "dmV5EigKBWNhc2VzGAEgAygLMhkuYXRsYXN0aS50ZXh0LlN1cnZleS5DYXNl",
            "EjcKCnF1b3RhdGlvbnMYAiADKAsyIy5hdGxhc3RpLnRleHQuSW50ZXJjaGFu",
            "Z2UuUXVvdGF0aW9uEi0KBWNvZGVzGAMgAygLMh4uYXRsYXN0aS50ZXh0Lklu",
            "dGVyY2hhbmdlLkNvZGUSQAoPZG9jdW1lbnRfZ3JvdXBzGAQgAygLMicuYXRs",
            "YXN0aS50ZXh0LkludGVyY2hhbmdlLkRvY3VtZW50R3JvdXAaVgoEQ2FzZRIM",
            "CgRuYW1lGAEgASgJEg4KBmF1dGhvchgCIAEoCRIMCgRkYXRlGAMgASgJEg8K",
            "B2NvbW1lbnQYBCABKAkSEQoJZmlsZV9wYXRoGAUgASgJImQKDlN1cnZleURv",
            "Y3VtZW50EhEKCWZpbGVfcGF0aBgBIAEoCRIMCgRuYW1lGAIgASgJEhYKDnF1",
            "ZXN0aW9uX2NvdW50GAMgASgFEhkKEXBhcnRpY2lwYW50X2NvdW50GAQgASgF",
            "IroDChVTb2NpYWxOZXR3b3JrQ29tbWVudHMSEQoJZmlsZV9wYXRoGAEgASgJ",
            "EkkKDnNvY2lhbF9uZXR3b3JrGAIgASgOMjEuYXRsYXN0aS50ZXh0LlNvY2lh",
            "bE5ldHdvcmtDb21tZW50cy5Tb2NpYWxOZXR3b3JrEhIKCnNvdXJjZV91cmwY",
            "AyABKAkSNwoKcXVvdGF0aW9ucxgEIAMoCzIjLmF0bGFzdGkudGV4dC5JbnRl",
            "cmNoYW5nZS5RdW90YXRpb24SLQoFY29kZXMYBSADKAsyHi5hdGxhc3RpLnRl",
            "eHQuSW50ZXJjaGFuZ2UuQ29kZRJACg9kb2N1bWVudF9ncm91cHMYBiADKAsy",
            "Jy5hdGxhc3RpLnRleHQuSW50ZXJjaGFuZ2UuRG9jdW1lbnRHcm91cCKEAQoN",
            "U29jaWFsTmV0d29yaxIPCgtVTlNVUFBPUlRFRBAAEgsKB1RXSVRURVIQARIM",
            "CghGQUNFQk9PSxACEg0KCUlOU1RBR1JBTRADEgsKB1lPVVRVQkUQBBIKCgZU",
            "SUtUT0sQBRILCgdESVNDT1JEEAYSCgoGVFdJVENIEAcSBgoCVksQCCJLCgdU",
            "ZXh0VGFiEi4KCWFsaWdubWVudBgBIAEoDjIbLmF0bGFzdGkudGV4dC5UZXh0",
            "QWxpZ25tZW50EhAKCGxvY2F0aW9uGAIgASgCIlMKCFRleHRMaXN0EhUKDW1h",
            "cmtlcl9mb3JtYXQYASABKAkSHAoUc3RhcnRpbmdfaXRlbV9udW1iZXIYAiAB",
            "KAUSEgoKaWRlbnRpZmllchgDIAEoBSJlCglUZXh0VGFibGUSEwoLbWF4X2Nv",
            "bHVtbnMYASABKAUSEwoLbGVmdF9pbmRlbnQYAiABKAISLgoJYWxpZ25tZW50",
            "GAMgASgOMhsuYXRsYXN0aS50ZXh0LlRleHRBbGlnbm1lbnQiSAoGQm9yZGVy",
            "EiAKBHNpZGUYASABKA4yEi5hdGxhc3RpLnRleHQuU2lkZRINCgV3aWR0aBgC",
            "IAEoAhINCgVjb2xvchgDIAEoCSK2AQoOVGV4dFRhYmxlQmxvY2sSEAoIdGFi",
            "bGVfaWQYASABKAUSDgoGY29sdW1uGAIgASgFEhMKC2NvbHVtbl9zcGFuGAMg",
            "ASgFEgsKA3JvdxgEIAEoBRIQCghyb3dfc3BhbhgFIAEoBRIYChBiYWNrZ3Jv",
            "dW5kX2NvbG9yGAYgASgJEg0KBXdpZHRoGAcgASgCEiUKB2JvcmRlcnMYCCAD",
            "KAsyFC5hdGxhc3RpLnRleHQuQm9yZGVyItEDCg5QYXJhZ3JhcGhTdHlsZRIc",
            "ChRkZWZhdWx0X3RhYl9pbnRlcnZhbBgBIAEoAhIeChZmaXJzdF9saW5lX2hl",
            "YWRfaW5kZW50GAIgASgCEhwKFGxpbmVfaGVpZ2h0X211bHRpcGxlGAMgASgC",
            "EhMKC2hlYWRfaW5kZW50GAQgASgCEhMKC3RhaWxfaW5kZW50GAUgASgCEiAK",
            "GHBhcmFncmFwaF9zcGFjaW5nX2JlZm9yZRgGIAEoAhIZChFwYXJhZ3JhcGhf",
            "c3BhY2luZxgHIAEoAhIuCglhbGlnbm1lbnQYCCABKA4yGy5hdGxhc3RpLnRl",
            "eHQuVGV4dEFsaWdubWVudBI+ChZiYXNlX3dyaXRpbmdfZGlyZWN0aW9uGAkg",
            "ASgOMh4uYXRsYXN0aS50ZXh0LldyaXRpbmdEaXJlY3Rpb24SKAoJdGFiX3N0",
            "b3BzGAogAygLMhUuYXRsYXN0aS50ZXh0LlRleHRUYWISKQoJdGV4dF9saXN0",
            "GAsgASgLMhYuYXRsYXN0aS50ZXh0LlRleHRMaXN0EjcKEXRleHRfdGFibGVf",
            "YmxvY2tzGAwgAygLMhwuYXRsYXN0aS50ZXh0LlRleHRUYWJsZUJsb2NrIoMB",
            "CgRGb250EgwKBG5hbWUYASABKAkSJgoFdHJhaXQYAiABKA4yFy5hdGxhc3Rp",
            "LnRleHQuRm9udFRyYWl0EjcKDmdlbmVyaWNfZmFtaWx5GAMgASgOMh8uYXRs",
            "YXN0aS50ZXh0LkdlbmVyaWNGb250RmFtaWx5EgwKBHNpemUYBCABKAIiOgoF",
            "SW1hZ2USEgoKdXJsX3N0cmluZxgBIAEoCRINCgV3aWR0aBgCIAEoBRIOCgZo",
            "ZWlnaHQYAyABKAUiKwoNQ29kZVVuaXRSYW5nZRINCgVzdGFydBgBIAEoBRIL",
            "CgNlbmQYAiABKAUiNAoMVGV4dFBvc2l0aW9uEg4KBnJ1bl9pZBgBIAEoBRIU",
            "CgxvZmZzZXRfdmFsdWUYAiABKBEiXwoJVGV4dFJhbmdlEikKBXN0YXJ0GAEg",
            "ASgLMhouYXRsYXN0aS50ZXh0LlRleHRQb3NpdGlvbhInCgNlbmQYAiABKAsy",
            "Gi5hdGxhc3RpLnRleHQuVGV4dFBvc2l0aW9uIkwKDlRleHRBbm5vdGF0aW9u",
            "EiwKC2F0ZXh0X3JhbmdlGAEgASgLMhcuYXRsYXN0aS50ZXh0LlRleHRSYW5n",
            "ZRIMCgR0ZXh0GAIgASgJInIKEVRleHRSYW5nZUJvdW5kYXJ5Ei0KCXByZWNl",
            "ZGluZxgBIAEoCzIaLmF0bGFzdGkudGV4dC5UZXh0UG9zaXRpb24SLgoKc3Vi",
            "c2VxdWVudBgCIAEoCzIaLmF0bGFzdGkudGV4dC5UZXh0UG9zaXRpb24iUgoT",
            "U2tpcHBlZFRleHRQb3NpdGlvbhIsCghwb3NpdGlvbhgBIAEoCzIaLmF0bGFz",
            "dGkudGV4dC5UZXh0UG9zaXRpb24SDQoFY291bnQYAiABKAUiRQoJSW1hZ2VJ",
            "bmZvEhEKCWV4dGVuc2lvbhgBIAEoCRIRCgloYXNoX2RhdGEYAiABKAwSEgoK",
            "aW1hZ2VfZGF0YRgDIAEoDCLUAgoJQXR0cmlidXRlEjYKDnBhcmFncmFwaFN0",
            "eWxlGAEgASgLMhwuYXRsYXN0aS50ZXh0LlBhcmFncmFwaFN0eWxlSAASGgoQ",
            "Zm9yZWdyb3VuZF9jb2xvchgCIAEoCUgAEiIKBGZvbnQYAyABKAsyEi5hdGxh",
            "c3RpLnRleHQuRm9udEgAEhoKEGJhY2tncm91bmRfY29sb3IYBCABKAlIABIy",
            "Cg91bmRlcmxpbmVfc3R5bGUYBSABKA4yFy5hdGxhc3RpLnRleHQuTGluZVN0",
            "eWxlSAASNwoUc3RyaWtlX3Rocm91Z2hfc3R5bGUYBiABKA4yFy5hdGxhc3Rp",
            "LnRleHQuTGluZVN0eWxlSAASFgoMc3VwZXJfc2NyaXB0GAcgASgFSAASEgoI",
            "bGFuZ3VhZ2UYCCABKAlIABIOCgRsaW5rGAkgASgJSABCCgoIcHJvcGVydHki",
            "iQEKE0F0dHJpYnV0ZWRTdWJzdHJpbmcSFAoKcGxhaW5fdGV4dBgBIAEoCUgA",
            "EiQKBWltYWdlGAIgASgLMhMuYXRsYXN0aS50ZXh0LkltYWdlSAASKwoKYXR0",
            "cmlidXRlcxgDIAMoCzIXLmF0bGFzdGkudGV4dC5BdHRyaWJ1dGVCCQoHY29u",
            "dGVudCLYBAoVQ29kZVVuaXRBbmRUZXh0UmFuZ2VzEmQKG3J1bl9pZHNfdG9f",
            "Y29kZV91bml0X3JhbmdlcxgBIAMoCzI/LmF0bGFzdGkudGV4dC5Db2RlVW5p",
            "dEFuZFRleHRSYW5nZXMuUnVuSWRzVG9Db2RlVW5pdFJhbmdlc0VudHJ5EoEB",
            "Cipjb2RlX3VuaXRfaW5kZXhlc190b190ZXh0X3JhbmdlX2JvdW5kYXJpZXMY",
            "AiADKAsyTS5hdGxhc3RpLnRleHQuQ29kZVVuaXRBbmRUZXh0UmFuZ2VzLkNv",
            "ZGVVbml0SW5kZXhlc1RvVGV4dFJhbmdlQm91bmRhcmllc0VudHJ5EkEKFnNr",
            "aXBwZWRfdGV4dF9wb3NpdGlvbnMYAyADKAsyIS5hdGxhc3RpLnRleHQuU2tp",
            "cHBlZFRleHRQb3NpdGlvbhIvCidjb2RlX3VuaXRfaW5kZXhlc19mb3JfcGFy",
            "YWdyYXBoX251bWJlcnMYBCADKAUSFwoPY29kZV91bml0X2NvdW50GAUgASgF",
            "GloKG1J1bklkc1RvQ29kZVVuaXRSYW5nZXNFbnRyeRILCgNrZXkYASABKAUS",
            "KgoFdmFsdWUYAiABKAsyGy5hdGxhc3RpLnRleHQuQ29kZVVuaXRSYW5nZToC",
            "OAEabAopQ29kZVVuaXRJbmRleGVzVG9UZXh0UmFuZ2VCb3VuZGFyaWVzRW50",
            "cnkSCwoDa2V5GAEgASgFEi4KBXZhbHVlGAIgASgLMh8uYXRsYXN0aS50ZXh0",
            "LlRleHRSYW5nZUJvdW5kYXJ5OgI4ASLaAQoQQXR0cmlidXRlZFN0cmluZxI1",
            "CgpzdWJzdHJpbmdzGAEgAygLMiEuYXRsYXN0aS50ZXh0LkF0dHJpYnV0ZWRT",
            "dWJzdHJpbmcSQwoLdGV4dF90YWJsZXMYAiADKAsyLi5hdGxhc3RpLnRleHQu",
            "QXR0cmlidXRlZFN0cmluZy5UZXh0VGFibGVzRW50cnkaSgoPVGV4dFRhYmxl",
            "c0VudHJ5EgsKA2tleRgBIAEoBRImCgV2YWx1ZRgCIAEoCzIXLmF0bGFzdGku",
            "dGV4dC5UZXh0VGFibGU6AjgBKj8KDVRleHRBbGlnbm1lbnQSCAoETEVGVBAA",
            "EgoKBkNFTlRFUhABEgkKBVJJR0hUEAISDQoJSlVTVElGSUVEEAMqRQoQV3Jp",
            "dGluZ0RpcmVjdGlvbhIRCg1MRUZUX1RPX1JJR0hUEAASEQoNUklHSFRfVE9f",
            "TEVGVBABEgsKB05BVFVSQUwQAipcCg1Db250ZW50RXh0ZW50EggKBFdPUkQQ",
            "ABIMCghTRU5URU5DRRABEggKBExJTkUQAhINCglQQVJBR1JBUEgQAxILCgdD",
            "SEFQVEVSEAQSDQoJTk9fRVhURU5EEAUqRAoEU2lkZRINCglMRUZUX1NJREUQ",
            "ABIOCgpSSUdIVF9TSURFEAESDwoLQk9UVE9NX1NJREUQAhIMCghUT1BfU0lE",
            "RRADKj4KCUZvbnRUcmFpdBIKCgZOT1JNQUwQABIKCgZJVEFMSUMQARIICgRC",
            "T0xEEAISDwoLQk9MRF9JVEFMSUMQAypmChFHZW5lcmljRm9udEZhbWlseRIS",
            "Cg5VU0VSX0lOVEVSRkFDRRAAEgkKBVNFUklGEAESDgoKU0FOU19TRVJJRhAC",
            "Eg4KCk1PTk9fU1BBQ0UQAxISCg5CSV9ESVJFQ1RJT05BTBAEKiEKCUxpbmVT",
            "dHlsZRIICgROT05FEAASCgoGU0lOR0xFEAFCRqICBVNTRFBCqgI7U1NELkFU",
            "TEFTdGkuQnVzaW5lc3NGcmFtZXdvcmsuQ29yZVNlcnZlci5DbGllbnRzLlRl",
            "eHQuTW9kZWxiBnByb3RvMw=="));
      // Links the decoded schema to the C# types. The empty dependency array passes in no other
      // file descriptors, so every type that a field refers to must be described in these same
      // bytes. The first argument list names the seven top-level enums, in declaration order. The
      // array after it lists the twenty-six top-level messages. Each message entry gives its type
      // and parser, then its property names in field order, then any oneof names, such as Property
      // for Attribute and Content for AttributedSubstring, then nested enums and nested messages.
      // The library pairs these entries with the descriptor by position. A null property list, as
      // for SurveyImport, Interchange and Column, marks a message with no fields of its own. The
      // null slots inside nested arrays stand for map entry types, one per map field;
      // CodeUnitAndTextRanges, for example, has two.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextAlignment), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.WritingDirection), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Side), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.FontTrait), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.GenericFontFamily), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.LineStyle), }, null, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TimestampAnchor), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TimestampAnchor.Parser, new string[]{ "Milliseconds", "TextPosition" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SpeakerRange), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SpeakerRange.Parser, new string[]{ "Speaker", "TextRange" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Parser, null, null, null, null, new pbr::GeneratedClrTypeInfo[] {
                new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Column), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Column.Parser, null, null, new[]{ typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Column.Types.Type), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Column.Types.MultipleAnswersSeparator) }, null, new pbr::GeneratedClrTypeInfo[] {
                  new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Column.Types.Contents), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Column.Types.Contents.Parser, new string[]{ "HeaderRowContent", "BodyRowContents" }, null, null, null, null) }),
                new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Options), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Options.Parser, new string[]{ "ColumnTypesByLabel", "HasSecondaryHeaderRow", "AnswersSeparator" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
                new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Update), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Update.Parser, null, null, null, null, new pbr::GeneratedClrTypeInfo[] {
                  new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Update.Types.ColumnType), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Update.Types.ColumnType.Parser, new string[]{ "Label", "Type" }, null, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Update.Types.HeaderRowCount), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Update.Types.HeaderRowCount.Parser, new string[]{ "HasSecondaryHeaderRow" }, null, null, null, null),
                  new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Update.Types.AnswersSeparator), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyImport.Types.Update.Types.AnswersSeparator.Parser, new string[]{ "Separator" }, null, null, null, null) }) }),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Parser, null, null, null, null, new pbr::GeneratedClrTypeInfo[] {
                new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.Code), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.Code.Parser, new string[]{ "Name", "Comment" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.DocumentGroup), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.DocumentGroup.Parser, new string[]{ "Name", "Comment", "CaseIds" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.Quotation), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.Quotation.Parser, new string[]{ "TextContent", "TextRange", "CaseId", "CodeId" }, null, null, null, null) }),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Survey), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Survey.Parser, new string[]{ "Cases", "Quotations", "Codes", "DocumentGroups" }, null, null, null, new pbr::GeneratedClrTypeInfo[] {
                new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Survey.Types.Case), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Survey.Types.Case.Parser, new string[]{ "Name", "Author", "Date", "Comment", "FilePath" }, null, null, null, null) }),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyDocument), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SurveyDocument.Parser, new string[]{ "FilePath", "Name", "QuestionCount", "ParticipantCount" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SocialNetworkComments), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SocialNetworkComments.Parser, new string[]{ "FilePath", "SocialNetwork", "SourceUrl", "Quotations", "Codes", "DocumentGroups" }, null, new[]{ typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SocialNetworkComments.Types.SocialNetwork) }, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextTab), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextTab.Parser, new string[]{ "Alignment", "Location" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextList), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextList.Parser, new string[]{ "MarkerFormat", "StartingItemNumber", "Identifier" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextTable), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextTable.Parser, new string[]{ "MaxColumns", "LeftIndent", "Alignment" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Border), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Border.Parser, new string[]{ "Side", "Width", "Color" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextTableBlock), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextTableBlock.Parser, new string[]{ "TableId", "Column", "ColumnSpan", "Row", "RowSpan", "BackgroundColor", "Width", "Borders" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ParagraphStyle), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ParagraphStyle.Parser, new string[]{ "DefaultTabInterval", "FirstLineHeadIndent", "LineHeightMultiple", "HeadIndent", "TailIndent", "ParagraphSpacingBefore", "ParagraphSpacing", "Alignment", "BaseWritingDirection", "TabStops", "TextList", "TextTableBlocks" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Font), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Font.Parser, new string[]{ "Name", "Trait", "GenericFamily", "Size" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Image), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Image.Parser, new string[]{ "UrlString", "Width", "Height" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.CodeUnitRange), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.CodeUnitRange.Parser, new string[]{ "Start", "End" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextPosition), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextPosition.Parser, new string[]{ "RunId", "OffsetValue" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRange.Parser, new string[]{ "Start", "End" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextAnnotation), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextAnnotation.Parser, new string[]{ "AtextRange", "Text" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRangeBoundary), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRangeBoundary.Parser, new string[]{ "Preceding", "Subsequent" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SkippedTextPosition), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SkippedTextPosition.Parser, new string[]{ "Position", "Count" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ImageInfo), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ImageInfo.Parser, new string[]{ "Extension", "HashData", "ImageData" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Attribute), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Attribute.Parser, new string[]{ "ParagraphStyle", "ForegroundColor", "Font", "BackgroundColor", "UnderlineStyle", "StrikeThroughStyle", "SuperScript", "Language", "Link" }, new[]{ "Property" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.AttributedSubstring), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.AttributedSubstring.Parser, new string[]{ "PlainText", "Image", "Attributes" }, new[]{ "Content" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.CodeUnitAndTextRanges), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.CodeUnitAndTextRanges.Parser, new string[]{ "RunIdsToCodeUnitRanges", "CodeUnitIndexesToTextRangeBoundaries", "SkippedTextPositions", "CodeUnitIndexesForParagraphNumbers", "CodeUnitCount" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, null, }),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.AttributedString), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.AttributedString.Parser, new string[]{ "Substrings", "TextTables" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
            }));
    }
  }
}
#endregion Designer generated code
