/*
 * Code-behind for a view listing a session's documents sorted by Number, where double-clicking an
 * entry in the Properties list copies its text to the clipboard.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.UserInterface;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal;

/// <summary>
/// Interaction logic for DocumentsBrowser.xaml
/// </summary>
public partial class DocumentsBrowser
{
    public DocumentsBrowser()
    {
        InitializeComponent();
        // Added after InitializeComponent because the Documents list exists only once the XAML is
        // loaded.
        Documents.Items.SortDescriptions.Add(new SortDescription("Number".NlsNeutral(), ListSortDirection.Ascending));
    }

    /// <summary>
    /// Session is a dependency property with a null default, so XAML can bind to it.
    /// </summary>
    public static readonly DependencyProperty SessionProperty =
        DependencyProperty.Register("Session", typeof(ProjectUiSession), typeof(DocumentsBrowser), new PropertyMetadata(null));

    public ProjectUiSession Session
    {
        get { return (ProjectUiSession) GetValue(SessionProperty); }
        set { SetValue(SessionProperty, value); }
    }

    private void Properties_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        // With no selection, the clipboard is left unchanged.
        if (Properties.SelectedItem == null)
            return;
        Clipboard.Clear();
        // Formatting with "{0}" stores the selected item's ToString text.
        Clipboard.SetText(string.Format("{0}".NlsNeutral(), Properties.SelectedItem));
    }
}
