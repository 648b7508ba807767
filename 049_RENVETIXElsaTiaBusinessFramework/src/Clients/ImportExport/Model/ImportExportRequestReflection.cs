#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using wkt = global::Google.Protobuf.WellKnownTypes;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model {

  /// <summary>Holder for reflection information generated from ImportExportRequest.proto</summary>
  public static class ImportExportRequestReflection {

    #region Descriptor
    /// <summary>File descriptor for ImportExportRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The first read of this property triggers the static constructor, and the value is not
      // reassigned afterwards.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, thread-safely, before any static member is first used. If
    /// decoding or building throws here, later uses of the type fail with
    /// TypeInitializationException.
    /// </summary>
    static ImportExportRequestReflection() {
      // The concatenated chunks form one Base64 string, and FromBase64String throws
      // FormatException if it is malformed.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlJbXBvcnRFeHBvcnRSZXF1ZXN0LnByb3RvEhRhdGxhc3RpLmNvcmUuYWN0",
            "aW9ucyLCBAoTSW1wb3J0RXhwb3J0UmVxdWVzdBKHAQordmFsaWRhdGVfYW5k",
            "X25vcm1hbGl6ZV9wcm9qZWN0X2J1bmRsZV9tb2RlbBgCIAEoCzJQLmF0bGFz",
            "dGkuY29yZS5hY3Rpb25zLkltcG9ydEV4cG9ydFJlcXVlc3QuVmFsaWRhdGVB",
            "bmROb3JtYWxpemVQcm9qZWN0QnVuZGxlTW9kZWxIABJtCh12YWxpZGF0ZV9w",
            "cm9qZWN0X2J1bmRsZV9tb2RlbBgEIAEoCzJELmF0bGFzdGkuY29yZS5hY3Rp",
            "b25zLkltcG9ydEV4cG9ydFJlcXVlc3QuVmFsaWRhdGVQcm9qZWN0QnVuZGxl",
            "TW9kZWxIABJvCh5ub3JtYWxpemVfcHJvamVjdF9idW5kbGVfbW9kZWwYBSAB",
            "KAsyRS5hdGxhc3RpLmNvcmUuYWN0aW9ucy5JbXBvcnRFeHBvcnRSZXF1ZXN0",
            "Lk5vcm1hbGl6ZVByb2plY3RCdW5kbGVNb2RlbEgAGkMKJlZhbGlkYXRlQW5k",
            "Tm9ybWFsaXplUHJvamVjdEJ1bmRsZU1vZGVsEhkKEW1vZGVsX2Rlc2NyaXB0",
            "aW9uGAEgASgJGjcKGlZhbGlkYXRlUHJvamVjdEJ1bmRsZU1vZGVsEhkKEW1v",
            "ZGVsX2Rlc2NyaXB0aW9uGAEgASgJGjgKG05vcm1hbGl6ZVByb2plY3RCdW5k",
            "bGVNb2RlbBIZChFtb2RlbF9kZXNjcmlwdGlvbhgBIAEoCUIJCgdyZXF1ZXN0",
            "Qk6iAgVTU0RQQqoCQ1NTRC5BVExBU3RpLkJ1c2luZXNzRnJhbWV3b3JrLkNv",
            "cmVTZXJ2ZXIuQ2xpZW50cy5JbXBvcnRFeHBvcnQuTW9kZWxiBnByb3RvMw=="));
      // The empty dependency array means the descriptor needs no other file descriptors. The
      // property names must line up with the descriptor's fields. The three top-level fields share
      // the single oneof Request, so setting one clears the others. Each nested message has one
      // field, ModelDescription, and the null arguments mean no enums, extensions or deeper nested
      // types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportRequest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportRequest.Parser, new[]{ "ValidateAndNormalizeProjectBundleModel", "ValidateProjectBundleModel", "NormalizeProjectBundleModel" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportRequest.Types.ValidateAndNormalizeProjectBundleModel), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportRequest.Types.ValidateAndNormalizeProjectBundleModel.Parser, new[]{ "ModelDescription" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportRequest.Types.ValidateProjectBundleModel), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportRequest.Types.ValidateProjectBundleModel.Parser, new[]{ "ModelDescription" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportRequest.Types.NormalizeProjectBundleModel), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model.ImportExportRequest.Types.NormalizeProjectBundleModel.Parser, new[]{ "ModelDescription" }, null, null, null, null)})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
