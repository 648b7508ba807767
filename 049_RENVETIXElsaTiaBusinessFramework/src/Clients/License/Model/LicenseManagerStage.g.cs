#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model {

  #region Enums
  /// <summary>
  /// Describes different operation modes of atlas license manager
  /// </summary>
  public enum LicenseManagerStage {
    /// <summary>
    /// Used internally to enable some developer tools
    /// </summary>
    [pbr::OriginalName("DEVELOP")] Develop = 0,
    /// <summary>
    /// Server communication with some modifications for unit tests
    /// </summary>
    [pbr::OriginalName("INTEGRATION_TESTING")] IntegrationTesting = 1,
    /// <summary>
    /// Alpha, close to production server communication
    /// </summary>
    [pbr::OriginalName("TESTING")] Testing = 2,
    /// <summary>
    /// Beta, close to production server communication
    /// </summary>
    [pbr::OriginalName("STAGING")] Staging = 3,
    /// <summary>
    /// Final production environment
    /// </summary>
    [pbr::OriginalName("LIVE")] Live = 4,
  }

  #endregion

}

#endregion Designer generated code
