using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls
{
  /// <summary>
  /// A text box that carries the message of its last failed validation (empty while the text is
  /// valid), for the template and the dialog to show.
  /// </summary>
  public class ValidatingTextBox : TextBox
  {
    public static readonly DependencyProperty ValidationErrorProperty =
      DependencyProperty.Register(nameof(ValidationError), typeof(UiString), typeof(ValidatingTextBox), new PropertyMetadata(UiString.Null));

    public UiString ValidationError
    {
      get => (UiString)GetValue(ValidationErrorProperty);
      set => SetValue(ValidationErrorProperty, value);
    }
  }
}
