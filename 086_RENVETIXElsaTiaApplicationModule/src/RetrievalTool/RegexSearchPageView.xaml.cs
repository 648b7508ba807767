/*
 * Code-behind for the regex search page. On load it puts the caret at the end of the search box,
 * focuses it, and lets the RegexSearchViewModel in DataContext fill the rich text box. Hyperlink
 * clicks open their target through StartExternalApplication. Opening the context menu enables Cut
 * and Copy only when text is selected, and Paste only when the clipboard holds RTF or plain text.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using RENVETIX.ElsaTia.UI.Controls;
using SecureClipboard = RENVETIX.ElsaTia.UI.DragAndDrop.SecureClipboard;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
  public partial class RegexSearchPageView : UserControl
  {
    public RegexSearchPageView()
    {
      InitializeComponent();
    }
    private void RegexSearchView_Loaded(object sender, RoutedEventArgs e)
    {
      this.SearchTextBox.CaretIndex = this.SearchTextBox.Text.Length;
      this.SearchTextBox.Focus();
      RegexSearchViewModel model = this.DataContext as RegexSearchViewModel;
      model?.PopulateRegEx(this.RTFBox);
    }

    private void Hyperlink_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      StartExternalApplication.OpenFileOrUrl(((Hyperlink)sender).NavigateUri.ToString(), false);
    }

    private void ContextMenu_Opened(object sender, RoutedEventArgs e)
    {
      var contextMenu = sender as ContextMenu;
      if (null == contextMenu)
      {
        return;
      }

      // Every item in the menu must be a MenuItem, or Cast throws during enumeration. Items are
      // looked up by Name, and any that are missing are skipped.
      var menuItems = contextMenu.Items.Cast<MenuItem>();
      var menuItem = menuItems.FirstOrDefault(i => i.Name == "Cut".NlsNeutral());
      if (menuItem != null)
      {
        menuItem.IsEnabled = !this.RTFBox.Selection.IsEmpty;
      }

      menuItem = menuItems.FirstOrDefault(i => i.Name == "Copy".NlsNeutral());
      if (menuItem != null)
      {
        menuItem.IsEnabled = !this.RTFBox.Selection.IsEmpty;
      }

      menuItem = menuItems.FirstOrDefault(i => i.Name == "Paste".NlsNeutral());
      if (menuItem != null)
      {
        // The clipboard is read through SecureClipboard; Paste is enabled for either rich text or
        // plain text.
        IDataObject dataObject = SecureClipboard.GetDataObject();
        menuItem.IsEnabled = dataObject.GetDataPresent(DataFormats.Rtf) || dataObject.GetDataPresent(DataFormats.Text);
      }
    }
  }
}
