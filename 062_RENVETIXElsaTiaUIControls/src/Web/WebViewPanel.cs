using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;

namespace RENVETIX.ElsaTia.UI.Controls.Web
{
    /// <summary>
    /// Holds a web view. The web view is a native window drawn above every WPF element in its
    /// place, so popups, menus and dialogs over it would be hidden: while <see cref="FixAirspace"/>
    /// is set, the panel shows a picture of the page instead of the web view.
    /// </summary>
    public class WebViewPanel : Border
    {
        public static readonly DependencyProperty FixAirspaceProperty =
            DependencyProperty.Register(nameof(FixAirspace), typeof(bool), typeof(WebViewPanel),
                new PropertyMetadata(false, OnFixAirspaceChanged));

        public bool FixAirspace
        {
            get => (bool)GetValue(FixAirspaceProperty);
            set => SetValue(FixAirspaceProperty, value);
        }

        private static void OnFixAirspaceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((WebViewPanel)d).UpdateAirspace();
        }

        /// <summary>
        /// Takes the picture first and hides the web view only when it is there, so the panel never
        /// shows an empty area; a change back before the picture is done keeps the web view.
        /// </summary>
        private async void UpdateAirspace()
        {
            if (Child is not WebView2 webView)
            {
                return;
            }

            if (!FixAirspace)
            {
                webView.Visibility = Visibility.Visible;
                Background = null;
                return;
            }

            if (webView.CoreWebView2 != null)
            {
                var stream = new MemoryStream();
                await webView.CoreWebView2.CapturePreviewAsync(CoreWebView2CapturePreviewImageFormat.Png, stream);
                stream.Position = 0;
                var image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                image.Freeze();
                if (!FixAirspace)
                {
                    return;
                }
                Background = new ImageBrush(image) { Stretch = Stretch.Fill };
            }

            webView.Visibility = Visibility.Hidden;
        }
    }
}
