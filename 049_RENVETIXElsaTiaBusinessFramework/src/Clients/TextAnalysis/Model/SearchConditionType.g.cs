#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  #region Enums
  public enum SearchConditionType {
    [pbr::OriginalName("LOGICAL_AND")] LogicalAnd = 0,
    [pbr::OriginalName("LOGICAL_OR")] LogicalOr = 1,
  }

  #endregion

}

#endregion Designer generated code
