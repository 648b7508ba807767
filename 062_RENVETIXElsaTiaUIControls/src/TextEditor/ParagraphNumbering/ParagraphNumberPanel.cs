using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor.ParagraphNumbering;

/// <summary>
/// Panel hosting the <see cref="ParagraphNumberItem"/>s of a <see cref="ParagraphNumberControl"/>.
/// </summary>
internal class ParagraphNumberPanel : Canvas
{
  #region Constructor

  /// <summary>
  /// Initializes <see cref="ParagraphNumberPanel"/>.
  /// </summary>
  public ParagraphNumberPanel()
  {
    // Top alignment anchors the canvas at the top of its host, so the numbers keep their positions
    // when the host is taller.
    VerticalAlignment = VerticalAlignment.Top;
  }

  #endregion Constructor
}
