#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  #region Enums
  public enum EntityLabel {
    [pbr::OriginalName("PER")] Per = 0,
    [pbr::OriginalName("ORG")] Org = 3,
    [pbr::OriginalName("LOC")] Loc = 5,
    [pbr::OriginalName("MISC")] Misc = 18,
    [pbr::OriginalName("UNKNOWN_LABEL")] UnknownLabel = 99,
  }

  #endregion

}

#endregion Designer generated code
