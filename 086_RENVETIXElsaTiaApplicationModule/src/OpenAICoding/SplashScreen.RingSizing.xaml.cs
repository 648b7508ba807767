/*
 * Sizes three nested rotating grids to the control's smaller dimension and moves an ellipse grid
 * with them, recomputing on every resize between Loaded and Unloaded.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    /// <summary>
    /// Interaction logic for SplashScreen.xaml
    /// </summary>
    public partial class SplashScreen : UserControl
    {
        public SplashScreen()
        {
            InitializeComponent();
            this.Loaded += SplashScreen_Loaded;
            this.Unloaded += SplashScreen_Unloaded;
        }

        private void SplashScreen_Unloaded(object sender, RoutedEventArgs e)
        {
            this.SizeChanged -= SplashScreen_SizeChanged;
        }

        private void SplashScreen_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateSize();
            this.SizeChanged += SplashScreen_SizeChanged;
            // The handler unhooks itself, so the first sizing and the SizeChanged subscription
            // happen only once.
            this.Loaded -= SplashScreen_Loaded;
        }

        private void SplashScreen_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateSize();
        }

        private void UpdateSize()
        {
            // For a 400 by 300 control, size is 300: gridRotate3 becomes 300, gridRotate2 210 and
            // gridRotate 126, and the ellipse margin is -20 on the left and -360 on top.
            double size = Math.Min(ActualHeight, ActualWidth);
            gridRotate3.Height = gridRotate3.Width = size;
            gridRotate2.Height = gridRotate2.Width = gridRotate3.Height * 0.7;
            gridRotate.Height = gridRotate.Width = gridRotate2.Height * 0.6;
            gridEllipse.Margin = new Thickness(-20, -size * 1.2, 0, 0);
        }
    }
}
