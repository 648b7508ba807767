/*
 * Shows a short notification window over an owner window, then fades it out and closes it after a
 * delay set by NotificationDuration, or when Escape is pressed. Show makes the window visible only
 * for an open ICloseAwareWindow owner. On load the size limits are scaled by the zoom factor, the
 * window is placed centred near the owner's bottom edge, and a timed wait starts the fade. The
 * fade storyboard and its target border are looked up when the template is applied.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Utilities;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public partial class AtlasNotificationDialog : Window
    {
        private NotificationDuration Duration { get; set; }

        public string Notification
        {
            get { return (string)base.GetValue(NotificationProperty); }
            set { base.SetValue(NotificationProperty, value); }
        }

        public AtlasNotificationDialog()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty NotificationProperty = DependencyProperty.Register(
            nameof(Notification),
            typeof(string),
            typeof(AtlasNotificationDialog),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// With any other owner, or one that is already closed, the window is created but never
        /// shown. When shown, it does not take focus and stays above other windows.
        /// </summary>
        public static void Show(string notification, NotificationDuration duration, Window owner)
        {
            var window = new AtlasNotificationDialog()
            {
                Notification = notification,
                Duration = duration,
            };

            if (owner is ICloseAwareWindow { IsClosed: false })
            {
                window.Owner = owner;
                window.ShowActivated = false;
                window.Topmost = true;
                window.Visibility = Visibility.Visible;
            }
        }

        private const double OwnerBottomOffset = 36;

        private Border? MainBorder;
        private Storyboard? FadeOutStoryboard;

        /// <summary>
        /// FindResource throws when the resource key is missing, while a missing template part
        /// leaves MainBorder null.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            MainBorder = this.Template?.FindName(nameof(MainBorder).NlsNeutral(), this) as Border;
            FadeOutStoryboard = FindResource(nameof(FadeOutStoryboard).NlsNeutral()) as Storyboard;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.Handled)
            {
                return;
            }
            
            if (e.Key == Key.Escape)
            {
                FadeOutAndClose();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Works in device-independent units by dividing screen pixels by the DPI scale. The window
        /// is centred horizontally on the owner and sits 36 above the owner's bottom edge, capped
        /// by bottom so it stays within the work area. Example at scale 1.5: an owner top of 300
        /// pixels becomes 200; owner height 600 and own height 80 give y = 684; a 1440-pixel work
        /// area gives bottom = 844, so y stays 684.
        /// </summary>
        private Point FindOwnerRelativePosition()
        {
            var screen = Screen.FromWindow(Owner);
            var workArea = screen.WorkingArea;
            var xScale = screen.DpiScale.DpiScaleX;
            var yScale = screen.DpiScale.DpiScaleY;
            var bottom = (workArea.Bottom / yScale) - ActualHeight - OwnerBottomOffset;

            var ownerDevicePoint = Owner.PointToScreen(new Point(0, 0));
            ownerDevicePoint.X /= xScale;
            ownerDevicePoint.Y /= yScale;

            var x = ownerDevicePoint.X + (Owner.ActualWidth / 2) - (ActualWidth / 2);
            var y = MathExtensions.AtMost(ownerDevicePoint.Y + Owner.RenderSize.Height - RenderSize.Height - OwnerBottomOffset, bottom);

            return new Point(x, y);
        }

        /// <summary>
        /// Without the storyboard nothing happens and the window stays open. With it, Close is
        /// queued on the dispatcher once the fade completes.
        /// </summary>
        private void FadeOutAndClose()
        {
            if (FadeOutStoryboard is { })
            {
                FadeOutStoryboard.Completed += (_, __) => Dispatcher.InvokeAsync(() => this.Close());
                MainBorder.BeginStoryboard(FadeOutStoryboard);
            }
        }

        /// <summary>
        /// With no owner the window is centred on the screen. The wait runs through Task.Run, and
        /// the fade is started after it through ContinueOnCurrentThreadWith.
        /// </summary>
        private void Notification_Loaded(object sender, RoutedEventArgs e)
        {
            ApplyCurrentZoomFactor();

            if (Owner == null)
            {
                this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            else
            {
                this.WindowStartupLocation = WindowStartupLocation.Manual;
                SetPosition();
            }

            Task.Run(async () => await Task.Delay(DurationToMilliseconds(Duration)))
                .ContinueOnCurrentThreadWith(_ => FadeOutAndClose());
        }

        private void SetPosition()
        {
            var position = FindOwnerRelativePosition();
            this.Left = position.X;
            this.Top = position.Y;
        }

        /// <summary>
        /// Scales the limits in place, so MaxWidth 400 at zoom 1.25 becomes 500. Default infinite
        /// maxima and zero minima stay unchanged.
        /// </summary>
        private void ApplyCurrentZoomFactor()
        {
            var zoomFactor = AccessibilityZoomManager.Current.CurrentZoomFactor;
            this.MaxWidth *= zoomFactor;
            this.MaxHeight *= zoomFactor;
            this.MinWidth *= zoomFactor;
            this.MinHeight *= zoomFactor;
        }

        /// <summary>
        /// Values not listed map to int.MaxValue milliseconds, about 24.8 days, so such a
        /// notification stays until Escape is pressed.
        /// </summary>
        private static int DurationToMilliseconds(NotificationDuration duration) => duration switch
        {
            NotificationDuration.Quick => 750,
            NotificationDuration.Short => 1250,
            NotificationDuration.Medium => 3000,
            NotificationDuration.Long => 6000,
            _ => int.MaxValue
        };
    }
}
