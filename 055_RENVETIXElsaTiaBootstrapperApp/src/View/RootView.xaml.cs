using System.Windows;
using System.Windows.Interop;
using RENVETIX.ElsaTia.BootstrapperApp.ViewModel;

namespace RENVETIX.ElsaTia.BootstrapperApp.View
{
    /// <summary>
    /// Interaction logic for RootView.xaml: the setup's window, showing the current step.
    /// </summary>
    public partial class RootView : Window
    {
        /// <summary>
        /// The window's handle goes to the view model for the engine's own dialogs; closing the
        /// window ends the dispatcher loop, so WixBA.Run goes on to quit the engine.
        /// </summary>
        public RootView(RootViewModel viewModel)
        {
            DataContext = viewModel;
            Closed += (sender, e) => Dispatcher.InvokeShutdown();
            InitializeComponent();
            viewModel.ViewWindowHandle = new WindowInteropHelper(this).EnsureHandle();
        }
    }
}
