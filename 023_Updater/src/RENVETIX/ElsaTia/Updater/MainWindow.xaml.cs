/*
 * Hosts the updater view. A new UpdaterViewModel becomes the DataContext, and the update check
 * starts once the window has loaded. The release-notes button opens UpdateChecker's release notes
 * address with the open verb.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Updating;
using RENVETIX.ElsaTia.UI.Controls.Web;
using RENVETIX.ElsaTia.I18N;
using System.Windows;

namespace RENVETIX.ElsaTia.Updater
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // Set before InitializeComponent so bindings resolve against the view model from the
            // start.
            DataContext = new UpdaterViewModel();

            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            var dataContext = DataContext as UpdaterViewModel;
            dataContext.CheckForUpdates();
        }

        private void ReleaseNotes_Clicked(object sender, RoutedEventArgs e)
        {
            StartExternalApplication.OpenFileOrUrl(UpdateChecker.ReleaseNotesUrl, "open".NlsNeutral());
        }
    }
}
