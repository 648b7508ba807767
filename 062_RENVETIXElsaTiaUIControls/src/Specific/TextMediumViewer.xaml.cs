using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Windows.Controls;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Controls.Specific;

/// <summary>
/// Interaction logic for TextMediumViewer.xaml
/// </summary>
public partial class TextMediumViewer : UserControl
{
  #region Constructors

  /// <summary>
  /// Initializes a new instance of the <see cref="TextMediumViewer"/> class.
  /// </summary>
  public TextMediumViewer()
  {
    InitializeComponent();

    // Runs once with all properties at their defaults; Session and Medium are null then, so this
    // shows the fallback text for the not-commentable part.
    LoadAndDisplayMedium();
  }

  #endregion Constructors

  #region Medium-Property

  /// <summary>
  /// The <see cref="DependencyProperty"/> that backs
  /// the <see cref="Medium"/> property.
  /// </summary>
  public static readonly DependencyProperty MediumProperty =
    DependencyProperty.Register(
      nameof(Medium),
      typeof(Medium),
      typeof(TextMediumViewer),
      new PropertyMetadata(
        defaultValue: null,
        propertyChangedCallback: MediumChanged));


  /// <summary>
  /// Gets or sets the medium (text instance) that shall be displayed
  /// in this element
  /// </summary>
  public Medium Medium
  {
    get => (Medium) GetValue(MediumProperty);
    // Setting any of the five properties to a different value reloads the display through its
    // change callback.
    set => SetValue(MediumProperty, value);
  }

  /// <summary>
  /// Is automatically called when the <see cref="MediumProperty"/> has changed.
  /// </summary>
  private static void MediumChanged(
    DependencyObject d,
    DependencyPropertyChangedEventArgs e)
  {
    ((TextMediumViewer) d).LoadAndDisplayMedium();
  }

  #endregion Medium-Property

  #region Session-Property

  /// <summary>
  /// The <see cref="DependencyProperty"/> that backs
  /// the <see cref="Session"/> property.
  /// </summary>
  public static readonly DependencyProperty SessionProperty =
    DependencyProperty.Register(
      nameof(Session),
      typeof(ProjectSession),
      typeof(TextMediumViewer),
      new PropertyMetadata(
        defaultValue: null,
        propertyChangedCallback: SessionChanged));


  /// <summary>
  /// The project session the <see cref="Medium"/> is related to.
  /// </summary>
  public ProjectSession Session
  {
    get => (ProjectSession) GetValue(SessionProperty);
    set => SetValue(SessionProperty, value);
  }

  /// <summary>
  /// Is automatically called when the <see cref="SessionProperty"/> has changed.
  /// </summary>
  private static void SessionChanged(
    DependencyObject d,
    DependencyPropertyChangedEventArgs e)
  {
    ((TextMediumViewer) d).LoadAndDisplayMedium();
  }

  #endregion Session-Property

  #region Fallback Property

  /// <summary>
  /// The <see cref="DependencyProperty"/> that backs
  /// the <see cref="FallbackText"/> property.
  /// </summary>
  public static readonly DependencyProperty FallbackTextProperty =
    DependencyProperty.Register(
      nameof(FallbackText),
      typeof(UiString),
      typeof(TextMediumViewer),
      new PropertyMetadata(
        defaultValue: UiString.Null,
        propertyChangedCallback: FallbackTextChanged));

  /// <summary>
  /// The text to be displayed if the <see cref="Medium"/> is not a
  /// <see cref="Model.MediaModel.Texts.Ahtml.AhtmlMedium"/> (but a media or an external).
  /// </summary>
  public UiString FallbackText
  {
    get => (UiString) GetValue(FallbackTextProperty);
    set => SetValue(FallbackTextProperty, value);
  }

  /// <summary>
  /// Is automatically called when the <see cref="FallbackTextProperty"/> has changed.
  /// </summary>
  private static void FallbackTextChanged(
    DependencyObject d,
    DependencyPropertyChangedEventArgs e)
  {
    ((TextMediumViewer) d).LoadAndDisplayMedium();
  }


  #endregion Fallback Property

  #region FallbackTextForNotCommentablePart

