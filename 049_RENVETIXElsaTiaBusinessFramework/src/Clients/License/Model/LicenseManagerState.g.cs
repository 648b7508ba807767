#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model {

  #region Enums
  /// <summary>
  /// Describes possible states of License Manager
  /// </summary>
  public enum LicenseManagerState {
    /// <summary>
    /// LicenceManager is hot yet authorized with a license server
    /// </summary>
    [pbr::OriginalName("UNAUTHORIZED")] Unauthorized = 0,
    /// <summary>
    /// authorized but not leased
    /// </summary>
    [pbr::OriginalName("AUTHORIZED")] Authorized = 1,
    /// <summary>
    /// Active lease
    /// </summary>
    [pbr::OriginalName("LEASED")] Leased = 2,
  }

  #endregion

}

#endregion Designer generated code
