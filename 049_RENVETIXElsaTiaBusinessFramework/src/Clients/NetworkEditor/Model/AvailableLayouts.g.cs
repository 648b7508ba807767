#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model {

  #region Enums
  /// <summary>
  /// This makes little sense as we call automatic layout on the client, but is really
  /// only made public here.
  /// Keep the order of elements in the enumeration. It is used in the client
  /// </summary>
  public enum AvailableLayouts {
    [pbr::OriginalName("SIMPLE")] Simple = 0,
    [pbr::OriginalName("CIRCULAR")] Circular = 1,
    [pbr::OriginalName("HIERARCHICAL_TOP_TO_BOTTOM")] HierarchicalTopToBottom = 2,
    [pbr::OriginalName("HIERARCHICAL_BOTTOM_TO_TOP")] HierarchicalBottomToTop = 3,
    [pbr::OriginalName("HIERARCHICAL_LEFT_TO_RIGHT")] HierarchicalLeftToRight = 4,
    [pbr::OriginalName("HIERARCHICAL_RIGHT_TO_LEFT")] HierarchicalRightToLeft = 5,
  }

  #endregion

}

#endregion Designer generated code