  /// <summary>
  /// The <see cref="DependencyProperty"/> that backs
  /// the <see cref="FallbackTextForNotCommentablePart"/> property.
  /// </summary>
  public static readonly DependencyProperty FallbackTextForNotCommentablePartProperty =
    DependencyProperty.Register(
      nameof(FallbackTextForNotCommentablePart),
      typeof(UiString),
      typeof(TextMediumViewer),
      new PropertyMetadata(
        defaultValue: UiString.Null,
        propertyChangedCallback: FallbackTextForNotCommentablePartChanged));


  /// <summary>
  /// The text to be displayed instead of the <see cref="FallbackText"/>
  /// if <see cref="NonCommentablePartSelected"/> is set.
  /// </summary>
  public UiString FallbackTextForNotCommentablePart
  {
    get => (UiString) GetValue(FallbackTextForNotCommentablePartProperty);
    set => SetValue(FallbackTextForNotCommentablePartProperty, value);
  }

  /// <summary>
  /// Is automatically called when the <see cref="FallbackTextForNotCommentablePartProperty"/> has changed.
  /// </summary>
  private static void FallbackTextForNotCommentablePartChanged(
    DependencyObject d,
    DependencyPropertyChangedEventArgs e)
  {
    ((TextMediumViewer) d).LoadAndDisplayMedium();
  }

  #endregion FallbackTextForNotCommentablePart

  #region NonCommentablePartSelected

  /// <summary>
  /// The <see cref="DependencyProperty"/> that backs
  /// the <see cref="NonCommentablePartSelected"/> property.
  /// </summary>
  public static readonly DependencyProperty NonCommentablePartSelectedProperty =
    DependencyProperty.Register(
      nameof(NonCommentablePartSelected),
      typeof(bool),
      typeof(TextMediumViewer),
      new PropertyMetadata(
        defaultValue: true,
        propertyChangedCallback: NonCommentablePartSelectedChanged));


  /// <summary>
  /// Gets or sets a value indicating whether the <see cref="Medium"/>, if it could be retrieved, is non-commentable.
  /// </summary>
  public bool NonCommentablePartSelected
  {
    get => (bool) GetValue(NonCommentablePartSelectedProperty);
    set => SetValue(NonCommentablePartSelectedProperty, value);
  }

  /// <summary>
  /// Is automatically called when the <see cref="NonCommentablePartSelectedProperty"/> has changed.
  /// </summary>
  private static void NonCommentablePartSelectedChanged(
    DependencyObject d,
    DependencyPropertyChangedEventArgs e)
  {
    ((TextMediumViewer) d).LoadAndDisplayMedium();
  }



  #endregion NonCommentablePartSelected

  #region Methods

  /// <summary>
  /// Rebuilds the TextBox content from the current property values, so the result does not depend
  /// on the order in which they were set.
  /// </summary>
  private void LoadAndDisplayMedium()
  {
    // A missing session or medium, a medium that is not Ahtml, and a document the session cannot
    // provide all end in the same fallback choice.
    if (Session == null || Medium == null)
    {
      // NonCommentablePartSelected defaults to true, so until it is set to false the
      // not-commentable fallback is shown instead of FallbackText.
      if (NonCommentablePartSelected)
      {
        TextBox.Text = FallbackTextForNotCommentablePart;
      }
      else
      {
        TextBox.Text = FallbackText;
      }
      return;
    }

    // Only Ahtml media carry a text document this control can show; every other media type gets
    // the fallback.
    if (Medium.MediaType != MediaContentType.Ahtml)
    {
      if (NonCommentablePartSelected)
      {
        TextBox.Text = FallbackTextForNotCommentablePart;
      }
      else
      {
        TextBox.Text = FallbackText;
      }
      return;
    }

    // Only reached with both Session and Medium set and an Ahtml medium; the session may still
    // return no document.
    var document = Session.GetTextDocument(Medium);
    if (document == null)
    {
      if (NonCommentablePartSelected)
      {
        TextBox.Text = FallbackTextForNotCommentablePart;
      }
      else
      {
        TextBox.Text = FallbackText;
      }
      return;
    }

    TextBox.Text = document.Text;
  }

  #endregion Methods
}
