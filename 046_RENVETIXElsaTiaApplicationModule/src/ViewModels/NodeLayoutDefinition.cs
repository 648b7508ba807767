/*
 * Holds the measured heights and widths of a node's title, preview, comment and frequency sections
 * and derives the node's size from them. A section counts as present when its height is greater
 * than 0. Fixed spacing is added on top of the measured sizes.
 */
using System;
#nullable enable


namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public class NodeLayoutDefinition
{
    #region Constructors

  public NodeLayoutDefinition()
  {
    TitleHeight = 0;
    TitleWidth = 0;
    PreviewHeight = 0;
    PreviewWidth = 0;
    CommentHeight = 0;
    CommentWidth = 0;
    FrequencyHeight = 0;
    FrequencyWidth = 0;
  }

  #endregion

  #region Properties

  public double TitleHeight { get; set; }
  public double TitleWidth { get; set; }
  public double PreviewHeight { get; set; }
  public double PreviewWidth { get; set; }
  public double CommentHeight { get; set; }
  public double CommentWidth { get; set; }
  public double FrequencyHeight { get; set; }
  public double FrequencyWidth { get; set; }
  public bool HasComment => CommentHeight > 0;

  public bool HasPreview => PreviewHeight > 0;

  public bool HasFrequency => FrequencyHeight > 0;

  // This art of calculation has to be adjusted if ever the UI of the node changes

  public double NodeHight
  {
    get
    {
      // Sums the four section heights, adds 24, then adds 12 per present section. Title 20 and
      // comment 30 with no other sections gives 20 + 30 + 24 + 12 = 86.
      var result = TitleHeight + PreviewHeight + CommentHeight + FrequencyHeight + 24;
      if (HasComment)
      {
        result += 12;
      }

      if (HasPreview)
      {
        result += 12;
      }

      if (HasFrequency)
      {
        result += 12;
      }

      return result;
    }
  }

  /// <summary>
  /// Adds only the title height and 24, plus 12 each for a present preview or comment. The preview
  /// and comment heights themselves are not added, and frequency adds nothing.
  /// </summary>
  public double NoneScalableHeight
  {
    get
    {
      double result = TitleHeight + 24;
      if (HasPreview)
      {
        result += 12;
      }

      if (HasComment)
      {
        result += 12;
      }

      return result;
    }
  }

  /// <summary>
  /// Chains AtLeast over the title, preview, comment and frequency widths in that order.
  /// </summary>
  public double NodeWidth => MathExtensions.AtLeast(MathExtensions.AtLeast(MathExtensions.AtLeast(TitleWidth, PreviewWidth), CommentWidth), FrequencyWidth);

  #endregion
}
