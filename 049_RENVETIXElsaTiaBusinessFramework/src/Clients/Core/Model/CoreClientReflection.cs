/*
 * Builds the Protobuf file descriptor that registers the enums ExternalLogLevel and
 * ExternalLogFormat, and exposes it through Descriptor. The static constructor runs once, before
 * the class is first used. It decodes the embedded Base64 descriptor bytes and passes them to the
 * Protobuf runtime together with the two CLR enum types, so reflection over these enums resolves
 * to this descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model {

  /// <summary>Holder for reflection information generated from CoreClient.proto</summary>
  public static class CoreClientReflection {

    #region Descriptor
    /// <summary>File descriptor for CoreClient.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static CoreClientReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBDb3JlQ2xpZW50LnByb3RvEgxhdGxhc3RpLmNvcmUqUgoQRXh0ZXJuYWxM",
            "b2dMZXZlbBIJCgVUUkFDRRAAEgkKBURFQlVHEAESCAoESU5GTxACEggKBFdB",
            "Uk4QAxIJCgVFUlJPUhAEEgkKBUZBVEFMEAUqZAoRRXh0ZXJuYWxMb2dGb3Jt",
            "YXQSCwoHVU5LTk9XThAAEggKBERBVEUQARIICgRUSU1FEAISCgoGVEhSRUFE",
            "EAQSFAoQU09VUkNFX0ZJTEVfTElORRAIEgwKCEZVTkNUSU9OEBBCRqICBVNT",
            "RFBCqgI7U1NELkFUTEFTdGkuQnVzaW5lc3NGcmFtZXdvcmsuQ29yZVNlcnZl",
            "ci5DbGllbnRzLkNvcmUuTW9kZWxiBnByb3RvMw=="));
      // No dependency descriptors are passed, and the type info lists only enum types, with null
      // for extensions and messages. The runtime pairs the enum types with the descriptor's enums
      // by position, so their order here must follow the order in the proto file.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.ExternalLogLevel), typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.ExternalLogFormat), }, null, null));
    }
    #endregion

  }
}

#endregion Designer generated code
