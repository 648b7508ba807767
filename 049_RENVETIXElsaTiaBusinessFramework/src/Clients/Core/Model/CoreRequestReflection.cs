#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model {

  /// <summary>Holder for reflection information generated from CoreRequest.proto</summary>
  public static partial class CoreRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for CoreRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field that the static constructor assigns. The runtime runs that constructor
      // before this getter's first read, so callers see a fully built descriptor. If the
      // constructor threw, every access raises TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Written once, by the static constructor, and read only through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this at most once per application domain and blocks other threads until it
    /// finishes. Initialization therefore happens exactly once, with no explicit locking. Reading
    /// CoreClientReflection.Descriptor below triggers that class's own initialization first, so the
    /// dependency exists before this file's descriptor is built from it.
    /// </summary>
    static CoreRequestReflection() {
      // The chunks are joined in order into one base64 string and decoded to the serialized
      // descriptor bytes. Reordering or altering any chunk corrupts the data. FromBase64String
      // throws FormatException on invalid base64, and that failure would surface as a type
      // initialization failure.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFDb3JlUmVxdWVzdC5wcm90bxIUYXRsYXN0aS5jb3JlLmFjdGlvbnMaEENv",
            "cmVDbGllbnQucHJvdG8i1wwKC0NvcmVSZXF1ZXN0EksKD3VwZGF0ZV9zZXR0",
            "aW5ncxgBIAEoCzIwLmF0bGFzdGkuY29yZS5hY3Rpb25zLkNvcmVSZXF1ZXN0",
            "LlVwZGF0ZVNldHRpbmdzSAASPgoIc2h1dGRvd24YAiABKAsyKi5hdGxhc3Rp",
            "LmNvcmUuYWN0aW9ucy5Db3JlUmVxdWVzdC5TaHV0ZG93bkgAEj8KCWVjaG9f",
            "dGVzdBgDIAEoCzIqLmF0bGFzdGkuY29yZS5hY3Rpb25zLkNvcmVSZXF1ZXN0",
            "LkVjaG9UZXN0SAASWgoXZXhjZXB0aW9uX2hhbmRsaW5nX3Rlc3QYBCABKAsy",
            "Ny5hdGxhc3RpLmNvcmUuYWN0aW9ucy5Db3JlUmVxdWVzdC5FeGNlcHRpb25I",
            "YW5kbGluZ1Rlc3RIABJBCgpjcmFzaF90ZXN0GAUgASgLMisuYXRsYXN0aS5j",
            "b3JlLmFjdGlvbnMuQ29yZVJlcXVlc3QuQ3Jhc2hUZXN0SAASUgoTY2FuY2Vs",
            "X2FzeW5jX2FjdGlvbhgGIAEoCzIzLmF0bGFzdGkuY29yZS5hY3Rpb25zLkNv",
            "cmVSZXF1ZXN0LkNhbmNlbEFzeW5jQWN0aW9uSAASQAoJcm91bmR0cmlwGAcg",
            "ASgLMisuYXRsYXN0aS5jb3JlLmFjdGlvbnMuQ29yZVJlcXVlc3QuUm91bmR0",
            "cmlwSAASVgoVdGVsZW1ldHJ5X3RyYWNrX2V2ZW50GAggASgLMjUuYXRsYXN0",
            "aS5jb3JlLmFjdGlvbnMuQ29yZVJlcXVlc3QuVGVsZW1ldHJ5VHJhY2tFdmVu",
            "dEgAEmUKHXRlbGVtZXRyeV90cmFja191c2VyX2ZlZWRiYWNrGAkgASgLMjwu",
            "YXRsYXN0aS5jb3JlLmFjdGlvbnMuQ29yZVJlcXVlc3QuVGVsZW1ldHJ5VHJh",
            "Y2tVc2VyRmVlZGJhY2tIABJ3CiZnZXRfYXBwbGljYXRpb25fY29uZmlndXJh",
            "dGlvbl9wcm9wZXJ0eRgKIAEoCzJFLmF0bGFzdGkuY29yZS5hY3Rpb25zLkNv",
            "cmVSZXF1ZXN0LkdldEFwcGxpY2F0aW9uQ29uZmlndXJhdGlvblByb3BlcnR5",
            "SAAahwEKDlVwZGF0ZVNldHRpbmdzEjEKCWxvZ19sZXZlbBgBIAEoDjIeLmF0",
            "bGFzdGkuY29yZS5FeHRlcm5hbExvZ0xldmVsEhIKCmxvZ19mb3JtYXQYAiAB",
            "KA0SFgoOd2ViX3Byb3h5X25hbWUYAyABKAkSFgoOd2ViX3Byb3h5X3BvcnQY",
            "BCABKAUaCgoIU2h1dGRvd24aMwoIRWNob1Rlc3QSEgoKaXRlcmF0aW9ucxgB",
            "IAEoBRITCgtjdXN0b21fZGF0YRgCIAEoDBq+AQoVRXhjZXB0aW9uSGFuZGxp",
            "bmdUZXN0ElUKBXN0YWdlGAEgASgOMkYuYXRsYXN0aS5jb3JlLmFjdGlvbnMu",
            "Q29yZVJlcXVlc3QuRXhjZXB0aW9uSGFuZGxpbmdUZXN0LkV4Y2VwdGlvblN0",
            "YWdlIk4KDkV4Y2VwdGlvblN0YWdlEhQKEFBST0NFU1NJTkdfU1RBUlQQABIV",
            "ChFQUk9DRVNTSU5HX01JRERMRRABEg8KC1NFUklBTElaSU5HEAIaCwoJQ3Jh",
            "c2hUZXN0Gi4KEUNhbmNlbEFzeW5jQWN0aW9uEhkKEWFjdGlvbl9pZGVudGlm",
            "aWVyGAEgASgJGgsKCVJvdW5kdHJpcBqwAQoTVGVsZW1ldHJ5VHJhY2tFdmVu",
            "dBILCgNrZXkYASABKAkSWQoKcHJvcGVydGllcxgCIAMoCzJFLmF0bGFzdGku",
            "Y29yZS5hY3Rpb25zLkNvcmVSZXF1ZXN0LlRlbGVtZXRyeVRyYWNrRXZlbnQu",
            "UHJvcGVydGllc0VudHJ5GjEKD1Byb3BlcnRpZXNFbnRyeRILCgNrZXkYASAB",
            "KAkSDQoFdmFsdWUYAiABKAk6AjgBGkUKGlRlbGVtZXRyeVRyYWNrVXNlckZl",
            "ZWRiYWNrEg8KB21lc3NhZ2UYASABKAkSFgoOdXNlcl9saWtlc19hcHAYAiAB",
            "KAgaMgojR2V0QXBwbGljYXRpb25Db25maWd1cmF0aW9uUHJvcGVydHkSCwoD",
            "a2V5GAEgASgJQgkKB3JlcXVlc3RCRqICBVNTRFBCqgI7U1NELkFUTEFTdGku",
            "QnVzaW5lc3NGcmFtZXdvcmsuQ29yZVNlcnZlci5DbGllbnRzLkNvcmUuTW9k",
            "ZWxiBnByb3RvMw=="));
      // The dependency array must hold the descriptor of every file the serialized data imports.
      // The root GeneratedClrTypeInfo passes null, null, meaning no top-level enums and no
      // extensions, then one entry for CoreRequest. CoreRequest lists ten property names and one
      // oneof name, Request. Its nested entries must follow the same order as the nested messages
      // in the serialized descriptor, because they are matched by position. ExceptionHandlingTest
      // also registers its nested ExceptionStage enum type. Shutdown, CrashTest and Roundtrip pass
      // null property names because they carry no fields. TelemetryTrackEvent's single null nested
      // entry stands for the map entry type behind Properties, which protobuf represents without
      // its own CLR class. When adding a field or message, the names and order here must match the
      // serialized descriptor, or building the descriptor fails at startup.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreClientReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Parser, new[]{ "UpdateSettings", "Shutdown", "EchoTest", "ExceptionHandlingTest", "CrashTest", "CancelAsyncAction", "Roundtrip", "TelemetryTrackEvent", "TelemetryTrackUserFeedback", "GetApplicationConfigurationProperty" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.UpdateSettings), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.UpdateSettings.Parser, new[]{ "LogLevel", "LogFormat", "WebProxyName", "WebProxyPort" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.Shutdown), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.Shutdown.Parser, null, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.EchoTest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.EchoTest.Parser, new[]{ "Iterations", "CustomData" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.ExceptionHandlingTest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.ExceptionHandlingTest.Parser, new[]{ "Stage" }, null, new[]{ typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.ExceptionHandlingTest.Types.ExceptionStage) }, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.CrashTest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.CrashTest.Parser, null, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.CancelAsyncAction), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.CancelAsyncAction.Parser, new[]{ "ActionIdentifier" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.Roundtrip), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.Roundtrip.Parser, null, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.TelemetryTrackEvent), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.TelemetryTrackEvent.Parser, new[]{ "Key", "Properties" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.TelemetryTrackUserFeedback), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.TelemetryTrackUserFeedback.Parser, new[]{ "Message", "UserLikesApp" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.GetApplicationConfigurationProperty), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreRequest.Types.GetApplicationConfigurationProperty.Parser, new[]{ "Key" }, null, null, null, null)
            })
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
