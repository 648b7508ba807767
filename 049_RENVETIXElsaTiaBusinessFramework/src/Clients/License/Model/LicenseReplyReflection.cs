/*
 * Builds, once per process, the protobuf descriptor for the LicenseReply message family and
 * exposes it through the Descriptor property. The static constructor joins a set of Base64 chunks
 * into bytes. It then passes them, together with the LicenseClientReflection descriptor and a tree
 * of CLR type records, to FileDescriptor.FromGeneratedCode. That call links each message described
 * in the bytes to its C# class and parser, so descriptor-based protobuf features work on
 * LicenseReply and its twelve nested types. The CLR runs the constructor before the first read of
 * Descriptor, so callers need no set-up call or particular order.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model {

  /// <summary>Holder for reflection information generated from LicenseReply.proto</summary>
  public static partial class LicenseReplyReflection {

    #region Descriptor
    /// <summary>File descriptor for LicenseReply.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this getter first triggers the static constructor, so the value returned is the
      // fully built descriptor rather than null. If building it threw, every read raises
      // TypeInitializationException instead. The same instance comes back on each read, so it can
      // be compared by reference.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor and read only through Descriptor. Because nothing
    /// else assigns it, the descriptor seen by callers is always the one whose messages were linked
    /// to their C# types in that constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once, on the first use of the class, and makes other threads wait until it
    /// finishes, so concurrent first reads still get a single descriptor. Its only inputs are
    /// constants and the dependency descriptor, so it builds the same structure on every run. An
    /// exception here is cached by the runtime and rethrown on later accesses.
    /// </summary>
    static LicenseReplyReflection() {
      // The Base64 text is stored as fixed-width chunks and joined back before decoding; the
      // decoded bytes are a serialized FileDescriptorProto, the protobuf binary form of the
      // message names, field numbers and field types. These bytes and the type records passed
      // below describe the same messages, so changing one without the other breaks the link
      // between descriptor and classes. A malformed chunk makes Convert.FromBase64String throw
      // FormatException, which callers then see as TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJMaWNlbnNlUmVwbHkucHJvdG8SFGF0bGFzdGkuY29yZS5hY3Rpb25zGhNM",
            "aWNlbnNlQ2xpZW50LnByb3RvIqgVCgxMaWNlbnNlUmVwbHkSQwoKaW5pdGlh",
            "bGl6ZRgBIAEoCzItLmF0bGFzdGkuY29yZS5hY3Rpb25zLkxpY2Vuc2VSZXBs",
            "eS5Jbml0aWFsaXplSAASTwoRZ2V0X2N1cnJlbnRfc3RhdGUYAiABKAsyMi5h",
            "dGxhc3RpLmNvcmUuYWN0aW9ucy5MaWNlbnNlUmVwbHkuR2V0Q3VycmVudFN0",
            "YXRlSAASVwoVYXV0aG9yaXplX2RldmljZV9mbG93GAMgASgLMjYuYXRsYXN0",
            "aS5jb3JlLmFjdGlvbnMuTGljZW5zZVJlcGx5LkF1dGhvcml6ZURldmljZUZs",
            "b3dIABJeChl0cnlfYXV0aG9yaXplX2RldmljZV9mbG93GAQgASgLMjkuYXRs",
            "YXN0aS5jb3JlLmFjdGlvbnMuTGljZW5zZVJlcGx5LlRyeUF1dGhvcml6ZURl",
            "dmljZUZsb3dIABJmCh1hdXRob3JpemVfb3duZXJfcGFzc3dvcmRfZmxvdxgF",
            "IAEoCzI9LmF0bGFzdGkuY29yZS5hY3Rpb25zLkxpY2Vuc2VSZXBseS5BdXRo",
            "b3JpemVPd25lclBhc3N3b3JkRmxvd0gAElgKFnJlcXVlc3Rfb3JfcmVuZXdf",
            "bGVhc2UYBiABKAsyNi5hdGxhc3RpLmNvcmUuYWN0aW9ucy5MaWNlbnNlUmVw",
            "bHkuUmVxdWVzdE9yUmVuZXdMZWFzZUgAEkYKDHJldHVybl9sZWFzZRgHIAEo",
            "CzIuLmF0bGFzdGkuY29yZS5hY3Rpb25zLkxpY2Vuc2VSZXBseS5SZXR1cm5M",
            "ZWFzZUgAEk0KEHVwbG9hZF9sZWFzZV9qd3QYCCABKAsyMS5hdGxhc3RpLmNv",
            "cmUuYWN0aW9ucy5MaWNlbnNlUmVwbHkuVXBsb2FkTGVhc2VKd3RIABI5CgVy",
            "ZXNldBgJIAEoCzIoLmF0bGFzdGkuY29yZS5hY3Rpb25zLkxpY2Vuc2VSZXBs",
            "eS5SZXNldEgAElEKEnNob3VsZF9ub3RpZnlfdXNlchgKIAEoCzIzLmF0bGFz",
            "dGkuY29yZS5hY3Rpb25zLkxpY2Vuc2VSZXBseS5TaG91bGROb3RpZnlVc2Vy",
            "SAASXgoZZmV0Y2hfdGVzdF9zY2VuYXJpb191c2VycxgLIAEoCzI5LmF0bGFz",
            "dGkuY29yZS5hY3Rpb25zLkxpY2Vuc2VSZXBseS5GZXRjaFRlc3RTY2VuYXJp",
            "b1VzZXJzSAASUwoTc2V0dXBfdGVzdF9zY2VuYXJpbxgMIAEoCzI0LmF0bGFz",
            "dGkuY29yZS5hY3Rpb25zLkxpY2Vuc2VSZXBseS5TZXR1cFRlc3RTY2VuYXJp",
            "b0gAGgwKCkluaXRpYWxpemUaegoPR2V0Q3VycmVudFN0YXRlEjMKBXN0YXRl",
            "GAEgASgOMiQuYXRsYXN0aS5saWNlbnNlLkxpY2Vuc2VNYW5hZ2VyU3RhdGUS",
            "MgoMdXNlcl9hY2NvdW50GAIgASgLMhwuYXRsYXN0aS5saWNlbnNlLlVzZXJB",
            "Y2NvdW50GrICChNBdXRob3JpemVEZXZpY2VGbG93ElUKCWluaXRpYXRlZBgB",
            "IAEoCzJALmF0bGFzdGkuY29yZS5hY3Rpb25zLkxpY2Vuc2VSZXBseS5BdXRo",
            "b3JpemVEZXZpY2VGbG93LkluaXRpYXRlZEgAElEKB29mZmxpbmUYAiABKAsy",
            "Pi5hdGxhc3RpLmNvcmUuYWN0aW9ucy5MaWNlbnNlUmVwbHkuQXV0aG9yaXpl",
            "RGV2aWNlRmxvdy5PZmZsaW5lSAAaQQoJSW5pdGlhdGVkEhEKCXVzZXJfY29k",
            "ZRgBIAEoCRIhChl2ZXJpZmljYXRpb25fdXJpX2NvbXBsZXRlGAIgASgJGiUK",
            "B09mZmxpbmUSGgoSb2ZmbGluZV9sZWFzZV9odG1sGAEgASgJQgcKBXN0YXRl",
            "Gi4KFlRyeUF1dGhvcml6ZURldmljZUZsb3cSFAoMdW5hdXRob3JpemVkGAEg",
            "ASgIGuACChpBdXRob3JpemVPd25lclBhc3N3b3JkRmxvdxJeCgphdXRob3Jp",
            "emVkGAEgASgLMkguYXRsYXN0aS5jb3JlLmFjdGlvbnMuTGljZW5zZVJlcGx5",
            "LkF1dGhvcml6ZU93bmVyUGFzc3dvcmRGbG93LkF1dGhvcml6ZWRIABJYCgdv",
            "ZmZsaW5lGAIgASgLMkUuYXRsYXN0aS5jb3JlLmFjdGlvbnMuTGljZW5zZVJl",
            "cGx5LkF1dGhvcml6ZU93bmVyUGFzc3dvcmRGbG93Lk9mZmxpbmVIABpACgpB",
            "dXRob3JpemVkEjIKDHVzZXJfYWNjb3VudBgCIAEoCzIcLmF0bGFzdGkubGlj",
            "ZW5zZS5Vc2VyQWNjb3VudBo9CgdPZmZsaW5lEhoKEm9mZmxpbmVfbGVhc2Vf",
            "aHRtbBgBIAEoCRIWCg5vZmZsaW5lX3JlYXNvbhgCIAEoCUIHCgVzdGF0ZRqF",
            "AQoTUmVxdWVzdE9yUmVuZXdMZWFzZRIlCgVsZWFzZRgBIAEoCzIWLmF0bGFz",
            "dGkubGljZW5zZS5MZWFzZRJHChdsZWFzZV91c2VyX25vdGlmaWNhdGlvbhgC",
            "IAEoCzImLmF0bGFzdGkubGljZW5zZS5MZWFzZVVzZXJOb3RpZmljYXRpb24a",
            "XgoLUmV0dXJuTGVhc2USDwoHc3VjY2VzcxgBIAEoCBI+ChJsZWFzZV9yZXF1",
            "aXJlbWVudHMYAiABKAsyIi5hdGxhc3RpLmxpY2Vuc2UuTGVhc2VSZXF1aXJl",
            "bWVudHMaNwoOVXBsb2FkTGVhc2VKd3QSJQoFbGVhc2UYASABKAsyFi5hdGxh",
            "c3RpLmxpY2Vuc2UuTGVhc2UaBwoFUmVzZXQaWwoQU2hvdWxkTm90aWZ5VXNl",
            "chJHChdsZWFzZV91c2VyX25vdGlmaWNhdGlvbhgBIAEoCzImLmF0bGFzdGku",
            "bGljZW5zZS5MZWFzZVVzZXJOb3RpZmljYXRpb24aswMKFkZldGNoVGVzdFNj",
            "ZW5hcmlvVXNlcnMSZgoSdGVzdF9zY2VuYXJpb191c2VyGAEgAygLMkouYXRs",
            "YXN0aS5jb3JlLmFjdGlvbnMuTGljZW5zZVJlcGx5LkZldGNoVGVzdFNjZW5h",
            "cmlvVXNlcnMuVGVzdFNjZW5hcmlvVXNlchoxCgxUZXN0U2NlbmFyaW8SDAoE",
            "Y29kZRgBIAEoCRITCgtkZXNjcmlwdGlvbhgCIAEoCRr9AQoQVGVzdFNjZW5h",
            "cmlvVXNlchIMCgRuYW1lGAEgASgJEg0KBWVtYWlsGAIgASgJEhUKDXNjZW5h",
            "cmlvX25hbWUYAyABKAkSWAoIc2NlbmFyaW8YBCABKAsyRi5hdGxhc3RpLmNv",
            "cmUuYWN0aW9ucy5MaWNlbnNlUmVwbHkuRmV0Y2hUZXN0U2NlbmFyaW9Vc2Vy",
            "cy5UZXN0U2NlbmFyaW8SEwoLZGVzY3JpcHRpb24YBSABKAkSDgoGcHJlZml4",
            "GAYgASgJEhEKCWxvZ2luX3VybBgHIAEoCRIRCglyZXNldF91cmwYCCABKAkS",
            "EAoIcGFzc3dvcmQYCSABKAkaEwoRU2V0dXBUZXN0U2NlbmFyaW9CCQoHcmVx",
            "dWVzdEJJogIFU1NEUEKqAj5TU0QuQVRMQVN0aS5CdXNpbmVzc0ZyYW1ld29y",
            "ay5Db3JlU2VydmVyLkNsaWVudHMuTGljZW5zZS5Nb2RlbGIGcHJvdG8z"));
      // The first array lists dependency descriptors; reading LicenseClientReflection.Descriptor
      // here makes that class build its own descriptor first, so field types it defines resolve.
      // The outer record passes null for enums and extensions and lists only messages. Each
      // message record gives the CLR type, its parser, property names for its fields, oneof names,
      // null enums and extensions, then nested records, matched by position to the messages and
      // fields in the bytes. For example, LicenseReply has twelve property names and the oneof
      // Request. AuthorizeDeviceFlow and AuthorizeOwnerPasswordFlow each declare a State oneof.
      // Initialize, Reset and SetupTestScenario pass null names because they have no fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseClientReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Parser, new[]{ "Initialize", "GetCurrentState", "AuthorizeDeviceFlow", "TryAuthorizeDeviceFlow", "AuthorizeOwnerPasswordFlow", "RequestOrRenewLease", "ReturnLease", "UploadLeaseJwt", "Reset", "ShouldNotifyUser", "FetchTestScenarioUsers", "SetupTestScenario" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.Initialize), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.Initialize.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.GetCurrentState), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.GetCurrentState.Parser, new[]{ "State", "UserAccount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeDeviceFlow), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeDeviceFlow.Parser, new[]{ "Initiated", "Offline" }, new[]{ "State" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeDeviceFlow.Types.Initiated), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeDeviceFlow.Types.Initiated.Parser, new[]{ "UserCode", "VerificationUriComplete" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeDeviceFlow.Types.Offline), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeDeviceFlow.Types.Offline.Parser, new[]{ "OfflineLeaseHtml" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.TryAuthorizeDeviceFlow), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.TryAuthorizeDeviceFlow.Parser, new[]{ "Unauthorized" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeOwnerPasswordFlow), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeOwnerPasswordFlow.Parser, new[]{ "Authorized", "Offline" }, new[]{ "State" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeOwnerPasswordFlow.Types.Authorized), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeOwnerPasswordFlow.Types.Authorized.Parser, new[]{ "UserAccount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeOwnerPasswordFlow.Types.Offline), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeOwnerPasswordFlow.Types.Offline.Parser, new[]{ "OfflineLeaseHtml", "OfflineReason" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.RequestOrRenewLease), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.RequestOrRenewLease.Parser, new[]{ "Lease", "LeaseUserNotification" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.ReturnLease), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.ReturnLease.Parser, new[]{ "Success", "LeaseRequirements" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.UploadLeaseJwt), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.UploadLeaseJwt.Parser, new[]{ "Lease" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.Reset), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.Reset.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.ShouldNotifyUser), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.ShouldNotifyUser.Parser, new[]{ "LeaseUserNotification" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.FetchTestScenarioUsers), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.FetchTestScenarioUsers.Parser, new[]{ "TestScenarioUser" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.FetchTestScenarioUsers.Types.TestScenario), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.FetchTestScenarioUsers.Types.TestScenario.Parser, new[]{ "Code", "Description" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.FetchTestScenarioUsers.Types.TestScenarioUser), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.FetchTestScenarioUsers.Types.TestScenarioUser.Parser, new[]{ "Name", "Email", "ScenarioName", "Scenario", "Description", "Prefix", "LoginUrl", "ResetUrl", "Password" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.SetupTestScenario), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.SetupTestScenario.Parser, null, null, null, null, null)})
          }));
    }
    #endregion

  }

}

#endregion Designer generated code
