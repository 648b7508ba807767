#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model {

  #region Enums
  /// <summary>
  /// Denotes the license type
  /// </summary>
  public enum LicenseType {
    [pbr::OriginalName("COMMERCIAL")] Commercial = 0,
    /// <summary>
    /// for educational and academic institutions
    /// </summary>
    [pbr::OriginalName("EDUCATIONAL")] Educational = 1,
    [pbr::OriginalName("STUDENT")] Student = 2,
    /// <summary>
    /// for governmental institutiosn
    /// </summary>
    [pbr::OriginalName("GOVERNMENT")] Government = 3,
    /// <summary>
    /// For educational and academic institutions (set number of logins)
    /// </summary>
    [pbr::OriginalName("CAMPUS")] Campus = 4,
    /// <summary>
    /// A trial license (so called TYPE property of the license)
    /// </summary>
    [pbr::OriginalName("TRIAL_TYPE")] TrialType = 5,
    [pbr::OriginalName("TRAINING")] Training = 6,
    /// <summary>
    /// Special license that is set according to the beta tester versions
    /// </summary>
    [pbr::OriginalName("BETA_TESTER")] BetaTester = 7,
  }

  #endregion

}

#endregion Designer generated code
