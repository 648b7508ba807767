#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  #region Enums
  /// <summary>
  /// The role of the author of a chat message.
  /// </summary>
  public enum ChatRole {
    [pbr::OriginalName("SYSTEM")] System = 0,
    [pbr::OriginalName("USER")] User = 1,
    [pbr::OriginalName("ASSISTANT")] Assistant = 2,
  }

  #endregion

}

#endregion Designer generated code
