/*
 * Shows a text notification that ends itself after a time set by its duration level, or stays
 * until clicked when the duration is Infinite. The countdown starts in OnOpened, so it runs from
 * when the dialog opens, not from construction. A click on the grid sets DialogResult to true, and
 * the timer sets it to false.
 */
using System;
using System.Windows;

using TextBlock = System.Windows.Controls.TextBlock;
using Timer = System.Windows.Threading.DispatcherTimer;

namespace RENVETIX.ElsaTia.UI.Internals
{
	public partial class NotificationEmbeddedDialog : EmbeddedNotificationDialog
	{
		/// <summary>
		/// Assigned before InitializeComponent and read on Loaded and in OnOpened.
		/// </summary>
		private readonly NotificationDuration Duration;

		public NotificationEmbeddedDialog()
		{
			InitializeComponent();
		}

		public NotificationEmbeddedDialog(Common.UiString text, NotificationDuration duration)
		{
			Duration = duration;

			InitializeComponent();
			Text.Text = text;

			Loaded += NotificationEmbeddedDialog_Loaded;
		}

		private void NotificationEmbeddedDialog_Loaded(object sender, RoutedEventArgs e)
		{
			// Only infinite notifications take focus; timed ones leave focus where it was.
			if (Duration == NotificationDuration.Infinite)
			{
				Focus();
			}
		}

		private void Grid_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// A click already handled elsewhere is ignored; otherwise it is marked handled so it
			// goes no further.
			if (e.Handled) return;

			e.Handled = true;
			DialogResult = true;
		}

		protected override System.Windows.Duration FadeOutDuration
		{
			get
			{
				return new System.Windows.Duration(new TimeSpan(0, 0, 0, 0, 500));
			}
		}

		protected override void OnOpened()
		{
			base.OnOpened();

			// For example, Medium gives 1250 ms. Infinite and unknown values leave 0, so no timer
			// is created.
			var duration = 0;
			switch (Duration)
			{
			case NotificationDuration.Short:
				duration = 750;
				break;
			case NotificationDuration.Medium:
				duration = 1250;
				break;
			case NotificationDuration.Long:
				duration = 3000;
				break;
			case NotificationDuration.VeryLong:
				duration = 6000;
				break;
			case NotificationDuration.Infinite:
			default:
				break;
			}
			if (duration <= 0) return;

			Timer timer = new Timer();
			timer.Tick += CloseTimer_Tick;
			timer.Interval = new TimeSpan(0, 0, 0, 0, duration);
			timer.Start();
		}

		private void CloseTimer_Tick(object sender, EventArgs e)
		{
			// The timer stops and unhooks itself on its first tick, so it fires only once.
			Timer timer = (Timer)sender;
			timer.Stop();
			timer.Tick -= CloseTimer_Tick;

			DialogResult = false;
		}

		public override string ToString()
		{
			return base.ToString() + (string)Common.UiString.Space + Text?.Text;
		}
	}
}
