/*
 * Code-behind exposing a Text string dependency property with a null default; DataContext is set
 * to the control itself before InitializeComponent, so the XAML can bind to Text through it.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor;

public partial class TextInspector
{
    #region Constructor

    public TextInspector()
    {
      DataContext = this;
      InitializeComponent();
    }

    #endregion Constructor

    #region Text

    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
      nameof(Text),
      typeof(string),
      typeof(TextInspector),
      new PropertyMetadata(null));

    public string Text
    {
      get => (string)GetValue(TextProperty);
      set => SetValue(TextProperty, value);
    }

    #endregion Text
  }
