using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor.ParagraphNumbering;

/// <summary>
/// Represents a paragraph Number as UI element
/// </summary>
internal class ParagraphNumberItem : Control
{
  #region Constructor

  /// <summary>
  /// For styling use only.
  /// </summary>
  static ParagraphNumberItem()
  {
    // Makes the item use the default style keyed by its own type, so its look comes from the
    // theme's template.
    FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ParagraphNumberItem), new FrameworkPropertyMetadata(typeof(ParagraphNumberItem)));
  }

  /// <summary>
  /// Initializes <see cref="ParagraphNumberItem"/>.
  /// </summary>
  public ParagraphNumberItem()
  {
  }

  #endregion Constructor
}
