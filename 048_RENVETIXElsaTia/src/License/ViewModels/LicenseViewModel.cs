/*
 * Base for every license window page: it carries the page title with change notification, the
 * owning window model, and the ModalUiOperation that a page completes to end its modal wait. It
 * also opens links in the default browser and, when that fails, puts the link on the clipboard and
 * shows a message so the user can paste it elsewhere.
 */
using System;
using System.ComponentModel;
using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using SecureClipboard = RENVETIX.ElsaTia.Common.SecureClipboard;

using static RENVETIX.ElsaTia.Common.StringExtensions;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal class LicenseViewModel : DependencyObject, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private string _Title;

        public string Title
        {
            get => _Title;
            set
            {
                // Compared before storing so PropertyChanged fires only on a real change; setting
                // the same title twice raises it once.
                var changed = (_Title != value);
                _Title = value;
                if (changed)
                {
                    OnPropertyChanged("Title");
                }
            }
        }

        internal LicenseWindowViewModel Parent
        {
            get;
        }

        internal ModalUiOperation ModalUiOperation
        {
            get;
        }

        internal LicenseViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation)
        {
            Parent = parent;
            ModalUiOperation = modalUiOperation;
        }

        /// <summary>
        /// Hook called by LicenseWindowViewModel when this page is replaced as its content; the
        /// base does nothing.
        /// </summary>
        internal virtual void Release()
        {
        }

        internal void OpenInWebBrowser(Uri uri) => OpenInWebBrowser(uri.ToString());

        internal void OpenInWebBrowser(string urlString)
        {
            // Only a Win32Exception switches to the clipboard fallback; any other exception
            // reaches the caller.
            try
            {
                StartExternalApplication.OpenFileOrUrl(urlString, false);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                ShowCopyUrlToClipboardMessageOnFailure(urlString);
            }
        }

        private void ShowCopyUrlToClipboardMessageOnFailure(string urlString)
        {
            // This can happen when there is no standard web browser and/or ShellExecute is disabled.
            SecureClipboard.Clear();
            // The URL is placed on the clipboard before the message box opens, so the user can
            // paste it while the box is shown.
            SecureClipboard.SetText(urlString);
            var message = LicenseViewModel__Failed_to_open_web_browser.UiString();
            var caption = LicenseViewModel__Could_not_detect_your_standard_web_browser〳Newline〵〳Newline〵The_required_internet.UiString();
            MessageBox.Show(caption, message);
        }
    }
}
