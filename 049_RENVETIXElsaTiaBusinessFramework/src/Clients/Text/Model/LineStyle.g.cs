#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  #region Enums
  public enum LineStyle {
    [pbr::OriginalName("NONE")] None = 0,
    [pbr::OriginalName("SINGLE")] Single = 1,
  }

  #endregion

}

#endregion Designer generated code
