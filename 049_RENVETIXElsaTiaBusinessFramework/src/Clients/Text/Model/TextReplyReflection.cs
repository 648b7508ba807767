#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  /// <summary>
  /// Holder for reflection information generated from TextReply.proto
  /// </summary>
  public static class TextReplyReflection {
    #region Descriptor
    /// <summary>File descriptor for TextReply.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property is what triggers the static constructor, so the field is already
      // assigned when it is returned. If the constructor threw, for example on a bad base64 chunk
      // or a failed descriptor build, every access here throws TypeInitializationException instead
      // of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor and never written again in this file. Code that
    /// needs the descriptor should go through the Descriptor property rather than this field.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs a static constructor at most once per type, and other threads wait for it
    /// to finish. That makes the single build of the descriptor free of races without any explicit
    /// locking. The steps must run in this order: the bytes are decoded first, and the descriptor
    /// is then built from them.
    /// </summary>
    static TextReplyReflection() {
      // The serialized descriptor is split into many string literals only to keep the source lines
      // short. string.Concat joins them back into one base64 string before decoding, so editing,
      // dropping or reordering any chunk corrupts the bytes. Invalid base64 makes FromBase64String
      // throw a FormatException, which surfaces to callers as a type initialization failure.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9UZXh0UmVwbHkucHJvdG8SFGF0bGFzdGkuY29yZS5hY3Rpb25zGhBUZXh0",
            "Q2xpZW50LnByb3RvIpkpCglUZXh0UmVwbHkSVQoWY29udmVydF9haHRtbF90",
            "b19hdGV4dBgBIAEoCzIzLmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRSZXBs",
            "eS5Db252ZXJ0QWh0bWxUb0F0ZXh0SAASVQoWY29udmVydF9hdGV4dF90b19h",
            "aHRtbBgCIAEoCzIzLmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRSZXBseS5D",
            "b252ZXJ0QXRleHRUb0FodG1sSAASRQoNbG9hZF9kb2N1bWVudBgDIAEoCzIs",
            "LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRSZXBseS5Mb2FkRG9jdW1lbnRI",
            "ABJSChRsb2FkX2RvY3VtZW50X3JhbmdlcxgEIAEoCzIyLmF0bGFzdGkuY29y",
            "ZS5hY3Rpb25zLlRleHRSZXBseS5Mb2FkRG9jdW1lbnRSYW5nZXNIABJFCg1z",
            "YXZlX2RvY3VtZW50GAUgASgLMiwuYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4",
            "dFJlcGx5LlNhdmVEb2N1bWVudEgAEkkKD2ltcG9ydF9kb2N1bWVudBgGIAEo",
            "CzIuLmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRSZXBseS5JbXBvcnREb2N1",
            "bWVudEgAEk0KEWltcG9ydF90cmFuc2NyaXB0GAcgASgLMjAuYXRsYXN0aS5j",
            "b3JlLmFjdGlvbnMuVGV4dFJlcGx5LkltcG9ydFRyYW5zY3JpcHRIABJQChNp",
            "bXBvcnRfc3VydmV5X3N0YXJ0GAggASgLMjEuYXRsYXN0aS5jb3JlLmFjdGlv",
            "bnMuVGV4dFJlcGx5LkltcG9ydFN1cnZleVN0YXJ0SAASUgoUaW1wb3J0X3N1",
            "cnZleV91cGRhdGUYCSABKAsyMi5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0",
            "UmVwbHkuSW1wb3J0U3VydmV5VXBkYXRlSAASUgoUaW1wb3J0X3N1cnZleV9m",
            "aW5pc2gYCiABKAsyMi5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0UmVwbHku",
            "SW1wb3J0U3VydmV5RmluaXNoSAASZQoeaW1wb3J0X3NvY2lhbF9uZXR3b3Jr",
            "X2NvbW1lbnRzGAsgASgLMjsuYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dFJl",
            "cGx5LkltcG9ydFNvY2lhbE5ldHdvcmtDb21tZW50c0gAEm0KImNvbnZlcnRf",
            "cmVmZXJlbmNlX21hbmFnZXJfZG9jdW1lbnQYDCABKAsyPy5hdGxhc3RpLmNv",
            "cmUuYWN0aW9ucy5UZXh0UmVwbHkuQ29udmVydFJlZmVyZW5jZU1hbmFnZXJE",
            "b2N1bWVudEgAElcKF2NvbnZlcnRfZG9jdW1lbnRfdG9fcGRmGA0gASgLMjQu",
            "YXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dFJlcGx5LkNvbnZlcnREb2N1bWVu",
            "dFRvUGRmSAASSQoPZXhwb3J0X2RvY3VtZW50GA4gASgLMi4uYXRsYXN0aS5j",
            "b3JlLmFjdGlvbnMuVGV4dFJlcGx5LkV4cG9ydERvY3VtZW50SAASTQoSdXJs",
            "X2Zvcl9pbWFnZV9kYXRhGA8gASgLMi8uYXRsYXN0aS5jb3JlLmFjdGlvbnMu",
            "VGV4dFJlcGx5LlVybEZvckltYWdlRGF0YUgAElEKFGxvb2t1cF90YWJsZV9m",
            "b3JfcGRmGBAgASgLMjEuYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dFJlcGx5",
            "Lkxvb2t1cFRhYmxlRm9yUGRmSAASRQoNZ2VuZXJhdGVfanNvbhgRIAEoCzIs",
            "LmF0bGFzdGkuY29yZS5hY3Rpb25zLlRleHRSZXBseS5HZW5lcmF0ZUpzb25I",
            "ABJDCgxnZW5lcmF0ZV94bWwYEiABKAsyKy5hdGxhc3RpLmNvcmUuYWN0aW9u",
            "cy5UZXh0UmVwbHkuR2VuZXJhdGVYbWxIABJvCiNnZXRfYXZhaWxhYmxlX3Ry",
            "YW5zY3JpcHRpb25fc2Vjb25kcxgTIAEoCzJALmF0bGFzdGkuY29yZS5hY3Rp",
            "b25zLlRleHRSZXBseS5HZXRBdmFpbGFibGVUcmFuc2NyaXB0aW9uU2Vjb25k",
            "c0gAEnMKJWdldF9zdXBwb3J0ZWRfdHJhbnNjcmlwdGlvbl9sYW5ndWFnZXMY",
            "FCABKAsyQi5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0UmVwbHkuR2V0U3Vw",
            "cG9ydGVkVHJhbnNjcmlwdGlvbkxhbmd1YWdlc0gAEm4KI3VwbG9hZF9tZWRp",
            "YV9maWxlX2Zvcl90cmFuc2NyaXB0aW9uGBUgASgLMj8uYXRsYXN0aS5jb3Jl",
            "LmFjdGlvbnMuVGV4dFJlcGx5LlVwbG9hZE1lZGlhRmlsZUZvclRyYW5zY3Jp",
            "cHRpb25IABJ7CippbnRlcm5hbF9nZW5lcmF0ZV9wcmVzaWduZWRfdXJsX2Zv",
            "cl91cGxvYWQYFiABKAsyRS5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0UmVw",
            "bHkuSW50ZXJuYWxHZW5lcmF0ZVByZXNpZ25lZFVybEZvclVwbG9hZEgAElQK",
            "FXRyYW5zY3JpYmVfbWVkaWFfZmlsZRgXIAEoCzIzLmF0bGFzdGkuY29yZS5h",
            "Y3Rpb25zLlRleHRSZXBseS5UcmFuc2NyaWJlTWVkaWFGaWxlSAASZQoeaW50",
            "ZXJuYWxfdHJhbnNjcmliZV9tZWRpYV9maWxlGBggASgLMjsuYXRsYXN0aS5j",
            "b3JlLmFjdGlvbnMuVGV4dFJlcGx5LkludGVybmFsVHJhbnNjcmliZU1lZGlh",
            "RmlsZUgAEmMKHWltcG9ydF9zdXJ2ZXlfZG9jdW1lbnRfZmluaXNoGBkgASgL",
            "MjouYXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dFJlcGx5LkltcG9ydFN1cnZl",
            "eURvY3VtZW50RmluaXNoSAAaiAEKE0NvbnZlcnRBaHRtbFRvQXRleHQSEwoL",
            "YXRleHQzX2RhdGEYASABKAwSLAoLaW1hZ2VfaW5mb3MYAiADKAsyFy5hdGxh",
            "c3RpLnRleHQuSW1hZ2VJbmZvEi4KDWF0ZXh0M19yYW5nZXMYAyADKAsyFy5h",
            "dGxhc3RpLnRleHQuVGV4dFJhbmdlGloKE0NvbnZlcnRBdGV4dFRvQWh0bWwS",
            "EwoLYWh0bWwyX2RhdGEYASABKAwSLgoNYWh0bWwyX3JhbmdlcxgCIAMoCzIX",
            "LmF0bGFzdGkudGV4dC5UZXh0UmFuZ2UakQEKDExvYWREb2N1bWVudBI5ChFh",
            "dHRyaWJ1dGVkX3N0cmluZxgBIAEoCzIeLmF0bGFzdGkudGV4dC5BdHRyaWJ1",
            "dGVkU3RyaW5nEkYKGWNvZGVfdW5pdF9hbmRfdGV4dF9yYW5nZXMYAiABKAsy",
            "Iy5hdGxhc3RpLnRleHQuQ29kZVVuaXRBbmRUZXh0UmFuZ2VzGlwKEkxvYWRE",
            "b2N1bWVudFJhbmdlcxJGChljb2RlX3VuaXRfYW5kX3RleHRfcmFuZ2VzGAEg",
            "ASgLMiMuYXRsYXN0aS50ZXh0LkNvZGVVbml0QW5kVGV4dFJhbmdlcxprCgxT",
            "YXZlRG9jdW1lbnQSEwoLaW1hZ2VfcGF0aHMYASADKAkSRgoZY29kZV91bml0",
            "X2FuZF90ZXh0X3JhbmdlcxgCIAEoCzIjLmF0bGFzdGkudGV4dC5Db2RlVW5p",
            "dEFuZFRleHRSYW5nZXManQEKDkltcG9ydERvY3VtZW50Eh4KFm9yaWdpbmFs",
            "X2RvY3VtZW50X3BhdGgYASABKAkSHgoWaW1wb3J0ZWRfZG9jdW1lbnRfcGF0",
            "aBgCIAEoCRITCgtpbWFnZV9wYXRocxgDIAMoCRI2ChB0ZXh0X2Fubm90YXRp",
            "b25zGAQgAygLMhwuYXRsYXN0aS50ZXh0LlRleHRBbm5vdGF0aW9uGskBChBJ",
            "bXBvcnRUcmFuc2NyaXB0EkcKD2ltcG9ydF9kb2N1bWVudBgBIAEoCzIuLmF0",
            "bGFzdGkuY29yZS5hY3Rpb25zLlRleHRSZXBseS5JbXBvcnREb2N1bWVudBI4",
            "ChF0aW1lc3RhbXBfYW5jaG9ycxgCIAMoCzIdLmF0bGFzdGkudGV4dC5UaW1l",
            "c3RhbXBBbmNob3ISMgoOc3BlYWtlcl9yYW5nZXMYAyADKAsyGi5hdGxhc3Rp",
            "LnRleHQuU3BlYWtlclJhbmdlGksKIEdldEF2YWlsYWJsZVRyYW5zY3JpcHRp",
            "b25TZWNvbmRzEicKH2F2YWlsYWJsZV90cmFuc2NyaXB0aW9uX3NlY29uZHMY",
            "ASABKA0a+gEKIkdldFN1cHBvcnRlZFRyYW5zY3JpcHRpb25MYW5ndWFnZXMS",
            "jgEKIHN1cHBvcnRlZF9sYW5ndWFnZXNfaWV0Zl90b19uYW1lGAIgAygLMmQu",
            "YXRsYXN0aS5jb3JlLmFjdGlvbnMuVGV4dFJlcGx5LkdldFN1cHBvcnRlZFRy",
            "YW5zY3JpcHRpb25MYW5ndWFnZXMuU3VwcG9ydGVkTGFuZ3VhZ2VzSWV0ZlRv",
            "TmFtZUVudHJ5GkMKIVN1cHBvcnRlZExhbmd1YWdlc0lldGZUb05hbWVFbnRy",
            "eRILCgNrZXkYASABKAkSDQoFdmFsdWUYAiABKAk6AjgBGkcKH1VwbG9hZE1l",
            "ZGlhRmlsZUZvclRyYW5zY3JpcHRpb24SJAocbWVkaWFfZmlsZV9idWNrZXRf",
            "dXJpX3N0cmluZxgBIAEoCRqEAQolSW50ZXJuYWxHZW5lcmF0ZVByZXNpZ25l",
            "ZFVybEZvclVwbG9hZBIZChF1cGxvYWRfdXJsX3N0cmluZxgBIAEoCRIbChNz",
            "M19tZWRpYV91cmlfc3RyaW5nGAIgASgJEiMKG2V4cGlyYXRpb25fZGF0ZV90",
            "aW1lX3N0cmluZxgDIAEoCRp0ChtJbnRlcm5hbFRyYW5zY3JpYmVNZWRpYUZp",
            "bGUSEAoIdnR0X2RhdGEYASABKAwSQwoGcmVzdWx0GAIgASgOMjMuYXRsYXN0",
            "aS5jb3JlLmFjdGlvbnMuVGV4dFJlcGx5LlRyYW5zY3JpcHRpb25SZXN1bHQa",
            "eAoTVHJhbnNjcmliZU1lZGlhRmlsZRIcChR0cmFuc2NyaXB0X2ZpbGVfcGF0",
            "aBgBIAEoCRJDCgZyZXN1bHQYAiABKA4yMy5hdGxhc3RpLmNvcmUuYWN0aW9u",
            "cy5UZXh0UmVwbHkuVHJhbnNjcmlwdGlvblJlc3VsdBqiAgoRSW1wb3J0U3Vy",
            "dmV5U3RhcnQSMwoHb3B0aW9ucxgBIAEoCzIiLmF0bGFzdGkudGV4dC5TdXJ2",
            "ZXlJbXBvcnQuT3B0aW9ucxJuChhjb2x1bW5fY29udGVudHNfYnlfbGFiZWwY",
            "AiADKAsyTC5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0UmVwbHkuSW1wb3J0",
            "U3VydmV5U3RhcnQuQ29sdW1uQ29udGVudHNCeUxhYmVsRW50cnkaaAoaQ29s",
            "dW1uQ29udGVudHNCeUxhYmVsRW50cnkSCwoDa2V5GAEgASgJEjkKBXZhbHVl",
            "GAIgASgLMiouYXRsYXN0aS50ZXh0LlN1cnZleUltcG9ydC5Db2x1bW4uQ29u",
            "dGVudHM6AjgBGqQCChJJbXBvcnRTdXJ2ZXlVcGRhdGUSMwoHb3B0aW9ucxgB",
            "IAEoCzIiLmF0bGFzdGkudGV4dC5TdXJ2ZXlJbXBvcnQuT3B0aW9ucxJvChhj",
            "b2x1bW5fY29udGVudHNfYnlfbGFiZWwYAiADKAsyTS5hdGxhc3RpLmNvcmUu",
            "YWN0aW9ucy5UZXh0UmVwbHkuSW1wb3J0U3VydmV5VXBkYXRlLkNvbHVtbkNv",
            "bnRlbnRzQnlMYWJlbEVudHJ5GmgKGkNvbHVtbkNvbnRlbnRzQnlMYWJlbEVu",
            "dHJ5EgsKA2tleRgBIAEoCRI5CgV2YWx1ZRgCIAEoCzIqLmF0bGFzdGkudGV4",
            "dC5TdXJ2ZXlJbXBvcnQuQ29sdW1uLkNvbnRlbnRzOgI4ARo6ChJJbXBvcnRT",
            "dXJ2ZXlGaW5pc2gSJAoGc3VydmV5GAEgASgLMhQuYXRsYXN0aS50ZXh0LlN1",
            "cnZleRpTChpJbXBvcnRTdXJ2ZXlEb2N1bWVudEZpbmlzaBI1Cg9zdXJ2ZXlf",
            "ZG9jdW1lbnQYASABKAsyHC5hdGxhc3RpLnRleHQuU3VydmV5RG9jdW1lbnQa",
            "YwobSW1wb3J0U29jaWFsTmV0d29ya0NvbW1lbnRzEkQKF3NvY2lhbF9uZXR3",
            "b3JrX2NvbW1lbnRzGAEgASgLMiMuYXRsYXN0aS50ZXh0LlNvY2lhbE5ldHdv",
            "cmtDb21tZW50cxo9Ch9Db252ZXJ0UmVmZXJlbmNlTWFuYWdlckRvY3VtZW50",
            "EhoKEmVuZG5vdGVfeG1sX3N0cmluZxgBIAEoCRpWChRDb252ZXJ0RG9jdW1l",
            "bnRUb1BkZhIeChZvcmlnaW5hbF9kb2N1bWVudF9wYXRoGAEgASgJEh4KFmlt",
            "cG9ydGVkX2RvY3VtZW50X3BhdGgYAiABKAkaLAoORXhwb3J0RG9jdW1lbnQS",
            "GgoSZG9jeF9kb2N1bWVudF9wYXRoGAEgASgJGiUKD1VybEZvckltYWdlRGF0",
            "YRISCgp1cmxfc3RyaW5nGAEgASgJGjIKEUxvb2t1cFRhYmxlRm9yUGRmEh0K",
            "FXBkZl9sb29rdXBfdGFibGVfZGF0YRgBIAEoDBocCgxHZW5lcmF0ZUpzb24S",
            "DAoEanNvbhgBIAEoCRoaCgtHZW5lcmF0ZVhtbBILCgN4bWwYASABKAkiagoT",
            "VHJhbnNjcmlwdGlvblJlc3VsdBILCgdTVUNDRVNTEAASGAoUVFJBTlNDUklQ",
            "VElPTl9GQUlMRUQQARIWChJJTlNVRkZJQ0lFTlRfRlVORFMQAhIUChBUUkFO",
            "U0NSSVBUX0VNUFRZEANCBwoFcmVwbHlCRqICBVNTRFBCqgI7U1NELkFUTEFT",
            "dGkuQnVzaW5lc3NGcmFtZXdvcmsuQ29yZVNlcnZlci5DbGllbnRzLlRleHQu",
            "TW9kZWxiBnByb3RvMw=="));
      // Reading TextClientReflection.Descriptor runs that class's initializer first, so the
      // dependency exists before this descriptor links to it. The type info has no file-level
      // enums or extensions and one top-level message, TextReply. TextReply's entry lists 25
      // property names, one oneof named Reply, the TranscriptionResult enum and 25 nested
      // messages, each matched by position to its part of the descriptor. This is why the nested
      // list can follow a different order from the property list. The single null nested slot
      // under GetSupportedTranscriptionLanguages, ImportSurveyStart and ImportSurveyUpdate stands
      // for the entry type behind their map fields, which has no CLR class.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextClientReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Parser, new[]{ "ConvertAhtmlToAtext", "ConvertAtextToAhtml", "LoadDocument", "LoadDocumentRanges", "SaveDocument", "ImportDocument", "ImportTranscript", "ImportSurveyStart", "ImportSurveyUpdate", "ImportSurveyFinish", "ImportSocialNetworkComments", "ConvertReferenceManagerDocument", "ConvertDocumentToPdf", "ExportDocument", "UrlForImageData", "LookupTableForPdf", "GenerateJson", "GenerateXml", "GetAvailableTranscriptionSeconds", "GetSupportedTranscriptionLanguages", "UploadMediaFileForTranscription", "InternalGeneratePresignedUrlForUpload", "TranscribeMediaFile", "InternalTranscribeMediaFile", "ImportSurveyDocumentFinish" }, new[]{ "Reply" }, new[]{ typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.TranscriptionResult) }, null, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAhtmlToAtext), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAhtmlToAtext.Parser, new[]{ "Atext3Data", "ImageInfos", "Atext3Ranges" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAtextToAhtml), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertAtextToAhtml.Parser, new[]{ "Ahtml2Data", "Ahtml2Ranges" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocument), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocument.Parser, new[]{ "AttributedString", "CodeUnitAndTextRanges" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocumentRanges), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LoadDocumentRanges.Parser, new[]{ "CodeUnitAndTextRanges" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.SaveDocument), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.SaveDocument.Parser, new[]{ "ImagePaths", "CodeUnitAndTextRanges" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportDocument), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportDocument.Parser, new[]{ "OriginalDocumentPath", "ImportedDocumentPath", "ImagePaths", "TextAnnotations" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportTranscript), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportTranscript.Parser, new[]{ "ImportDocument", "TimestampAnchors", "SpeakerRanges" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetAvailableTranscriptionSeconds), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetAvailableTranscriptionSeconds.Parser, new[]{ "AvailableTranscriptionSeconds" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetSupportedTranscriptionLanguages), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GetSupportedTranscriptionLanguages.Parser, new[]{ "SupportedLanguagesIetfToName" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UploadMediaFileForTranscription), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UploadMediaFileForTranscription.Parser, new[]{ "MediaFileBucketUriString" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalGeneratePresignedUrlForUpload), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalGeneratePresignedUrlForUpload.Parser, new[]{ "UploadUrlString", "S3MediaUriString", "ExpirationDateTimeString" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalTranscribeMediaFile), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.InternalTranscribeMediaFile.Parser, new[]{ "VttData", "Result" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.TranscribeMediaFile), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.TranscribeMediaFile.Parser, new[]{ "TranscriptFilePath", "Result" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyStart), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyStart.Parser, new[]{ "Options", "ColumnContentsByLabel" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyUpdate), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyUpdate.Parser, new[]{ "Options", "ColumnContentsByLabel" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyFinish), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyFinish.Parser, new[]{ "Survey" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyDocumentFinish), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSurveyDocumentFinish.Parser, new[]{ "SurveyDocument" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSocialNetworkComments), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ImportSocialNetworkComments.Parser, new[]{ "SocialNetworkComments" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertReferenceManagerDocument), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertReferenceManagerDocument.Parser, new[]{ "EndnoteXmlString" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertDocumentToPdf), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ConvertDocumentToPdf.Parser, new[]{ "OriginalDocumentPath", "ImportedDocumentPath" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ExportDocument), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.ExportDocument.Parser, new[]{ "DocxDocumentPath" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UrlForImageData), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.UrlForImageData.Parser, new[]{ "UrlString" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LookupTableForPdf), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.LookupTableForPdf.Parser, new[]{ "PdfLookupTableData" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateJson), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateJson.Parser, new[]{ "Json" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateXml), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types.GenerateXml.Parser, new[]{ "Xml" }, null, null, null, null)
            })
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
