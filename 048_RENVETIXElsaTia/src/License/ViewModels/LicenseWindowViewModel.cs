/*
 * Holds the page shown in the license window and switches between pages. Navigate replaces
 * CurrentContent, and the property's change callback releases the page being replaced; CloseWindow
 * ends the wait by completing the current page's ModalUiOperation.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal class LicenseWindowViewModel : DependencyObject, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        internal LicenseViewModel CurrentContent
        {
            set => SetValue(CurrentContentProperty, value);
            get => (LicenseViewModel)GetValue(CurrentContentProperty);
        }

        internal static readonly DependencyProperty CurrentContentProperty = DependencyProperty.Register("CurrentContent", typeof(LicenseViewModel), typeof(LicenseWindowViewModel), new PropertyMetadata(null, CurrentContentProperty_Changed));
        private static void CurrentContentProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // WPF calls this only when the value actually changes, so navigating to the page
            // already shown does not release it, and the first page set has no old value to
            // release.
            if (e.OldValue != null)
            {
                ((LicenseViewModel)e.OldValue).Release();
            }
        }

        internal void CloseWindow()
        {
            // Does nothing when there is no current content or the content has no operation.
            CurrentContent?.ModalUiOperation?.Complete();
        }

        internal void Navigate(LicenseViewModel model)
        {
            CurrentContent = model;
        }

        internal static readonly DependencyProperty CloseCommandProperty = DependencyProperty.Register("CloseCommand", typeof(GenericCommand), typeof(LicenseWindowViewModel), new PropertyMetadata(null));

        internal GenericCommand CloseCommand
        {
            set => SetValue(CloseCommandProperty, value);
            get => (GenericCommand)GetValue(CloseCommandProperty);
        }
    }
}
