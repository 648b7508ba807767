/*
 * Holds the protobuf reflection metadata for the events schema. A static constructor builds it
 * once from an embedded serialized descriptor and binds each message to its generated C# class and
 * parser. CoreEvent is the top message, with EventId and a oneof named Service that selects Core,
 * License or ActionReply. Core and License each hold their own oneof named Event over their nested
 * messages. The descriptor links to the Actions and LicenseClient descriptors, so reading those
 * two properties first forces their types to initialize before this one.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using global::System.Linq;
using global::Google.Protobuf;
using global::Google.Protobuf.Collections;
using global::Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#pragma warning disable 1591, 0612, 3021, 8981
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static partial class EventsReflection {

  #region Descriptor
  /// <summary>
  /// Generated message classes resolve their message descriptors from this; the static constructor
  /// ensures it is set before first access.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The runtime runs this once, thread-safely, before any member is first used.
  /// </summary>
  static EventsReflection() {
    // The concatenated pieces form one base64 string of a serialized protobuf file descriptor.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CgxFdmVudHMucHJvdG8SE2F0bGFzdGkuY29yZS5ldmVudHMaDUFjdGlvbnMu",
          "cHJvdG8aE0xpY2Vuc2VDbGllbnQucHJvdG8i7wYKCUNvcmVFdmVudBIQCghl",
          "dmVudF9pZBgBIAEoBRIzCgRjb3JlGAIgASgLMiMuYXRsYXN0aS5jb3JlLmV2",
          "ZW50cy5Db3JlRXZlbnQuQ29yZUgAEjkKB2xpY2Vuc2UYAyABKAsyJi5hdGxh",
          "c3RpLmNvcmUuZXZlbnRzLkNvcmVFdmVudC5MaWNlbnNlSAASOQoMYWN0aW9u",
          "X3JlcGx5GAQgASgLMiEuYXRsYXN0aS5jb3JlLmFjdGlvbnMuQWN0aW9uUmVw",
          "bHlIABp7CgRDb3JlEj4KB3N0YXJ0ZWQYASABKAsyKy5hdGxhc3RpLmNvcmUu",
          "ZXZlbnRzLkNvcmVFdmVudC5Db3JlLlN0YXJ0ZWRIABoqCgdTdGFydGVkEh8K",
          "F2VtYmVkZGVkX3dlYl9zZXJ2ZXJfdXJsGAEgASgJQgcKBWV2ZW50GpwECgdM",
          "aWNlbnNlEkwKDWxlYXNlX3VwZGF0ZWQYASABKAsyMy5hdGxhc3RpLmNvcmUu",
          "ZXZlbnRzLkNvcmVFdmVudC5MaWNlbnNlLkxlYXNlVXBkYXRlZEgAElUKEnNo",
          "b3VsZF9ub3RpZnlfdXNlchgCIAEoCzI3LmF0bGFzdGkuY29yZS5ldmVudHMu",
          "Q29yZUV2ZW50LkxpY2Vuc2UuU2hvdWxkTm90aWZ5VXNlckgAEmsKHWRldmlj",
          "ZV9hdXRob3JpemF0aW9uX2NvbXBsZXRlGAMgASgLMkIuYXRsYXN0aS5jb3Jl",
          "LmV2ZW50cy5Db3JlRXZlbnQuTGljZW5zZS5EZXZpY2VBdXRob3JpemF0aW9u",
          "Q29tcGxldGVIABo1CgxMZWFzZVVwZGF0ZWQSJQoFbGVhc2UYASABKAsyFi5h",
          "dGxhc3RpLmxpY2Vuc2UuTGVhc2UaWwoQU2hvdWxkTm90aWZ5VXNlchJHChds",
          "ZWFzZV91c2VyX25vdGlmaWNhdGlvbhgBIAEoCzImLmF0bGFzdGkubGljZW5z",
          "ZS5MZWFzZVVzZXJOb3RpZmljYXRpb24aYgobRGV2aWNlQXV0aG9yaXphdGlv",
          "bkNvbXBsZXRlEg8KB3N1Y2Nlc3MYASABKAgSMgoMdXNlcl9hY2NvdW50GAIg",
          "ASgLMhwuYXRsYXN0aS5saWNlbnNlLlVzZXJBY2NvdW50QgcKBWV2ZW50QgkK",
          "B3NlcnZpY2VCOqICBVNTRFBCqgIvU1NELkFUTEFTdGkuQnVzaW5lc3NGcmFt",
          "ZXdvcmsuQ29yZVNlcnZlci5Db21tb25iBnByb3RvMw=="));
    // FromGeneratedCode parses the bytes and resolves imports against the given dependency
    // descriptors. The type-info tree pairs each CLR type with its parser, property names, oneof
    // names and nested types. Property names are matched to descriptor fields by position, so
    // reordering them would bind values to the wrong fields.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionsReflection.Descriptor, global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseClientReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Parser, new[]{ "EventId", "Core", "License", "ActionReply" }, new[]{ "Service" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.Core), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.Core.Parser, new[]{ "Started" }, new[]{ "Event" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.Core.Types.Started), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.Core.Types.Started.Parser, new[]{ "EmbeddedWebServerUrl" }, null, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.License), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.License.Parser, new[]{ "LeaseUpdated", "ShouldNotifyUser", "DeviceAuthorizationComplete" }, new[]{ "Event" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.License.Types.LeaseUpdated), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.License.Types.LeaseUpdated.Parser, new[]{ "Lease" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.License.Types.ShouldNotifyUser), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.License.Types.ShouldNotifyUser.Parser, new[]{ "LeaseUserNotification" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.License.Types.DeviceAuthorizationComplete), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.CoreEvent.Types.License.Types.DeviceAuthorizationComplete.Parser, new[]{ "Success", "UserAccount" }, null, null, null, null)})})
        }));
  }
  #endregion
}
#endregion
