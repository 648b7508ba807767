/*
 * Code-behind for the word cloud view that forwards user actions to the WordCloudViewModel in its
 * DataContext. When the view loads, it hands the Cloud control to the view model and then calls
 * the control's own WordCloudLoaded. A right-click opens a menu built by the view model, and a
 * double-click searches for the clicked item.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Cloud;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.UI.Controls.WordCloud.Control;
using System.Windows;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;

/// <summary>
/// Interaction logic for WordCloud.xaml
/// </summary>
public partial class WordCloud
{

    public WordCloud()
    {
        InitializeComponent();            
    }

    private void WordCloud_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is WordCloudViewModel vm)
        {
            // SetupCloud runs before WordCloudLoaded, so the view model already holds the control
            // and its DPI scale when the control finishes loading.
            vm.SetupCloud(this);
        }
        Cloud.WordCloudLoaded();       
    }

    private void WordCloud_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (DataContext is WordCloudViewModel viewModel)
        {            
            viewModel.CreateContextMenu().IsOpen = true;
            // Marking the event handled keeps the right-click from bubbling up to parent elements
            // once the menu is open.
            e.Handled = true;
        }
    }

    private void Cloud_ItemDoubleClicked(CloudItem item)
    {
        if (DataContext is WordCloudViewModel viewModel)
        {
            viewModel.SearchForItem(item);            
        }
        
    }

    private void MouseWeel_Changed(object sender, MouseWheelEventArgs e)
    {        
    }
}
