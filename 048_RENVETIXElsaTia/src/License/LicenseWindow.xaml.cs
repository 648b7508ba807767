/*
 * Hosts the licensing view model in a WPF window. Both closing the window and running the close
 * command call CloseWindow on the view model, and in developer mode a right-click copies the
 * diagnostic log to the clipboard.
 */
using System;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.License.ViewModels;

namespace RENVETIX.ElsaTia.License
{
    // ReSharper disable once RedundantNameQualifier
    internal partial class LicenseWindow : System.Windows.Window
    {
        /// <summary>
        /// Null when the DataContext is not a LicenseWindowViewModel, as after the parameterless
        /// constructor.
        /// </summary>
        public LicenseWindowViewModel ViewModel => DataContext as LicenseWindowViewModel;

        internal LicenseWindow()
        {
            InitializeComponent();
        }

        internal LicenseWindow(LicenseWindowViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }

        protected override void OnClosed(EventArgs e)
        {
            // Base close handling runs before the view model is told, so the view model also hears
            // of closes that bypass the close command.
            base.OnClosed(e);

            (DataContext as LicenseWindowViewModel)?.CloseWindow();
        }

        private void CloseCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            (DataContext as LicenseWindowViewModel)?.CloseWindow();
        }

        private void CloseCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ConfirmWarningCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseRightButtonDown(e);

            if (!Developer.ShowDeveloperTools)
                return;

            // Either Ctrl or Shift alone is enough, since the test needs only one of the two
            // modifier bits set. The clipboard is cleared first so that only the log text remains.
            if ((Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) != 0)
            {
                Clipboard.Clear();
                Clipboard.SetText(DiagnosticLogger.GetCurrent().GetText(false));
            }
        }
    }
}
