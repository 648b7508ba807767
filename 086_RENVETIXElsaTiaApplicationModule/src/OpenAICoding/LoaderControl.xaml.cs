/*
 * Loading screen with two concentric ellipses and a radial progress bar, all sized from the
 * smaller of the control's width and height. On first load it hands the progress bar to its
 * LoaderControlViewModel and starts the service call. Status text reported through the progress
 * bar lands in txtStatus on the UI thread, with a fade-in. The long status text is shrunk in
 * half-point steps until it fits.
 */
using MdXaml;
using Microsoft.Web.WebView2.Core;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Loader;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    /// <summary>
    /// LoaderControl.xaml 的交互逻辑
    /// </summary>
    public partial class LoaderControl : UserControl
    {
        /// <summary>
        /// 构造
        /// </summary>
        public LoaderControl()
        {
            InitializeComponent();
            Loaded += LoaderControl_Loaded;
            Unloaded += LoaderControl_Unloaded;
            // Routes status updates raised by the progress bar to SetProgressText.
            ProgressBar.SetProgressStatusText = SetProgressText;
        }

        private void LoaderControl_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateSize();
            SizeChanged += LoaderControl_SizeChanged;
            var lcvm = DataContext as LoaderControlViewModel;
            // The progress bar is handed over before CallService, so the call can report progress
            // to it.
            if (lcvm is not null) lcvm.RadialProgress = ProgressBar;
            // Detached so a later reload does not start the service again.
            Loaded -= LoaderControl_Loaded;
            if (lcvm is not null) lcvm.CallService();
        }

        private void LoaderControl_Unloaded(object sender, RoutedEventArgs e)
        {
            SizeChanged -= LoaderControl_SizeChanged;
        }

        private void LoaderControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateSize();
        }

        private void UpdateSize()
        {
            // For example, at 200 by 300: the large ellipse is 140, the small one 98, the progress
            // bar 113, the margin 20, the status width limit 78.4 and the long status height limit
            // 49.
            var minSize = Math.Min(ActualHeight, ActualWidth);
            largeEllipse.Height = largeEllipse.Width = minSize * 0.7;
            smallEllipse.Height = smallEllipse.Width = largeEllipse.Width * 0.7;
            ProgressBar.Width = ProgressBar.Height = smallEllipse.Width + 15;
            blueRect.Margin = new Thickness(minSize * 0.1, 0, 0, minSize * 0.1);

            txtLongStatus.MaxWidth = txtStatus.MaxWidth = smallEllipse.Width * 0.8;
            txtLongStatus.MaxHeight = smallEllipse.Height * 0.5;
            AdjustFontSizeToFit(txtLongStatus);
        }

        private void AdjustFontSizeToFit(TextBlock textblock)
        {
            // Starts from the current FontSize, so each call can keep or lower it but never raise
            // it. The floor is 6.
            double fontSize = textblock.FontSize;
            double minFontSize = 6;
            string text = textblock.Text;

            Size textSize = MeasureTextSize(text, fontSize, textblock);
            while (textSize.Height > textblock.MaxHeight - 5 && fontSize > minFontSize)
            {
                fontSize -= 0.5;
                textSize = MeasureTextSize(text, fontSize, textblock);
            }

            textblock.FontSize = fontSize;
        }

        private Size MeasureTextSize(string text, double fontSize, TextBlock textblock)
        {
            var formattedText = new FormattedText(text,
                                                  System.Globalization.CultureInfo.CurrentCulture,
                                                  FlowDirection.LeftToRight,
                                                  new Typeface(textblock.FontFamily, textblock.FontStyle, textblock.FontWeight, textblock.FontStretch),
                                                  fontSize,
                                                  Brushes.Black,
                                                  VisualTreeHelper.GetDpi(this).PixelsPerDip); // Handle DPI properly

            formattedText.MaxTextWidth = textblock.MaxHeight - 5;
            return new Size(formattedText.Width, formattedText.Height);
        }

        public void SetProgressText(UiString value)
        {
            // Invoke marshals to the UI thread and waits, so callers on worker threads may use
            // this.
            this.Dispatcher.Invoke(() =>
            {
                txtStatus.Text = value;
                // If the storyboard resource is missing or cannot start, the text is still set,
                // only without the fade.
                try
                {
                    (Resources["StoryboardStatusFadeIn"] as Storyboard).Begin();
                }
                catch { }
            });
        }
    }
}
