#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  #region Enums
  /// <summary>
  /// Specifies the direction in which the last text was written. This direcion is used by Text Alignment.
  /// </summary>
  public enum WritingDirection {
    [pbr::OriginalName("LEFT_TO_RIGHT")] LeftToRight = 0,
    [pbr::OriginalName("RIGHT_TO_LEFT")] RightToLeft = 1,
    /// <summary>|
    /// Uses the writing direction implied by the text being rendered. This will match LeftToRight if the text is comprised of languages that are written left to right, and it matches RightToLeft if the text is comprised of languages that are written right to left. If mixed, LeftToRight is used.
    /// </summary>
    [pbr::OriginalName("NATURAL")] Natural = 2,
  }

  #endregion

}

#endregion Designer generated code
