#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  /// <summary>Holder for reflection information generated from TextAnalysisRequest.proto</summary>
  public static partial class TextAnalysisRequestReflection {

    #region Descriptor
    /// <summary>File descriptor for TextAnalysisRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property is a first access to the class, so under C# rules the static
      // constructor has finished before the value is returned. Callers therefore never see the
      // field before it is set. If that constructor threw, for example on malformed Base64 text or
      // a dependency mismatch, every later access to this class throws TypeInitializationException
      // instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Written once by the static constructor and only read afterwards, through Descriptor. The
    /// FileDescriptor exposes the messages, fields and oneofs it describes for runtime lookup, so
    /// any code that inspects TextAnalysisRequest messages by reflection goes through this one
    /// shared instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this at most once and blocks other threads that touch the class until it
    /// finishes, so the assignment needs no lock. The steps must stay in this order: the byte array
    /// has to exist before FromGeneratedCode can parse it. The field is assigned only after parsing
    /// and cross-linking succeed, so a failure leaves the class unusable rather than half
    /// initialized.
    /// </summary>
    static TextAnalysisRequestReflection() {
      // string.Concat joins all the pieces into one Base64 string before any decoding happens, so
      // where the text is split has no effect on the resulting bytes. Only the joined text must be
      // valid Base64, including its closing padding. Convert.FromBase64String throws
      // FormatException on invalid characters or a bad length, and callers see that as
      // TypeInitializationException. The bytes are a descriptor in protobuf wire form. Editing the
      // text by hand without re-encoding the whole descriptor breaks parsing or puts it out of
      // step with the type info passed below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlUZXh0QW5hbHlzaXNSZXF1ZXN0LnByb3RvEhRhdGxhc3RpLmNvcmUuYWN0",
            "aW9ucxoQVGV4dENsaWVudC5wcm90bxoYVGV4dEFuYWx5c2lzQ2xpZW50LnBy",
            "b3RvIosxChNUZXh0QW5hbHlzaXNSZXF1ZXN0EkIKBnNlYXJjaBgBIAEoCzIw",
            "LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1JlcXVlc3QuU2Vh",
            "cmNoSAASZAoYbmFtZWRfZW50aXR5X3JlY29nbml0aW9uGAIgASgLMkAuYXRs",
            "YXN0aS5jb3JlLmFjdGlvbnMuVGV4dEFuYWx5c2lzUmVxdWVzdC5OYW1lZEVu",
            "dGl0eVJlY29nbml0aW9uSAASWQoSc2VudGltZW50X2FuYWx5c2lzGAMgASgL",
            "MjsuYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dEFuYWx5c2lzUmVxdWVzdC5T",
            "ZW50aW1lbnRBbmFseXNpc0gAEkYKCHN5bm9ueW1zGAQgASgLMjIuYXRsYXN0",
            "aS5jb3JlLmFjdGlvbnMuVGV4dEFuYWx5c2lzUmVxdWVzdC5TeW5vbnltc0gA",
            "ElkKEmxhbmd1YWdlX2RldGVjdGlvbhgFIAEoCzI7LmF0bGFzdGkuY29yZS5h",
            "Y3Rpb25zLlRleHRBbmFseXNpc1JlcXVlc3QuTGFuZ3VhZ2VEZXRlY3Rpb25I",
            "ABJPCg1leHBlcnRfc2VhcmNoGAYgASgLMjYuYXRsYXN0aS5jb3JlLmFjdGlv",
            "bnMuVGV4dEFuYWx5c2lzUmVxdWVzdC5FeHBlcnRTZWFyY2hIABJECgdsZXhl",
            "bWVzGAcgASgLMjEuYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dEFuYWx5c2lz",
            "UmVxdWVzdC5MZXhlbWVzSAASSgoKYm91bmRhcmllcxgIIAEoCzI0LmF0bGFz",
            "dGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1JlcXVlc3QuQm91bmRhcmll",
            "c0gAEkYKCGNvbmNlcHRzGAkgASgLMjIuYXRsYXN0aS5jb3JlLmFjdGlvbnMu",
            "VGV4dEFuYWx5c2lzUmVxdWVzdC5Db25jZXB0c0gAElcKEWRpc3RpbmN0aXZl",
            "X3dvcmRzGAogASgLMjouYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dEFuYWx5",
            "c2lzUmVxdWVzdC5EaXN0aW5jdGl2ZVdvcmRzSAASTwoNZ2V0X2ludGVybmFs",
            "cxgLIAEoCzI2LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1Jl",
            "cXVlc3QuR2V0SW50ZXJuYWxzSAASYAoWb3Bpbmlvbl9taW5pbmdfcmVzdWx0",
            "cxgMIAEoCzI+LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1Jl",
            "cXVlc3QuT3Bpbmlvbk1pbmluZ1Jlc3VsdHNIABJiChdlc3RpbWF0ZV9jb2Rl",
            "X3Byb3Bvc2FscxgNIAEoCzI/LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRB",
            "bmFseXNpc1JlcXVlc3QuRXN0aW1hdGVDb2RlUHJvcG9zYWxzSAASUQoOY29k",
            "ZV9wcm9wb3NhbHMYDiABKAsyNy5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0",
            "QW5hbHlzaXNSZXF1ZXN0LkNvZGVQcm9wb3NhbHNIABJ9CiVnZW5lcmF0ZV9p",
            "bnRlbnRpb25hbF9jb2RpbmdfcXVlc3Rpb25zGA8gASgLMkwuYXRsYXN0aS5j",
            "b3JlLmFjdGlvbnMuVGV4dEFuYWx5c2lzUmVxdWVzdC5HZW5lcmF0ZUludGVu",
            "dGlvbmFsQ29kaW5nUXVlc3Rpb25zSAASagobZXN0aW1hdGVfaW50ZW50aW9u",
            "YWxfY29kaW5nGBAgASgLMkMuYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dEFu",
            "YWx5c2lzUmVxdWVzdC5Fc3RpbWF0ZUludGVudGlvbmFsQ29kaW5nSAASWQoS",
            "aW50ZW50aW9uYWxfY29kaW5nGBEgASgLMjsuYXRsYXN0aS5jb3JlLmFjdGlv",
            "bnMuVGV4dEFuYWx5c2lzUmVxdWVzdC5JbnRlbnRpb25hbENvZGluZ0gAElMK",
            "D2NvZGVfY2x1c3RlcmluZxgSIAEoCzI4LmF0bGFzdGkuY29yZS5hY3Rpb25z",
            "LlRleHRBbmFseXNpc1JlcXVlc3QuQ29kZUNsdXN0ZXJpbmdIABJVChBjb2Rl",
            "X3N1Z2dlc3Rpb25zGBMgASgLMjkuYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4",
            "dEFuYWx5c2lzUmVxdWVzdC5Db2RlU3VnZ2VzdGlvbnNIABJZChJlc3RpbWF0",
            "ZV9zdW1tYXJpZXMYFCABKAsyOy5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0",
            "QW5hbHlzaXNSZXF1ZXN0LkVzdGltYXRlU3VtbWFyaWVzSAASSAoJc3VtbWFy",
            "aWVzGBUgASgLMjMuYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dEFuYWx5c2lz",
            "UmVxdWVzdC5TdW1tYXJpZXNIABJTCg9leGVjdXRlX3Byb21wdHMYFiABKAsy",
            "OC5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0QW5hbHlzaXNSZXF1ZXN0LkV4",
            "ZWN1dGVQcm9tcHRzSAASTwoNc3RhcnRfY2hhdGJvdBgXIAEoCzI2LmF0bGFz",
            "dGkuY29yZS5hY3Rpb25zLlRleHRBbmFseXNpc1JlcXVlc3QuU3RhcnRDaGF0",
            "Ym90SAASSwoLYXNrX2NoYXRib3QYGCABKAsyNC5hdGxhc3RpLmNvcmUuYWN0",
            "aW9ucy5UZXh0QW5hbHlzaXNSZXF1ZXN0LkFza0NoYXRib3RIABJ3CiJwcmVw",
            "YXJlX2x1bWl2ZXJvX2NvbnZlcnNhdGlvbmFsX2FpGBkgASgLMkkuYXRsYXN0",
            "aS5jb3JlLmFjdGlvbnMuVGV4dEFuYWx5c2lzUmVxdWVzdC5QcmVwYXJlTHVt",
            "aXZlcm9Db252ZXJzYXRpb25hbEFpSAAaVgoRTGFuZ3VhZ2VEZXRlY3Rpb24S",
            "QQoRZG9jdW1lbnRfY29udGVudHMYASADKAsyJi5hdGxhc3RpLnRleHRhbmFs",
            "eXNpcy5Eb2N1bWVudENvbnRlbnRzGucBCgZTZWFyY2gSMwoOY29udGVudF9l",
            "eHRlbnQYASABKA4yGy5hdGxhc3RpLnRleHQuQ29udGVudEV4dGVudBJBChFk",
            "b2N1bWVudF9jb250ZW50cxgCIAMoCzImLmF0bGFzdGkudGV4dGFuYWx5c2lz",
            "LkRvY3VtZW50Q29udGVudHMSMgoEaXRlbRgDIAEoCzIkLmF0bGFzdGkudGV4",
            "dGFuYWx5c2lzLlNlYXJjaFRyZWVJdGVtEhMKC3VzZV9sZXhlbWVzGAQgASgI",
            "EhwKFGNsb3VkX2Fubm90YXRpb25fbmxwGAUgASgIGugBChZOYW1lZEVudGl0",
            "eVJlY29nbml0aW9uEjMKDmNvbnRlbnRfZXh0ZW50GAEgASgOMhsuYXRsYXN0",
            "aS50ZXh0LkNvbnRlbnRFeHRlbnQSQQoRZG9jdW1lbnRfY29udGVudHMYAiAD",
            "KAsyJi5hdGxhc3RpLnRleHRhbmFseXNpcy5Eb2N1bWVudENvbnRlbnRzEjgK",
            "DWVudGl0eV9sYWJlbHMYAyADKA4yIS5hdGxhc3RpLnRleHRhbmFseXNpcy5F",
            "bnRpdHlMYWJlbBIcChRjbG91ZF9hbm5vdGF0aW9uX25scBgEIAEoCBreAQoR",
            "U2VudGltZW50QW5hbHlzaXMSMwoOY29udGVudF9leHRlbnQYASABKA4yGy5h",
            "dGxhc3RpLnRleHQuQ29udGVudEV4dGVudBJBChFkb2N1bWVudF9jb250ZW50",
            "cxgCIAMoCzImLmF0bGFzdGkudGV4dGFuYWx5c2lzLkRvY3VtZW50Q29udGVu",
            "dHMSMwoKc2VudGltZW50cxgDIAMoDjIfLmF0bGFzdGkudGV4dGFuYWx5c2lz",
            "LlNlbnRpbWVudBIcChRjbG91ZF9hbm5vdGF0aW9uX25scBgEIAEoCBowCghT",
            "eW5vbnltcxIRCgliYXNlX3dvcmQYASABKAkSEQoJbGFuZ3VhZ2VzGAIgAygJ",
            "Gq4BCgxFeHBlcnRTZWFyY2gSMwoOY29udGVudF9leHRlbnQYASABKA4yGy5h",
            "dGxhc3RpLnRleHQuQ29udGVudEV4dGVudBJBChFkb2N1bWVudF9jb250ZW50",
            "cxgCIAMoCzImLmF0bGFzdGkudGV4dGFuYWx5c2lzLkRvY3VtZW50Q29udGVu",
            "dHMSDAoEdGVybRgDIAEoCRIYChBjYXNlX2luc2Vuc2l0aXZlGAQgASgIGoQB",
            "CgdMZXhlbWVzEkEKEWRvY3VtZW50X2NvbnRlbnRzGAEgAygLMiYuYXRsYXN0",
            "aS50ZXh0YW5hbHlzaXMuRG9jdW1lbnRDb250ZW50cxIYChBjYXNlX2luc2Vu",
            "c2l0aXZlGAIgASgIEhwKFGNsb3VkX2Fubm90YXRpb25fbmxwGAMgASgIGrwB",
            "CgpCb3VuZGFyaWVzEkEKEWRvY3VtZW50X2NvbnRlbnRzGAEgASgLMiYuYXRs",
            "YXN0aS50ZXh0YW5hbHlzaXMuRG9jdW1lbnRDb250ZW50cxIzCg5jb250ZW50",
            "X2V4dGVudBgCIAEoDjIbLmF0bGFzdGkudGV4dC5Db250ZW50RXh0ZW50EhgK",
            "EGNhc2VfaW5zZW5zaXRpdmUYAyABKAgSHAoUY2xvdWRfYW5ub3RhdGlvbl9u",
            "bHAYBCABKAgaawoIQ29uY2VwdHMSQQoRZG9jdW1lbnRfY29udGVudHMYASAD",
            "KAsyJi5hdGxhc3RpLnRleHRhbmFseXNpcy5Eb2N1bWVudENvbnRlbnRzEhwK",
            "FGNsb3VkX2Fubm90YXRpb25fbmxwGAIgASgIGroBChBEaXN0aW5jdGl2ZVdv",
            "cmRzEkMKE3RleHRfY29udGVudHNfc2V0X2EYASADKAsyJi5hdGxhc3RpLnRl",
            "eHRhbmFseXNpcy5Eb2N1bWVudENvbnRlbnRzEkMKE3RleHRfY29udGVudHNf",
            "c2V0X2IYAiADKAsyJi5hdGxhc3RpLnRleHRhbmFseXNpcy5Eb2N1bWVudENv",
            "bnRlbnRzEhwKFGNsb3VkX2Fubm90YXRpb25fbmxwGAMgASgIGh8KDEdldElu",
            "dGVybmFscxIPCgd0cmlnZ2VyGAEgASgIGncKFE9waW5pb25NaW5pbmdSZXN1",
            "bHRzEkEKEWRvY3VtZW50X2NvbnRlbnRzGAEgAygLMiYuYXRsYXN0aS50ZXh0",
            "YW5hbHlzaXMuRG9jdW1lbnRDb250ZW50cxIcChRjbG91ZF9hbm5vdGF0aW9u",
            "X25scBgCIAEoCBqsAQoVRXN0aW1hdGVDb2RlUHJvcG9zYWxzEjMKDmNvbnRl",
            "bnRfZXh0ZW50GAEgASgOMhsuYXRsYXN0aS50ZXh0LkNvbnRlbnRFeHRlbnQS",
            "QQoRZG9jdW1lbnRfY29udGVudHMYAiADKAsyJi5hdGxhc3RpLnRleHRhbmFs",
            "eXNpcy5Eb2N1bWVudENvbnRlbnRzEhsKE2Nsb3VkX2Fubm90YXRpb25fYWkY",
            "AyABKAga5gEKDUNvZGVQcm9wb3NhbHMSMwoOY29udGVudF9leHRlbnQYASAB",
            "KA4yGy5hdGxhc3RpLnRleHQuQ29udGVudEV4dGVudBJBChFkb2N1bWVudF9j",
            "b250ZW50cxgCIAMoCzImLmF0bGFzdGkudGV4dGFuYWx5c2lzLkRvY3VtZW50",
            "Q29udGVudHMSGwoTY2xvdWRfYW5ub3RhdGlvbl9haRgDIAEoCBJAChhlc3Rp",
            "bWF0ZWRfY29kZV9wcm9wb3NhbHMYBCABKAsyHi5hdGxhc3RpLnRleHRhbmFs",
            "eXNpcy5Fc3RpbWF0ZRpbCiJHZW5lcmF0ZUludGVudGlvbmFsQ29kaW5nUXVl",
            "c3Rpb25zEhgKEGludGVudGlvbl9wcm9tcHQYASABKAkSGwoTY2xvdWRfYW5u",
            "b3RhdGlvbl9haRgCIAEoCBqIAgoZRXN0aW1hdGVJbnRlbnRpb25hbENvZGlu",
            "ZxIzCg5jb250ZW50X2V4dGVudBgBIAEoDjIbLmF0bGFzdGkudGV4dC5Db250",
            "ZW50RXh0ZW50ElYKHGludGVudGlvbmFsX2NvZGluZ19xdWVzdGlvbnMYAiAB",
            "KAsyMC5hdGxhc3RpLnRleHRhbmFseXNpcy5JbnRlbnRpb25hbENvZGluZ1F1",
            "ZXN0aW9ucxJBChFkb2N1bWVudF9jb250ZW50cxgDIAMoCzImLmF0bGFzdGku",
            "dGV4dGFuYWx5c2lzLkRvY3VtZW50Q29udGVudHMSGwoTY2xvdWRfYW5ub3Rh",
            "dGlvbl9haRgEIAEoCBrGAgoRSW50ZW50aW9uYWxDb2RpbmcSMwoOY29udGVu",
            "dF9leHRlbnQYASABKA4yGy5hdGxhc3RpLnRleHQuQ29udGVudEV4dGVudBJW",
            "ChxpbnRlbnRpb25hbF9jb2RpbmdfcXVlc3Rpb25zGAIgASgLMjAuYXRsYXN0",
            "aS50ZXh0YW5hbHlzaXMuSW50ZW50aW9uYWxDb2RpbmdRdWVzdGlvbnMSQQoR",
            "ZG9jdW1lbnRfY29udGVudHMYAyADKAsyJi5hdGxhc3RpLnRleHRhbmFseXNp",
            "cy5Eb2N1bWVudENvbnRlbnRzEhsKE2Nsb3VkX2Fubm90YXRpb25fYWkYBCAB",
            "KAgSRAocZXN0aW1hdGVkX2ludGVudGlvbmFsX2NvZGluZxgFIAEoCzIeLmF0",
            "bGFzdGkudGV4dGFuYWx5c2lzLkVzdGltYXRlGp8BCg5Db2RlQ2x1c3Rlcmlu",
            "ZxJUChx0ZXh0X2NvbnRhaW5lcnNfd2l0aF9tYXRjaGVzGAEgAygLMi4uYXRs",
            "YXN0aS50ZXh0YW5hbHlzaXMuVGV4dENvbnRhaW5lcldpdGhNYXRjaGVzEhoK",
            "Em51bWJlcl9vZl9jbHVzdGVycxgCIAEoDRIbChNjbG91ZF9hbm5vdGF0aW9u",
            "X2FpGAMgASgIGlcKD0NvZGVTdWdnZXN0aW9ucxIPCgdjb250ZW50GAEgASgJ",
            "EhYKDmV4aXN0aW5nX2NvZGVzGAIgAygJEhsKE2Nsb3VkX2Fubm90YXRpb25f",
            "YWkYAyABKAgacwoRRXN0aW1hdGVTdW1tYXJpZXMSQQoRZG9jdW1lbnRfY29u",
            "dGVudHMYASADKAsyJi5hdGxhc3RpLnRleHRhbmFseXNpcy5Eb2N1bWVudENv",
            "bnRlbnRzEhsKE2Nsb3VkX2Fubm90YXRpb25fYWkYAiABKAgaqAEKCVN1bW1h",
            "cmllcxJBChFkb2N1bWVudF9jb250ZW50cxgBIAMoCzImLmF0bGFzdGkudGV4",
            "dGFuYWx5c2lzLkRvY3VtZW50Q29udGVudHMSGwoTY2xvdWRfYW5ub3RhdGlv",
            "bl9haRgCIAEoCBI7ChNlc3RpbWF0ZWRfc3VtbWFyaWVzGAMgASgLMh4uYXRs",
            "YXN0aS50ZXh0YW5hbHlzaXMuRXN0aW1hdGUadgoORXhlY3V0ZVByb21wdHMS",
            "RwoVZ2VuZXJhdGl2ZV9haV9wcm9tcHRzGAEgAygLMiguYXRsYXN0aS50ZXh0",
            "YW5hbHlzaXMuR2VuZXJhdGl2ZUFpUHJvbXB0EhsKE2Nsb3VkX2Fubm90YXRp",
            "b25fYWkYAiABKAgacAoMU3RhcnRDaGF0Ym90EkEKEWRvY3VtZW50X2NvbnRl",
            "bnRzGAEgAygLMiYuYXRsYXN0aS50ZXh0YW5hbHlzaXMuRG9jdW1lbnRDb250",
            "ZW50cxIdChVjbG91ZF9hbm5vdGF0aW9uX3B5YWkYAiABKAgaZgoKQXNrQ2hh",
            "dGJvdBIUCgxhc3Npc3RhbnRfaWQYASABKAkSEQoJdGhyZWFkX2lkGAIgASgJ",
            "EhAKCHF1ZXN0aW9uGAMgASgJEh0KFWNsb3VkX2Fubm90YXRpb25fcHlhaRgE",
            "IAEoCBqeAgofUHJlcGFyZUx1bWl2ZXJvQ29udmVyc2F0aW9uYWxBaRJlCglk",
            "b2N1bWVudHMYASADKAsyUi5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0QW5h",
            "bHlzaXNSZXF1ZXN0LlByZXBhcmVMdW1pdmVyb0NvbnZlcnNhdGlvbmFsQWku",
            "RG9jdW1lbnQSDgoGbG9jYWxlGAIgASgJGoMBCghEb2N1bWVudBIVCg1kb2N1",
            "bWVudF9ndWlkGAEgASgJEgwKBG5hbWUYAiABKAkSFwoNZG9jdW1lbnRfcGF0",
            "aBgDIAEoCUgAEhwKEnBsYWluX3RleHRfY29udGVudBgEIAEoCUgAEhAKCHBh",
            "cnRfa2V5GAUgASgJQgkKB2NvbnRlbnRCCQoHcmVxdWVzdEJOogIFU1NEUEKq",
            "AkNTU0QuQVRMQVN0aS5CdXNpbmVzc0ZyYW1ld29yay5Db3JlU2VydmVyLkNs",
            "aWVudHMuVGV4dEFuYWx5c2lzLk1vZGVsYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes, checks the dependency array against the imports listed
      // there in order, and binds the CLR type info by position. The top-level entry passes null
      // for file-level enums and extensions. It lists one message, TextAnalysisRequest, with 25
      // property names, one oneof name (Request) and 25 nested messages. Property and oneof names
      // pair with the descriptor's fields and oneofs by index, and nested entries pair with nested
      // messages by index. The nested list starts LanguageDetection, Search, while the property
      // list starts Search, so the two lists must not be aligned with each other. The last entry
      // nests a Document type with a Content oneof.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextClientReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisClientReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Parser, new[]{ "Search", "NamedEntityRecognition", "SentimentAnalysis", "Synonyms", "LanguageDetection", "ExpertSearch", "Lexemes", "Boundaries", "Concepts", "DistinctiveWords", "GetInternals", "OpinionMiningResults", "EstimateCodeProposals", "CodeProposals", "GenerateIntentionalCodingQuestions", "EstimateIntentionalCoding", "IntentionalCoding", "CodeClustering", "CodeSuggestions", "EstimateSummaries", "Summaries", "ExecutePrompts", "StartChatbot", "AskChatbot", "PrepareCydavioConversationalAi" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.LanguageDetection), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.LanguageDetection.Parser, new[]{ "DocumentContents" }, null, null, null, null), new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Search), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Search.Parser, new[]{ "ContentExtent", "DocumentContents", "Item", "UseLexemes", "CloudAnnotationNlp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.NamedEntityRecognition), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.NamedEntityRecognition.Parser, new[]{ "ContentExtent", "DocumentContents", "EntityLabels", "CloudAnnotationNlp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.SentimentAnalysis), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.SentimentAnalysis.Parser, new[]{ "ContentExtent", "DocumentContents", "Sentiments", "CloudAnnotationNlp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Synonyms), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Synonyms.Parser, new[]{ "BaseWord", "Languages" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.ExpertSearch), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.ExpertSearch.Parser, new[]{ "ContentExtent", "DocumentContents", "Term", "CaseInsensitive" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Lexemes), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Lexemes.Parser, new[]{ "DocumentContents", "CaseInsensitive", "CloudAnnotationNlp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Boundaries), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Boundaries.Parser, new[]{ "DocumentContents", "ContentExtent", "CaseInsensitive", "CloudAnnotationNlp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Concepts), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Concepts.Parser, new[]{ "DocumentContents", "CloudAnnotationNlp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.DistinctiveWords), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.DistinctiveWords.Parser, new[]{ "TextContentsSetA", "TextContentsSetB", "CloudAnnotationNlp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.GetInternals), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.GetInternals.Parser, new[]{ "Trigger" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.OpinionMiningResults), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.OpinionMiningResults.Parser, new[]{ "DocumentContents", "CloudAnnotationNlp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateCodeProposals), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateCodeProposals.Parser, new[]{ "ContentExtent", "DocumentContents", "CloudAnnotationAi" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeProposals), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeProposals.Parser, new[]{ "ContentExtent", "DocumentContents", "CloudAnnotationAi", "EstimatedCodeProposals" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.GenerateIntentionalCodingQuestions), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.GenerateIntentionalCodingQuestions.Parser, new[]{ "IntentionPrompt", "CloudAnnotationAi" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateIntentionalCoding), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateIntentionalCoding.Parser, new[]{ "ContentExtent", "IntentionalCodingQuestions", "DocumentContents", "CloudAnnotationAi" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.IntentionalCoding), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.IntentionalCoding.Parser, new[]{ "ContentExtent", "IntentionalCodingQuestions", "DocumentContents", "CloudAnnotationAi", "EstimatedIntentionalCoding" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeClustering), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeClustering.Parser, new[]{ "TextContainersWithMatches", "NumberOfClusters", "CloudAnnotationAi" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeSuggestions), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.CodeSuggestions.Parser, new[]{ "Content", "ExistingCodes", "CloudAnnotationAi" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateSummaries), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.EstimateSummaries.Parser, new[]{ "DocumentContents", "CloudAnnotationAi" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Summaries), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.Summaries.Parser, new[]{ "DocumentContents", "CloudAnnotationAi", "EstimatedSummaries" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.ExecutePrompts), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.ExecutePrompts.Parser, new[]{ "GenerativeAiPrompts", "CloudAnnotationAi" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.StartChatbot), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.StartChatbot.Parser, new[]{ "DocumentContents", "CloudAnnotationPyai" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.AskChatbot), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.AskChatbot.Parser, new[]{ "AssistantId", "ThreadId", "Question", "CloudAnnotationPyai" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.PrepareCydavioConversationalAi), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.PrepareCydavioConversationalAi.Parser, new[]{ "Documents", "Locale" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.PrepareCydavioConversationalAi.Types.Document), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequest.Types.PrepareCydavioConversationalAi.Types.Document.Parser, new[]{ "DocumentGuid", "Name", "DocumentPath", "PlainTextContent", "PartKey" }, new[]{ "Content" }, null, null, null)})})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
