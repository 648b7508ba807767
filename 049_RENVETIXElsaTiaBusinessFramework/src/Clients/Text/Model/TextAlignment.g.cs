#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  #region Enums
  /// <summary>
  /// Specifies the layout and alignment for text.
  /// </summary>
  public enum TextAlignment {
    /// <summary>
    /// The left edge of the rendered text is placed on a line that runs vertically through the point from which the text will start. This vertical line is the margin that the text will rely on to align with.
    /// </summary>
    [pbr::OriginalName("LEFT")] Left = 0,
    /// <summary>
    /// The center of the rendered text is placed on a line that is perpendicular to the writing direction and passes through the point from which the text will start.  This minor-axis line is the margin that the text will rely on to align with.
    /// </summary>
    [pbr::OriginalName("CENTER")] Center = 1,
    /// <summary>
    /// The right edge of the rendered text is placed on a vertical line running through the point from which the text will start.  This line is the margin that all text will pick up when aligning.
    /// </summary>
    [pbr::OriginalName("RIGHT")] Right = 2,
    /// <summary>
    ///  The text is flush with both the left and right margins.  The space between each word is adjusted so that the text fills the entire available width. Either both margins are placed depending on the WritingDirection -- LeftToRight means aligned on the left margin and RightToLeft means aligned on the right margin.
    /// </summary>
    [pbr::OriginalName("JUSTIFIED")] Justified = 3,
  }

  #endregion

}

#endregion Designer generated code
