#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model {

  /// <summary>Holder for reflection information generated from ShareCloudRequest.proto</summary>
  public static class ShareCloudRequestReflection {

    #region Descriptor
    /// <summary>File descriptor for ShareCloudRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property runs the static constructor first, so callers never see the field
      // before it is assigned.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, in the static constructor; no other code here writes it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once per process, on first use of the class. If it throws, every later
    /// access to the class fails with a TypeInitializationException.
    /// </summary>
    static ShareCloudRequestReflection() {
      // The concatenated segments form one serialized descriptor. Any change to the text must stay
      // valid base64, or FromBase64String throws a FormatException during type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdTaGFyZUNsb3VkUmVxdWVzdC5wcm90bxIUYXRsYXN0aS5jb3JlLmFjdGlv",
            "bnMiywcKEVNoYXJlQ2xvdWRSZXF1ZXN0ElIKEGdldF9saWJyYXJ5X2luZm8Y",
            "ASABKAsyNi5hdGxhc3RpLmNvcmUuYWN0aW9ucy5TaGFyZUNsb3VkUmVxdWVz",
            "dC5HZXRMaWJyYXJ5SW5mb0gAEkAKBnVwbG9hZBgCIAEoCzIuLmF0bGFzdGku",
            "Y29yZS5hY3Rpb25zLlNoYXJlQ2xvdWRSZXF1ZXN0LlVwbG9hZEgAEkQKCGRv",
            "d25sb2FkGAMgASgLMjAuYXRsYXN0aS5jb3JlLmFjdGlvbnMuU2hhcmVDbG91",
            "ZFJlcXVlc3QuRG93bmxvYWRIABJVChFhY2NlcHRfaW52aXRhdGlvbhgEIAEo",
            "CzI4LmF0bGFzdGkuY29yZS5hY3Rpb25zLlNoYXJlQ2xvdWRSZXF1ZXN0LkFj",
            "Y2VwdEludml0YXRpb25IABJACgZkZWxldGUYBSABKAsyLi5hdGxhc3RpLmNv",
            "cmUuYWN0aW9ucy5TaGFyZUNsb3VkUmVxdWVzdC5EZWxldGVIABJgChdnZW5l",
            "cmF0ZV9pbnZpdGF0aW9uX3VyaRgGIAEoCzI9LmF0bGFzdGkuY29yZS5hY3Rp",
            "b25zLlNoYXJlQ2xvdWRSZXF1ZXN0LkdlbmVyYXRlSW52aXRhdGlvblVyaUgA",
            "GhAKDkdldExpYnJhcnlJbmZvGskBCgZVcGxvYWQSGwoTcHJvamVjdF9mb2xk",
            "ZXJfcGF0aBgBIAEoCRIQCghjbG91ZF9pZBgCIAEoCRIPCgdzYXZlX2lkGAMg",
            "ASgJEk4KCG1ldGFkYXRhGAQgAygLMjwuYXRsYXN0aS5jb3JlLmFjdGlvbnMu",
            "U2hhcmVDbG91ZFJlcXVlc3QuVXBsb2FkLk1ldGFkYXRhRW50cnkaLwoNTWV0",
            "YWRhdGFFbnRyeRILCgNrZXkYASABKAkSDQoFdmFsdWUYAiABKAk6AjgBGjkK",
            "CERvd25sb2FkEhAKCGNsb3VkX2lkGAEgASgJEhsKE3Byb2plY3RfZm9sZGVy",
            "X3BhdGgYAiABKAkaXQoQQWNjZXB0SW52aXRhdGlvbhIWCg5pbnZpdGF0aW9u",
            "X3VyaRgBIAEoCRIUCgxuZXdfb3duZXJfaWQYAiABKAkSGwoTcHJvamVjdF9m",
            "b2xkZXJfcGF0aBgDIAEoCRoaCgZEZWxldGUSEAoIY2xvdWRfaWQYASABKAka",
            "QAoVR2VuZXJhdGVJbnZpdGF0aW9uVXJpEhAKCGNsb3VkX2lkGAEgASgJEhUK",
            "DWVtYWlsX2FkZHJlc3MYAiABKAlCCQoHcmVxdWVzdEJMogIFU1NEUEKqAkFT",
            "U0QuQVRMQVN0aS5CdXNpbmVzc0ZyYW1ld29yay5Db3JlU2VydmVyLkNsaWVu",
            "dHMuU2hhcmVDbG91ZC5Nb2RlbGIGcHJvdG8z"));
      // The empty dependency array means the descriptor resolves against no other proto files. The
      // outer entry passes null for top-level enums and extensions. ShareCloudRequest maps six
      // properties, all grouped under the single oneof "Request", so setting one clears the
      // others. The nested entries must follow the order of the nested messages in the descriptor.
      // The lone null nested slot under Upload stands for a nested descriptor type with no C#
      // class of its own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Parser, new[]{ "GetLibraryInfo", "Upload", "Download", "AcceptInvitation", "Delete", "GenerateInvitationUri" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.GetLibraryInfo), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.GetLibraryInfo.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.Upload), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.Upload.Parser, new[]{ "ProjectFolderPath", "CloudId", "SaveId", "Metadata" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.Download), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.Download.Parser, new[]{ "CloudId", "ProjectFolderPath" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.AcceptInvitation), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.AcceptInvitation.Parser, new[]{ "InvitationUri", "NewOwnerId", "ProjectFolderPath" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.Delete), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.Delete.Parser, new[]{ "CloudId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.GenerateInvitationUri), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model.ShareCloudRequest.Types.GenerateInvitationUri.Parser, new[]{ "CloudId", "EmailAddress" }, null, null, null, null)})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
