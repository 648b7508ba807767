/*
 * Builds the protobuf file descriptor for the import/export reply message once, when the type
 * initializes, and exposes it through a static property. The static constructor decodes a base64
 * text into bytes. It then passes them to FileDescriptor.FromGeneratedCode along with an empty
 * dependency list and a tree of CLR type mappings. That tree links ImportExportReply and its three
 * nested reply types to their parsers and property names, and names the "Reply" oneof. Reading
 * Descriptor triggers the static constructor first, so callers always see the finished descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model {
  /// <summary>Holder for reflection information generated from ImportExportReply.proto</summary>
  public static partial class ImportExportReplyReflection {
    #region Descriptor
    /// <summary>File descriptor for ImportExportReply.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // If building the descriptor throws, the type fails to initialize and every later access
      // throws TypeInitializationException rather than returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor writes this field.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once per application domain, before the first member access, so
    /// concurrent first readers share one descriptor.
    /// </summary>
    static ImportExportReplyReflection() {
      // The pieces are joined before decoding, so a split point inside a base64 group is harmless;
      // malformed text would throw FormatException here and fail type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdJbXBvcnRFeHBvcnRSZXBseS5wcm90bxIUYXRsYXN0aS5jb3JlLmFjdGlv",
            "bnMizAUKEUltcG9ydEV4cG9ydFJlcGx5EoUBCit2YWxpZGF0ZV9hbmRfbm9y",
            "bWFsaXplX3Byb2plY3RfYnVuZGxlX21vZGVsGAEgASgLMk4uYXRsYXN0aS5j",
            "b3JlLmFjdGlvbnMuSW1wb3J0RXhwb3J0UmVwbHkuVmFsaWRhdGVBbmROb3Jt",
            "YWxpemVQcm9qZWN0QnVuZGxlTW9kZWxIABJrCh12YWxpZGF0ZV9wcm9qZWN0",
            "X2J1bmRsZV9tb2RlbBgCIAEoCzJCLmF0bGFzdGkuY29yZS5hY3Rpb25zLklt",
            "cG9ydEV4cG9ydFJlcGx5LlZhbGlkYXRlUHJvamVjdEJ1bmRsZU1vZGVsSAAS",
            "bQoebm9ybWFsaXplX3Byb2plY3RfYnVuZGxlX21vZGVsGAMgASgLMkMuYXRs",
            "YXN0aS5jb3JlLmFjdGlvbnMuSW1wb3J0RXhwb3J0UmVwbHkuTm9ybWFsaXpl",
            "UHJvamVjdEJ1bmRsZU1vZGVsSAAamgEKJlZhbGlkYXRlQW5kTm9ybWFsaXpl",
            "UHJvamVjdEJ1bmRsZU1vZGVsEhUKDXdhc192YWxpZGF0ZWQYASABKAgSGQoR",
            "cGFzc2VkX3ZhbGlkYXRpb24YAiABKAgSGAoQdmFsaWRhdGlvbl9lcnJvchgD",
            "IAEoCRIkChxub3JtYWxpemVkX21vZGVsX2Rlc2NyaXB0aW9uGAQgASgJGmgK",
            "GlZhbGlkYXRlUHJvamVjdEJ1bmRsZU1vZGVsEhUKDXdhc192YWxpZGF0ZWQY",
            "ASABKAgSGQoRcGFzc2VkX3ZhbGlkYXRpb24YAiABKAgSGAoQdmFsaWRhdGlv",
            "bl9lcnJvchgDIAEoCRpDChtOb3JtYWxpemVQcm9qZWN0QnVuZGxlTW9kZWwS",
            "JAocbm9ybWFsaXplZF9tb2RlbF9kZXNjcmlwdGlvbhgBIAEoCUIHCgVyZXBs",
            "eUJOogIFU1NEUEKqAkNTU0QuQVRMQVN0aS5CdXNpbmVzc0ZyYW1ld29yay5D",
            "b3JlU2VydmVyLkNsaWVudHMuSW1wb3J0RXhwb3J0Lk1vZGVsYgZwcm90bzM="));
      // The empty array declares no imported proto files. The outer entry has null type and parser
      // because it stands for the file itself. Its single child maps ImportExportReply to three
      // field properties and the oneof "Reply". That child's three children map the nested
      // messages, matched by position to the messages declared in the descriptor bytes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Parser, new[]{ "ValidateAndNormalizeProjectBundleModel", "ValidateProjectBundleModel", "NormalizeProjectBundleModel" }, new[]{ "Reply" }, null, null, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateAndNormalizeProjectBundleModel), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateAndNormalizeProjectBundleModel.Parser, new[]{ "WasValidated", "PassedValidation", "ValidationError", "NormalizedModelDescription" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateProjectBundleModel), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.ValidateProjectBundleModel.Parser, new[]{ "WasValidated", "PassedValidation", "ValidationError" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.NormalizeProjectBundleModel), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportReply.Types.NormalizeProjectBundleModel.Parser, new[]{ "NormalizedModelDescription" }, null, null, null, null)
            })
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
