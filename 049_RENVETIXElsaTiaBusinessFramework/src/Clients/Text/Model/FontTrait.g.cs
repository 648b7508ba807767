#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  #region Enums
  /// <summary>
  /// Specifies the font traits possible for any font family.
  /// </summary>
  public enum FontTrait {
    /// <summary>
    /// Ordinary text
    /// </summary>
    [pbr::OriginalName("NORMAL")] Normal = 0,
    /// <summary>
    /// Emphasized
    /// </summary>
    [pbr::OriginalName("ITALIC")] Italic = 1,
    /// <summary>
    /// Strong emphasis, more visually obvious
    /// </summary>
    [pbr::OriginalName("BOLD")] Bold = 2,
    [pbr::OriginalName("BOLD_ITALIC")] BoldItalic = 3,
  }

  /// <summary>
  /// Specifies the generic font family.
  /// </summary>
  public enum GenericFontFamily {
    /// <summary>
    ///Fonts in this family will have the same style as fonts used in system elements such as menus. A default should be selected by the implementation and will conform to the rest of the applications user interface
    /// </summary>
    [pbr::OriginalName("USER_INTERFACE")] UserInterface = 0,
    /// <summary>
    ///Fonts that have serifs, a smaller line at the terminus of a stroke
    /// </summary>
    [pbr::OriginalName("SERIF")] Serif = 1,
    /// <summary>
    ///Fonts that do not have serifs
    /// </summary>
    [pbr::OriginalName("SANS_SERIF")] SansSerif = 2,
    /// <summary>
    ///Fonts that have fixed width. Each character has the same width, such as in old typewriters.
    /// </summary>
    [pbr::OriginalName("MONO_SPACE")] MonoSpace = 3,
    /// <summary>
    /// Used for Urdu, Farsi, Hebrew, Arabic, and related languages.
    /// </summary>
    [pbr::OriginalName("BI_DIRECTIONAL")] BiDirectional = 4,
  }

  #endregion

}

#endregion Designer generated code
