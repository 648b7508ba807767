/*
 * Builds, once per process, the protobuf file descriptor for the NetworkEditorRequest message and
 * its nested ApplyLayout and ApplyRouting messages, and exposes it through Descriptor. The static
 * constructor decodes an embedded Base64 descriptor and links it to the
 * NetworkEditorClientReflection descriptor it depends on. It also binds each message to its CLR
 * type, parser and property names, so the protobuf runtime can reflect over these messages.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model {

  /// <summary>Holder for reflection information generated from NetworkEditorRequest.proto</summary>
  public static class NetworkEditorRequestReflection {
    #region Descriptor

    /// <summary>File descriptor for NetworkEditorRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Accessing this property first runs the static constructor, so callers always see the built
      // descriptor.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor; if decoding or building fails there, every later
    /// access to this class throws TypeInitializationException.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static NetworkEditorRequestReflection() {
      // The string pieces are joined into one Base64 text before decoding; a malformed piece makes
      // FromBase64String throw FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpOZXR3b3JrRWRpdG9yUmVxdWVzdC5wcm90bxIUYXRsYXN0aS5jb3JlLmFj",
            "dGlvbnMaGU5ldHdvcmtFZGl0b3JDbGllbnQucHJvdG8ihQQKFE5ldHdvcmtF",
            "ZGl0b3JSZXF1ZXN0Ek4KDGFwcGx5X2xheW91dBgBIAEoCzI2LmF0bGFzdGku",
            "Y29yZS5hY3Rpb25zLk5ldHdvcmtFZGl0b3JSZXF1ZXN0LkFwcGx5TGF5b3V0",
            "SAASUAoNYXBwbHlfcm91dGluZxgCIAEoCzI3LmF0bGFzdGkuY29yZS5hY3Rp",
            "b25zLk5ldHdvcmtFZGl0b3JSZXF1ZXN0LkFwcGx5Um91dGluZ0gAGrYBCgtB",
            "cHBseUxheW91dBI4CgVub2RlcxgBIAEoCzIpLmF0bGFzdGkubmV0d29ya2Vk",
            "aXRvci5Ob2RlU2l6ZUNvbGxlY3Rpb24SNAoFZWRnZXMYAiABKAsyJS5hdGxh",
            "c3RpLm5ldHdvcmtlZGl0b3IuRWRnZUNvbGxlY3Rpb24SNwoGbGF5b3V0GAMg",
            "ASgOMicuYXRsYXN0aS5uZXR3b3JrZWRpdG9yLkF2YWlsYWJsZUxheW91dHMa",
            "hgEKDEFwcGx5Um91dGluZxJACgVub2RlcxgBIAEoCzIxLmF0bGFzdGkubmV0",
            "d29ya2VkaXRvci5Ob2RlUG9zaXRpb25TaXplQ29sbGVjdGlvbhI0CgVlZGdl",
            "cxgCIAEoCzIlLmF0bGFzdGkubmV0d29ya2VkaXRvci5FZGdlQ29sbGVjdGlv",
            "bkIJCgdyZXF1ZXN0Qk+iAgVTU0RQQqoCRFNTRC5BVExBU3RpLkJ1c2luZXNz",
            "RnJhbWV3b3JrLkNvcmVTZXJ2ZXIuQ2xpZW50cy5OZXR3b3JrRWRpdG9yLk1v",
            "ZGVsYgZwcm90bzM="));
      // The name arrays must follow the descriptor's field order: NetworkEditorRequest maps
      // ApplyLayout and ApplyRouting under the oneof Request, ApplyLayout maps Nodes, Edges and
      // Layout, and ApplyRouting maps Nodes and Edges.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorClientReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorRequest), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorRequest.Parser, new[]{ "ApplyLayout", "ApplyRouting" }, new[]{ "Request" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorRequest.Types.ApplyLayout), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorRequest.Types.ApplyLayout.Parser, new[]{ "Nodes", "Edges", "Layout" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorRequest.Types.ApplyRouting), global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorRequest.Types.ApplyRouting.Parser, new[]{ "Nodes", "Edges" }, null, null, null, null)})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
