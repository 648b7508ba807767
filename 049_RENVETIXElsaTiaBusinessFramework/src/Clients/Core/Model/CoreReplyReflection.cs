/*
 * Builds the Protobuf file descriptor for the CoreReply message and its nested reply messages, and
 * publishes it through Descriptor. The static constructor decodes the embedded Base64 descriptor
 * bytes and passes them to the Protobuf runtime with a map of CLR types. That map ties CoreReply
 * and each nested type to its parser and its generated property names, which the runtime uses to
 * build reflection accessors. The descriptor is built once and then shared by every caller.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model {

  /// <summary>Holder for reflection information generated from CoreReply.proto</summary>
  public static class CoreReplyReflection {

    #region Descriptor
    /// <summary>File descriptor for CoreReply.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // This is never null after a successful type initialization, because the static constructor
      // assigns the field before any member can be reached. If initialization throws, every later
      // access raises TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor; no other code in this class writes it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime guarantees this runs exactly once and completes before Descriptor can be read,
    /// so no locking is needed around the field.
    /// </summary>
    static CoreReplyReflection() {
      // The pieces are joined and decoded into the serialized descriptor bytes. A malformed Base64
      // string would make FromBase64String throw FormatException inside the static constructor,
      // which would leave the class unusable.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9Db3JlUmVwbHkucHJvdG8SFGF0bGFzdGkuY29yZS5hY3Rpb25zIukICglD",
            "b3JlUmVwbHkSSQoPdXBkYXRlX3NldHRpbmdzGAEgASgLMi4uYXRsYXN0aS5j",
            "b3JlLmFjdGlvbnMuQ29yZVJlcGx5LlVwZGF0ZVNldHRpbmdzSAASPAoIc2h1",
            "dGRvd24YAiABKAsyKC5hdGxhc3RpLmNvcmUuYWN0aW9ucy5Db3JlUmVwbHku",
            "U2h1dGRvd25IABI9CgllY2hvX3Rlc3QYAyABKAsyKC5hdGxhc3RpLmNvcmUu",
            "YWN0aW9ucy5Db3JlUmVwbHkuRWNob1Rlc3RIABJYChdleGNlcHRpb25faGFu",
            "ZGxpbmdfdGVzdBgEIAEoCzI1LmF0bGFzdGkuY29yZS5hY3Rpb25zLkNvcmVS",
            "ZXBseS5FeGNlcHRpb25IYW5kbGluZ1Rlc3RIABI/CgpjcmFzaF90ZXN0GAUg",
            "ASgLMikuYXRsYXN0aS5jb3JlLmFjdGlvbnMuQ29yZVJlcGx5LkNyYXNoVGVz",
            "dEgAElAKE2NhbmNlbF9hc3luY19hY3Rpb24YBiABKAsyMS5hdGxhc3RpLmNv",
            "cmUuYWN0aW9ucy5Db3JlUmVwbHkuQ2FuY2VsQXN5bmNBY3Rpb25IABI+Cgly",
            "b3VuZHRyaXAYByABKAsyKS5hdGxhc3RpLmNvcmUuYWN0aW9ucy5Db3JlUmVw",
            "bHkuUm91bmR0cmlwSAASVAoVdGVsZW1ldHJ5X3RyYWNrX2V2ZW50GAggASgL",
            "MjMuYXRsYXN0aS5jb3JlLmFjdGlvbnMuQ29yZVJlcGx5LlRlbGVtZXRyeVRy",
            "YWNrRXZlbnRIABJjCh10ZWxlbWV0cnlfdHJhY2tfdXNlcl9mZWVkYmFjaxgJ",
            "IAEoCzI6LmF0bGFzdGkuY29yZS5hY3Rpb25zLkNvcmVSZXBseS5UZWxlbWV0",
            "cnlUcmFja1VzZXJGZWVkYmFja0gAEnUKJmdldF9hcHBsaWNhdGlvbl9jb25m",
            "aWd1cmF0aW9uX3Byb3BlcnR5GAogASgLMkMuYXRsYXN0aS5jb3JlLmFjdGlv",
            "bnMuQ29yZVJlcGx5LkdldEFwcGxpY2F0aW9uQ29uZmlndXJhdGlvblByb3Bl",
            "cnR5SAAaEAoOVXBkYXRlU2V0dGluZ3MaCgoIU2h1dGRvd24aMgoIRWNob1Rl",
            "c3QSEQoJaXRlcmF0aW9uGAEgASgFEhMKC2N1c3RvbV9kYXRhGAIgASgMGi0K",
            "FUV4Y2VwdGlvbkhhbmRsaW5nVGVzdBIUCgxzaG91bGRfY3Jhc2gYASABKAga",
            "CwoJQ3Jhc2hUZXN0GiQKEUNhbmNlbEFzeW5jQWN0aW9uEg8KB3N1Y2Nlc3MY",
            "ASABKAgaCwoJUm91bmR0cmlwGhUKE1RlbGVtZXRyeVRyYWNrRXZlbnQaHAoa",
            "VGVsZW1ldHJ5VHJhY2tVc2VyRmVlZGJhY2saNAojR2V0QXBwbGljYXRpb25D",
            "b25maWd1cmF0aW9uUHJvcGVydHkSDQoFdmFsdWUYASABKAlCCQoHcmVxdWVz",
            "dEJGogIFU1NEUEKqAjtTU0QuQVRMQVN0aS5CdXNpbmVzc0ZyYW1ld29yay5D",
            "b3JlU2VydmVyLkNsaWVudHMuQ29yZS5Nb2RlbGIGcHJvdG8z"));
      // The empty dependency array means no other proto file is imported. The outer type info has
      // no enums or extensions and one top-level message, CoreReply, listed with its parser, ten
      // field property names and one oneof, Request. Its nested types follow in declaration order.
      // Each nested entry has null in place of a property array when the message has no fields, as
      // with UpdateSettings or Roundtrip. EchoTest carries Iteration and CustomData. Types and
      // names are matched to the descriptor by position, so any reordering must mirror the proto
      // file.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Parser, new[]{ "UpdateSettings", "Shutdown", "EchoTest", "ExceptionHandlingTest", "CrashTest", "CancelAsyncAction", "Roundtrip", "TelemetryTrackEvent", "TelemetryTrackUserFeedback", "GetApplicationConfigurationProperty" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.UpdateSettings), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.UpdateSettings.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.Shutdown), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.Shutdown.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.EchoTest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.EchoTest.Parser, new[]{ "Iteration", "CustomData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.ExceptionHandlingTest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.ExceptionHandlingTest.Parser, new[]{ "ShouldCrash" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.CrashTest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.CrashTest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.CancelAsyncAction), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.CancelAsyncAction.Parser, new[]{ "Success" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.Roundtrip), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.Roundtrip.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.TelemetryTrackEvent), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.TelemetryTrackEvent.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.TelemetryTrackUserFeedback), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.TelemetryTrackUserFeedback.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.GetApplicationConfigurationProperty), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model.CoreReply.Types.GetApplicationConfigurationProperty.Parser, new[]{ "Value" }, null, null, null, null)})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
