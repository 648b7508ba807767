#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model {

  #region Enums
  /// <summary>
  /// Describs the lease state.
  /// </summary>
  public enum LeaseValidity {
    [pbr::OriginalName("EVERYTHING_IS_FINE")] EverythingIsFine = 0,
    /// <summary>
    /// All is good, but lease will expire soon
    /// </summary>
    [pbr::OriginalName("WILL_EXPIRE_SOON")] WillExpireSoon = 1,
    /// <summary>
    /// lease has expired, but it will stiill possible to renew it.
    /// </summary>
    [pbr::OriginalName("EXPIRED_BUT_USABLE")] ExpiredButUsable = 2,
    [pbr::OriginalName("EXPIRED")] Expired = 3,
    [pbr::OriginalName("NO_LEASE")] NoLease = 4,
  }

  #endregion

}

#endregion Designer generated code
