#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common; 

/// <summary>
/// The runtime runs the type initializer before the first access to Descriptor. That builds the
/// descriptor on first use and at most once, and the runtime serializes concurrent first accesses.
/// </summary>
public static class ActionsReflection {
  #region Descriptor
  /// <summary>
  /// Returns the same FileDescriptor instance on every call. There is no setter, so callers cannot
  /// replace the descriptor.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    // The first read triggers the static constructor. If that constructor throws, the type stays
    // unusable and every later access throws TypeInitializationException.
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only in the static constructor, and never changed afterwards.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The order of steps matters: the bytes are decoded before FromGeneratedCode runs. Reading each
  /// dependency's Descriptor property in the call below initializes those classes first.
  /// </summary>
  static ActionsReflection() {
    // The Base64 text is split across many string literals and joined with string.Concat before
    // decoding. Changing any one character corrupts the serialized descriptor, and decoding or
    // descriptor construction then fails when the class initializes.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg1BY3Rpb25zLnByb3RvEhRhdGxhc3RpLmNvcmUuYWN0aW9ucxoMQ29tbW9u",
          "LnByb3RvGhFDb3JlUmVxdWVzdC5wcm90bxoPQ29yZVJlcGx5LnByb3RvGhRM",
          "aWNlbnNlUmVxdWVzdC5wcm90bxoSTGljZW5zZVJlcGx5LnByb3RvGhNBc3Bv",
          "c2VSZXF1ZXN0LnByb3RvGhFBc3Bvc2VSZXBseS5wcm90bxoRVGV4dFJlcXVl",
          "c3QucHJvdG8aD1RleHRSZXBseS5wcm90bxoZVGV4dEFuYWx5c2lzUmVxdWVz",
          "dC5wcm90bxoXVGV4dEFuYWx5c2lzUmVwbHkucHJvdG8aGUltcG9ydEV4cG9y",
          "dFJlcXVlc3QucHJvdG8aF0ltcG9ydEV4cG9ydFJlcGx5LnByb3RvGhdTaGFy",
          "ZUNsb3VkUmVxdWVzdC5wcm90bxoVU2hhcmVDbG91ZFJlcGx5LnByb3RvGhpO",
          "ZXR3b3JrRWRpdG9yUmVxdWVzdC5wcm90bxoYTmV0d29ya0VkaXRvclJlcGx5",
          "LnByb3RvIpEJCg1BY3Rpb25SZXF1ZXN0EhIKCnJlcXVlc3RfaWQYASABKAkS",
          "RwoNY2xvdWRfY29udGV4dBgCIAEoCzIwLmF0bGFzdGkuY29yZS5hY3Rpb25z",
          "LkFjdGlvblJlcXVlc3QuQ2xvdWRDb250ZXh0EjEKBGNvcmUYAyABKAsyIS5h",
          "dGxhc3RpLmNvcmUuYWN0aW9ucy5Db3JlUmVxdWVzdEgAEjcKB2xpY2Vuc2UY",
          "BCABKAsyJC5hdGxhc3RpLmNvcmUuYWN0aW9ucy5MaWNlbnNlUmVxdWVzdEgA",
          "EjUKBmFzcG9zZRgFIAEoCzIjLmF0bGFzdGkuY29yZS5hY3Rpb25zLkFzcG9z",
          "ZVJlcXVlc3RIABIxCgR0ZXh0GAYgASgLMiEuYXRsYXN0aS5jb3JlLmFjdGlv",
          "bnMuVGV4dFJlcXVlc3RIABJCCg10ZXh0X2FuYWx5c2lzGAcgASgLMikuYXRs",
          "YXN0aS5jb3JlLmFjdGlvbnMuVGV4dEFuYWx5c2lzUmVxdWVzdEgAEkIKDWlt",
          "cG9ydF9leHBvcnQYCCABKAsyKS5hdGxhc3RpLmNvcmUuYWN0aW9ucy5JbXBv",
          "cnRFeHBvcnRSZXF1ZXN0SAASPgoLc2hhcmVfY2xvdWQYCSABKAsyJy5hdGxh",
          "c3RpLmNvcmUuYWN0aW9ucy5TaGFyZUNsb3VkUmVxdWVzdEgAEkQKDm5ldHdv",
          "cmtfZWRpdG9yGAogASgLMiouYXRsYXN0aS5jb3JlLmFjdGlvbnMuTmV0d29y",
          "a0VkaXRvclJlcXVlc3RIABqzBAoMQ2xvdWRDb250ZXh0EhYKDmlkZW50aXR5",
          "X3Rva2VuGAEgASgJEhMKC2xlYXNlX3Rva2VuGAIgASgJEk4KCmNhY2hlX21v",
          "ZGUYBCABKA4yOi5hdGxhc3RpLmNvcmUuYWN0aW9ucy5BY3Rpb25SZXF1ZXN0",
          "LkNsb3VkQ29udGV4dC5DYWNoZU1vZGUSRwoGcmVnaW9uGAUgASgOMjcuYXRs",
          "YXN0aS5jb3JlLmFjdGlvbnMuQWN0aW9uUmVxdWVzdC5DbG91ZENvbnRleHQu",
          "UmVnaW9uEh4KFmF0dGFjaF9sb2dfdG9fcmVzcG9uc2UYByABKAgSRQoFc3Rh",
          "Z2UYCCABKA4yNi5hdGxhc3RpLmNvcmUuYWN0aW9ucy5BY3Rpb25SZXF1ZXN0",
          "LkNsb3VkQ29udGV4dC5TdGFnZSJCCglDYWNoZU1vZGUSCwoHREVGQVVMVBAA",
          "Eg4KClNLSVBfQ0FDSEUQARIYChRSRUFMX1RJTUVfUFJPQ0VTU0lORxACIj4K",
          "BlJlZ2lvbhINCglXT1JMRFdJREUQABISCg5FVVJPUEVBTl9VTklPThABEhEK",
          "DVVOSVRFRF9TVEFURVMQAiJyCgVTdGFnZRIOCgpGUk9NX0xFQVNFEAASDwoL",
          "REVWRUxPUE1FTlQQARILCgdURVNUSU5HEAISCwoHU1RBR0lORxADEg4KClBS",
          "T0RVQ1RJT04QBBIeChpGUk9NX0xFQVNFX0RFVl9GT1JfVEVTVElORxAFQgkK",
          "B3NlcnZpY2Ui4wcKC0FjdGlvblJlcGx5EhAKCHJlcGx5X2lkGAEgASgJEhkK",
          "EWFjdGlvbl9pZGVudGlmaWVyGAIgASgJEhgKEHByb2dyZXNzX3BlcmNlbnQY",
          "AyABKAISIwobZXN0aW1hdGVkX3JlbWFpbmluZ19zZWNvbmRzGAQgASgNEhAK",
          "CGNvbXBsZXRlGAUgASgIEhYKDnN0YXR1c19tZXNzYWdlGAYgASgJEjUKDmV4",
          "Y2VwdGlvbl9pbmZvGAcgASgLMh0uYXRsYXN0aS5jb21tb24uRXhjZXB0aW9u",
          "SW5mbxJBCgtzb3VyY2VfaW5mbxgIIAEoCzIsLmF0bGFzdGkuY29yZS5hY3Rp",
          "b25zLkFjdGlvblJlcGx5LlNvdXJjZUluZm8SLwoEY29yZRgJIAEoCzIfLmF0",
          "bGFzdGkuY29yZS5hY3Rpb25zLkNvcmVSZXBseUgAEjUKB2xpY2Vuc2UYCiAB",
          "KAsyIi5hdGxhc3RpLmNvcmUuYWN0aW9ucy5MaWNlbnNlUmVwbHlIABIzCgZh",
          "c3Bvc2UYCyABKAsyIS5hdGxhc3RpLmNvcmUuYWN0aW9ucy5Bc3Bvc2VSZXBs",
          "eUgAEi8KBHRleHQYDCABKAsyHy5hdGxhc3RpLmNvcmUuYWN0aW9ucy5UZXh0",
          "UmVwbHlIABJACg10ZXh0X2FuYWx5c2lzGA0gASgLMicuYXRsYXN0aS5jb3Jl",
          "LmFjdGlvbnMuVGV4dEFuYWx5c2lzUmVwbHlIABJACg1pbXBvcnRfZXhwb3J0",
          "GA4gASgLMicuYXRsYXN0aS5jb3JlLmFjdGlvbnMuSW1wb3J0RXhwb3J0UmVw",
          "bHlIABI8CgtzaGFyZV9jbG91ZBgPIAEoCzIlLmF0bGFzdGkuY29yZS5hY3Rp",
          "b25zLlNoYXJlQ2xvdWRSZXBseUgAEkIKDm5ldHdvcmtfZWRpdG9yGBAgASgL",
          "MiguYXRsYXN0aS5jb3JlLmFjdGlvbnMuTmV0d29ya0VkaXRvclJlcGx5SAAa",
          "5AEKClNvdXJjZUluZm8STAoLZGF0YV9zb3VyY2UYASABKA4yNy5hdGxhc3Rp",
          "LmNvcmUuYWN0aW9ucy5BY3Rpb25SZXBseS5Tb3VyY2VJbmZvLkRhdGFTb3Vy",
          "Y2USFwoPb3JpZ2luYXRvcl9uYW1lGAIgASgJEhoKEmNyZWF0aW9uX3RpbWVz",
          "dGFtcBgDIAEoCRIRCglsb2dfbGluZXMYBCADKAkiQAoKRGF0YVNvdXJjZRIP",
          "CgtDUkVBVEVEX05FVxAAEhAKDFJFTU9URV9DQUNIRRABEg8KC0xPQ0FMX0NB",
          "Q0hFEAJCCQoHc2VydmljZUI6ogIFU1NEUEKqAi9TU0QuQVRMQVN0aS5CdXNp",
          "bmVzc0ZyYW1ld29yay5Db3JlU2VydmVyLkNvbW1vbmIGcHJvdG8z"));
    // FromGeneratedCode parses the bytes, resolves imported types against the seventeen dependency
    // descriptors passed in, and binds messages to CLR types. The outer GeneratedClrTypeInfo has a
    // null type and parser because it stands for the file, not a message. Its two children
    // register ActionRequest and ActionReply. Each lists property names, one oneof named Service,
    // and one nested message: CloudContext with CacheMode, Region and Stage enums, and SourceInfo
    // with a DataSource enum. These name arrays must line up with the fields in the descriptor.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CommonReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequestReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReplyReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseRequestReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReplyReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model.AsposeRequestReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model.AsposeReplyReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextRequestReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReplyReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisRequestReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReplyReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportRequestReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReplyReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequestReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudReplyReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorRequestReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorReplyReflection.Descriptor },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionRequest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionRequest.Parser, new[]{ "RequestId", "CloudContext", "Core", "License", "Aspose", "Text", "TextAnalysis", "ImportExport", "ShareCloud", "NetworkEditor" }, new[]{ "Service" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionRequest.Types.CloudContext), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionRequest.Types.CloudContext.Parser, new[]{ "IdentityToken", "LeaseToken", "CacheMode", "Region", "AttachLogToResponse", "Stage" }, null, new[]{ typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionRequest.Types.CloudContext.Types.CacheMode), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionRequest.Types.CloudContext.Types.Region), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionRequest.Types.CloudContext.Types.Stage) }, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Parser, new[]{ "ReplyId", "ActionIdentifier", "ProgressPercent", "EstimatedRemainingSeconds", "Complete", "StatusMessage", "ExceptionInfo", "SourceInfo", "Core", "License", "Aspose", "Text", "TextAnalysis", "ImportExport", "ShareCloud", "NetworkEditor" }, new[]{ "Service" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo.Parser, new[]{ "DataSource", "OriginatorName", "CreationTimestamp", "LogLines" }, null, new[]{ typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply.Types.SourceInfo.Types.DataSource) }, null, null)})
        }));
  }
  #endregion
}

#endregion Designer generated code
