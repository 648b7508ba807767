/*
 * Code-behind for the welcome page that loads its XAML and forwards hyperlink navigation to its
 * view model.
 */
using System.Windows.Controls;
using System.Windows.Navigation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
  public partial class WelcomePageView : UserControl
  {
    public WelcomePageView()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The event's URI is ignored, and nothing happens unless the DataContext is a
    /// WelcomePageViewModel.
    /// </summary>
    private void OpenFileUri(object sender, RequestNavigateEventArgs e)
    {
      if(DataContext is WelcomePageViewModel viewModel)
      {
        viewModel.OpenFileUri();
      }
    }
  }
}
