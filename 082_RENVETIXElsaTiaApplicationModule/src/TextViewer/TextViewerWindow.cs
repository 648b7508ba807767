/*
 * Shows a titled text in a window whose grid uses this object as its data context, so XAML
 * bindings read TextContent.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextViewer;

/// <summary>
/// Interaction logic for TextViewer.xaml
/// </summary>
public partial class TextViewer : Window
{
    public string TextContent { get; set; }

    public TextViewer() : this("This is the Windows Title".NlsNeutral(), "Hello World".NlsNeutral())
    {
    }

    public TextViewer(string title, string content)
    {
        // Set before InitializeComponent and DataContext so the content is in place when the
        // bindings first resolve.
        TextContent = content;

        InitializeComponent();

        Title = title;
        TextViewerGrid.DataContext = this;
    }


    private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
    }
}
