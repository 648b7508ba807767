/*
 * A WPF dialog content control that keeps a link text in a dependency property and, when its event
 * handler fires, hands that text to the external application launcher.
 */
using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// Interaction logic for AddToClaudeDesktopResultDialog.xaml
/// </summary>
public partial class AddToClaudeDesktopResultDialog : DialogContentUserControl
{
    /// <summary>
    /// The default is string.Empty, so a dialog built with the parameterless constructor reads an
    /// empty string rather than null.
    /// </summary>
    public static readonly DependencyProperty HyperLinkTextProperty =
        DependencyProperty.Register("HyperLinkText", typeof(string), typeof(AddToClaudeDesktopResultDialog),
            new PropertyMetadata(string.Empty));

    public AddToClaudeDesktopResultDialog()
    {
        InitializeComponent();
    }

    public AddToClaudeDesktopResultDialog(string hyperLinkText)
    {
        // Makes the control its own data context before the markup loads, which Open_HTML relies
        // on when it casts DataContext back to this type.
        DataContext = this;
        HyperLinkText = hyperLinkText;
        InitializeComponent();
    }

    public string HyperLinkText
    {
        get => (string)GetValue(HyperLinkTextProperty);
        set => SetValue(HyperLinkTextProperty, value);
    }

    #region Event Handler

    private void Open_HTML(object sender, RoutedEventArgs e)
    {
        // Takes the link text from the data context and passes it with "open", run through
        // NlsNeutral, to OpenFileOrUrl.
        StartExternalApplication.OpenFileOrUrl((DataContext as AddToClaudeDesktopResultDialog).HyperLinkText, "open".NlsNeutral());
    }

    #endregion
}
