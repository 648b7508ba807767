#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model {

  #region Enums
  /// <summary>
  /// Defines possible responses for a requested lease.
  /// </summary>
  public enum LeaseResponseCode {
    /// <summary>
    /// Should never happen. If it does, serious problem occurred.
    /// </summary>
    [pbr::OriginalName("LEASE_RESPONSE_CODE_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("LEASE_RESPONSE_CODE_LEASE_GRANTED")] LeaseGranted = 1,
    [pbr::OriginalName("LEASE_RESPONSE_CODE_LEASE_RENEWED")] LeaseRenewed = 2,
    [pbr::OriginalName("LEASE_RESPONSE_CODE_LICENSE_EXPIRED")] LicenseExpired = 3,
    [pbr::OriginalName("LEASE_RESPONSE_CODE_MULTIPLE_LICENSE_POOLS_AVAILABLE")] MultipleLicensePoolsAvailable = 4,
    [pbr::OriginalName("LEASE_RESPONSE_CODE_BAD_REQUEST")] BadRequest = 5,
    [pbr::OriginalName("LEASE_RESPONSE_CODE_UNAUTHORIZED")] Unauthorized = 6,
    [pbr::OriginalName("LEASE_RESPONSE_CODE_NO_MATCHING_LICENSE")] NoMatchingLicense = 7,
    [pbr::OriginalName("LEASE_RESPONSE_CODE_NO_FREE_SEATS")] NoFreeSeats = 8,
    /// <summary>
    /// License got removed
    /// </summary>
    [pbr::OriginalName("LEASE_RESPONSE_CODE_LICENSE_REMOVED")] LicenseRemoved = 9,
    [pbr::OriginalName("LEASE_RESPONSE_CODE_OFFLINE")] Offline = 10,
  }

  #endregion

}

#endregion Designer generated code
