/*
 * Window that reports a machine-learning startup error and exposes a download path for its XAML to
 * bind to.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Framework;

namespace RENVETIX.ElsaTia.Internals
{
    /// <summary>
    /// Interaction logic for MachineLearningStartupErrorDialog.xaml
    /// </summary>
    public partial class MachineLearningStartupErrorDialog : IndependentWindow
    {
        /// <summary>
        /// Dependency property behind DownloadPath; its default is an empty string, so the
        /// parameterless constructor leaves it empty.
        /// </summary>
        public static readonly DependencyProperty DownloadPathProperty = DependencyProperty.Register(nameof(DownloadPath), typeof(string), typeof(MachineLearningStartupErrorDialog), new PropertyMetadata(string.Empty));

        public MachineLearningStartupErrorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the path and makes the window its own DataContext before InitializeComponent, so
        /// bindings to DownloadPath resolve when the XAML loads. The parameterless constructor does
        /// not set a DataContext.
        /// </summary>
        public MachineLearningStartupErrorDialog(string downloadPath)
        {
            DownloadPath = downloadPath;
            DataContext = this;
            InitializeComponent();

        }

        public string DownloadPath
        {
            get { return (string)GetValue(DownloadPathProperty); }
            set { SetValue(DownloadPathProperty, value); }
        }

        /// <summary>
        /// Click handler for the XAML button; it closes the window.
        /// </summary>
        private void Close_Cklick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
