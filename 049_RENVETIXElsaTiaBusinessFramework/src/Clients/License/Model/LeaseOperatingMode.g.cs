#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model {

  #region Enums
  /// <summary>
  /// Defines mode of operation a floating lease allows fors.
  /// </summary>
  public enum LeaseOperatingMode {
    /// <summary>
    /// Full access to all features
    /// </summary>
    [pbr::OriginalName("LEASE_OPERATING_MODE_UNLIMITED")] Unlimited = 0,
    /// <summary>
    /// User is entitled to most features. AI features are not available
    /// </summary>
    [pbr::OriginalName("LEASE_OPERATING_MODE_AI_BLOCKED")] AiBlocked = 1,
  }

  #endregion

}

#endregion Designer generated code
