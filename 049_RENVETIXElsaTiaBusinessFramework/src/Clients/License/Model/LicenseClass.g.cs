#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model {

  #region Enums
  /// <summary>
  /// Denotes the license class
  /// </summary>
  public enum LicenseClass {
    /// <summary>
    /// Undefined
    /// </summary>
    [pbr::OriginalName("UNKNOWN")] Unknown = 0,
    /// <summary>
    /// Licence bought for a one-time fee
    /// </summary>
    [pbr::OriginalName("PERMANENT")] Permanent = 1,
    /// <summary>
    /// Licence that can be renewed
    /// </summary>
    [pbr::OriginalName("SUBSCRIPTION")] Subscription = 2,
    /// <summary>
    /// licence that can be used for a limited time
    /// </summary>
    [pbr::OriginalName("TRIAL")] Trial = 3,
  }

  #endregion

}

#endregion Designer generated code
