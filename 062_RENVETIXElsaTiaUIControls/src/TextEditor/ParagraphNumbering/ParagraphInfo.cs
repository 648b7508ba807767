using System;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor.ParagraphNumbering;

/// <summary>
/// Represents essential information for right column of <see cref="TextEditor"/>
/// </summary>
internal class ParagraphInfo
{
  #region Properties

  /// <summary>
  /// Gets paragraph Number associated with this instance.
  /// </summary>
  /// <seealso cref="Paragraph.Number"/>
  public int ParagraphNumber { get; }

  /// <summary>
  /// Gets Top of <see cref="ParagraphInfo"/> in screen coordinates.
  /// </summary>
  public double Top { get; }

  /// <summary>
  /// Gets Bottom of <see cref="ParagraphInfo"/> in screen coordinates.
  /// </summary>
  public double Bottom { get; }


  /// <summary>
  /// Gets Height of the paragraph in screen coordinates.
  /// </summary>
  public double Height => (Bottom - Top).AtLeast(0);

  #endregion Properties

  #region Constructor

  /// <summary>
  /// Initializes <see cref="ParagraphInfo"/>
  /// </summary>
  /// <param name="number">
  /// Position Paragraph in <see cref="Text.Document"/>.
  /// It is usually 0 based, so the first paragraph
  /// has a number '0'.
  /// </param>
  /// <param name="top">
  /// Top or the paragraph in screen coordinates
  /// </param>
  /// <param name="bottom">
  /// Bottom or the paragraph in screen coordinates
  /// </param>
  /// <see cref="Model.DocumentModel.TextUnits.Paragraph.Number"/>
  public ParagraphInfo(int number, double top, double bottom)
  {
    ParagraphNumber = number;
    Top = top;
    // Bottom is stored as given, with no check against Top; Height is the only member that limits
    // the difference.
    Bottom = bottom;
  }

  #endregion Constructor

  #region Public Methods

  /// <inheritdoc />
  public override string ToString()
  {
    // Debug display; N0 rounds the coordinates to whole numbers, e.g. paragraph 3 spanning 10.4 to
    // 52.6 prints as "§3: 10..53".
    return $"§{ParagraphNumber}: {Top:N0}..{Bottom:N0}";
  }

  #endregion Public Methods
}
