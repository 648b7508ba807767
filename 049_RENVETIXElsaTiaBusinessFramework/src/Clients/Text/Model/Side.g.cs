#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  #region Enums
  public enum Side {
    [pbr::OriginalName("LEFT_SIDE")] LeftSide = 0,
    [pbr::OriginalName("RIGHT_SIDE")] RightSide = 1,
    [pbr::OriginalName("BOTTOM_SIDE")] BottomSide = 2,
    [pbr::OriginalName("TOP_SIDE")] TopSide = 3,
  }

  #endregion

}

#endregion Designer generated code
