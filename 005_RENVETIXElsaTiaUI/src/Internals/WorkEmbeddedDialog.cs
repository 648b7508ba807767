/*
 * Progress dialog driven by background work through the work-client interfaces. Worker threads
 * write status text, progress range and value, cancel enablement and progress visibility into
 * plain fields with Interlocked or Volatile calls, and raise a matching changed flag. A dispatcher
 * timer on the UI thread polls every 200 ms and copies only the flagged values into the controls.
 * A cancel from the button, from Escape or from closing the window sets a flag that SetProgress
 * returns to the worker. The async callbacks raise Succeeded, Canceled or Failed on the
 * dispatcher, then set DialogResult.
 */
using System;
using System.Threading;
using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.Core;

using Image = System.Windows.Controls.Image;
using TextBlock = System.Windows.Controls.TextBlock;
using Timer = System.Windows.Threading.DispatcherTimer;

using CancelEventHandler = System.ComponentModel.CancelEventHandler;

namespace RENVETIX.ElsaTia.UI.Internals
{
	public partial class WorkEmbeddedDialog : EmbeddedDialog,
		IWorkDialog
	{
		public WorkEmbeddedDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Every changed flag starts at 1, so the UpdateProperties call after InitializeComponent
		/// pushes all initial values to the controls. Cancel stays disabled (0) until a worker
		/// enables it, even when isCancelable is true. An empty caption makes the dialog work
		/// silently.
		/// </summary>
		public WorkEmbeddedDialog(UiString caption, UiString text, bool isCancelable, Func<bool> isOwnerClosed)
		{
			IsOwnerClosed = isOwnerClosed;

			// The timer is created here but started only on Loaded and stopped in OnClosed.
			UpdateTimer = new Timer();
			UpdateTimer.Tick += UpdateTimer_Tick;
			UpdateTimer.Interval = new TimeSpan(0, 0, 0, 0, 200);

			_IsCancelable        = isCancelable;
			IsCancelEnabled        = 0;
			IsCancelEnabledChanged = 1;
			_IsCanceled          = false;
			IsProgressVisible        = 0;
			IsProgressVisibleChanged = 1;
			ProgressMaximum        = 100.0;
			ProgressMaximumChanged = 1;
			ProgressMinimum        = 0.0;
			ProgressMinimumChanged = 1;
			ProgressValue        = 0.0;
			ProgressValueChanged = 1;
			_StatusText        = text;
			_WorkSilently = string.IsNullOrEmpty(caption);
			StatusTextChanged = 1;

			InitializeComponent();
			Caption.Text = caption;

			if (isCancelable)
			{
				ButtonContainer.Visibility = Visibility.Visible;
			}
			else
			{
				ButtonContainer.Visibility = Visibility.Collapsed;
			}

			UpdateProperties();

			Loaded += WorkEmbeddedDialog_Loaded;
		}

		protected override TimeSpan FadeInDelay
		{
			get
			{
				return new TimeSpan(0, 0, 1);
			}
		}

		/// <summary>
		/// Turns the progress image in 12 discrete steps of 30 degrees, one every 1000/12 ≈ 83 ms,
		/// repeating forever. For example, frame 3 sets 3*360/12 = 90 degrees at 250 ms.
		/// </summary>
		private void WorkEmbeddedDialog_Loaded(object sender, RoutedEventArgs e)
		{
			const double oneSecond = 1000;

			var animation = new System.Windows.Media.Animation.DoubleAnimationUsingKeyFrames();
			animation.Duration    = new Duration(TimeSpan.FromMilliseconds(oneSecond));
			animation.AutoReverse = false;
			animation.RepeatBehavior = System.Windows.Media.Animation.RepeatBehavior.Forever;
			for (var frame = 0; frame < 12; ++frame)
			{
				animation.KeyFrames.Add(new System.Windows.Media.Animation.DiscreteDoubleKeyFrame(frame * 360 / 12, System.Windows.Media.Animation.KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(frame * oneSecond / 12))));
			}

			ProgressImageRotation.BeginAnimation(System.Windows.Media.RotateTransform.AngleProperty, animation);

			UpdateTimer.Start();
		}

		protected override void OnClosed()
		{
			base.OnClosed();

			if (UpdateTimer != null) UpdateTimer.Stop();
		}

		private void UpdateTimer_Tick(object sender, EventArgs e)
		{
			UpdateProperties();
		}

		/// <summary>
		/// Runs on the UI thread. Each line applies the latest field value only when its flag is
		/// set.
		/// </summary>
		private void UpdateProperties()
		{
			IfChanged(ref IsProgressVisibleChanged, self => { self.ProgressBar.Visibility = (Volatile.Read(ref self.IsProgressVisible) == 0 ? Visibility.Hidden : Visibility.Visible); });
			IfChanged(ref ProgressMinimumChanged,   self => { self.ProgressBar.Minimum = Volatile.Read(ref self.ProgressMinimum); });
			IfChanged(ref ProgressMaximumChanged,   self => { self.ProgressBar.Maximum = Volatile.Read(ref self.ProgressMaximum); });
			IfChanged(ref ProgressValueChanged,     self => { self.ProgressBar.Value = Volatile.Read(ref self.ProgressValue); });
			IfChanged(ref IsCancelEnabledChanged,  self => { self.ButtonCancel.IsEnabled = (Volatile.Read(ref self.IsCancelEnabled) != 0); });
			IfChanged(ref StatusTextChanged,    self => { self.Text.Text = Volatile.Read(ref self._StatusText); });
		}

		/// <summary>
		/// Escape is consumed even when Cancel ignores it.
		/// </summary>
		protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e)
		{
			if (e.Key == System.Windows.Input.Key.Escape)
			{
				Cancel();
				e.Handled = true;
			}
			else
			{
				base.OnPreviewKeyDown(e);
			}
		}

		private void ButtonCancel_Click(object sender, RoutedEventArgs e)
		{
			Cancel();
		}

		/// <summary>
		/// Ignored when there is no Cancel button or cancel is currently disabled. Otherwise it
		/// marks the work canceled and disables the button, so a second cancel returns early.
		/// </summary>
		private void Cancel()
		{
			if (!_IsCancelable)
			{
				return;
			}

			if (Volatile.Read(ref IsCancelEnabled) == 0)
			{
				return;
			}

			_IsCanceled        = true;
			SetFieldValue(false, ref IsCancelEnabled, ref IsCancelEnabledChanged);
		}

		#region IWorkDialog Interface Members
		/// <summary>
		/// A dialog without a caption works silently (as the progress dialog does).
		/// </summary>
		bool IWorkClient.WorkSilently => _WorkSilently;

		private readonly bool _WorkSilently;

		UiString IWorkClient.StatusText
		{
			get
			{
				return (UiString)Volatile.Read(ref _StatusText);
			}
			set
			{
				SetFieldValue(value, ref _StatusText, ref StatusTextChanged);
			}
		}

		bool IWorkClientBase.IsCancelable
		{
			get
			{
				return _IsCancelable;
			}
		}

		bool IWorkClientBase.IsCancelEnabled
		{
			get
			{
				return Volatile.Read(ref IsCancelEnabled) != 0;
			}
			set
			{
				if (!_IsCancelable)
				{
					throw new InvalidOperationException("Cannot set IsCancelEnabled property because the progress dialog is not cancel-able, i.e. it has no Cancel button.".NlsNeutral());
				}
				SetFieldValue(value, ref IsCancelEnabled, ref IsCancelEnabledChanged);
			}
		}

		bool IWorkClientBase.IsCanceled
		{
			get
			{
				return Volatile.Read(ref _IsCanceled);
			}
		}

		bool IWorkClientBase.IsProgressVisible
		{
			get
			{
				return Volatile.Read(ref IsProgressVisible) != 0;
			}
			set
			{
				SetFieldValue(value, ref IsProgressVisible, ref IsProgressVisibleChanged);
			}
		}

		/// <summary>
		/// Returns the canceled flag, so the worker learns of a cancel through its own progress
		/// calls.
		/// </summary>
		bool IWorkClientBase.SetProgress(double value)
		{
			SetFieldValue(value, ref ProgressValue, ref ProgressValueChanged);
			return Volatile.Read(ref _IsCanceled);
		}

		bool IWorkClientBase.SetProgress(double min, double max, double value)
		{
			SetFieldValue(min, ref ProgressMinimum, ref ProgressMinimumChanged);
			SetFieldValue(max, ref ProgressMaximum, ref ProgressMaximumChanged);
			SetFieldValue(value, ref ProgressValue, ref ProgressValueChanged);
			return Volatile.Read(ref _IsCanceled);
		}

		double IWorkClientBase.ProgressMinimum
		{
			get
			{
				return Volatile.Read(ref ProgressMinimum);
			}
		}

		double IWorkClientBase.ProgressMaximum
		{
			get
			{
				return Volatile.Read(ref ProgressMaximum);
			}
		}

		double IWorkClientBase.ProgressValue
		{
			get
			{
				return Volatile.Read(ref ProgressValue);
			}
		}
		#endregion

		/// <summary>
		/// Exchange stores the new value and returns the old one. The flag is raised only on a real
		/// change, so repeating the same value causes no UI update.
		/// </summary>
		private void SetFieldValue(double value, ref double field, ref int changed)
		{
			var original = System.Threading.Interlocked.Exchange(ref field, value);
			if (original != value) Volatile.Write(ref changed, 1);
		}

		private void SetFieldValue(bool value, ref int field, ref int changed)
		{
			// Booleans are stored as int 0/1 so Interlocked.Exchange can be used on them.
			var original = (System.Threading.Interlocked.Exchange(ref field, value ? 1 : 0) != 0);
			if (original != value) Volatile.Write(ref changed, 1);
		}

		private void SetFieldValue(string value, ref string field, ref int changed)
		{
			var original = System.Threading.Interlocked.Exchange(ref field, value);
			if (original != value) Volatile.Write(ref changed, 1);
		}

		/// <summary>
		/// Resets the flag to 0 after the action, and only if it still holds the value read before
		/// it.
		/// </summary>
		private void IfChanged(ref int changedField, Action<WorkEmbeddedDialog> action)
		{
			var changed = Volatile.Read(ref changedField);
			if (changed != 0)
			{
				action(this);
				System.Threading.Interlocked.CompareExchange(ref changedField, 0, changed);
			}
		}

		/* --- Asynchronous Work Done Handling --- */

		public event EventHandler<SucceededEventArgs> Succeeded;

		/// <summary>
		/// The handler is read once into a local, then invoked synchronously on the dispatcher
		/// thread before DialogResult is set.
		/// </summary>
		void IExecuteAsynchronouslyClient<WorkUnit>.OnSuccess(IWorker worker, WorkUnit result)
		{
			var evt = Volatile.Read(ref Succeeded);
			if (evt != null)
			{
				var args = new SucceededEventArgs(worker, result);
				Dispatcher.Invoke(new Action(() => evt.Invoke(this, args)));
			}

			DialogResult = true;
		}

		public event EventHandler<CanceledEventArgs> Canceled;

		void IExecuteAsynchronouslyClient<WorkUnit>.OnCancel(IWorker worker)
		{
			var evt = Volatile.Read(ref Canceled);
			if (evt != null)
			{
				var args = new CanceledEventArgs(worker);
				Dispatcher.Invoke(new Action(() => evt.Invoke(this, args)));
			}

			DialogResult = false;
		}

		public event EventHandler<FailedEventArgs> Failed;

		/// <summary>
		/// If the IsOwnerClosed callback says the owner is closed, the error is neither raised nor
		/// reported. Without a Failed subscriber, the error goes to ExceptionReporter wrapped as an
		/// AsyncException.
		/// </summary>
		void IExecuteAsynchronouslyClient<WorkUnit>.OnError(IWorker worker, Exception error)
		{
			if ((IsOwnerClosed != null) && IsOwnerClosed())
			{
				DialogResult = false;
				return;
			}

			var evt = Volatile.Read(ref Failed);
			if (evt != null)
			{
				var args = new FailedEventArgs(worker, error);
				Dispatcher.Invoke(new Action(() => evt.Invoke(this, args)));
			}
			else
			{
				ExceptionReporter.ReportException(AsyncException.FromException(error));
			}

			DialogResult = false;
		}

		public override string ToString()
		{
			return base.ToString() + "-".NlsNeutral() + Caption.Text + "-".NlsNeutral() + Text.Text;
		}

		/// <summary>
		/// Combines the measured size with LastSize through AtLeast, then applies AtMost only for
		/// finite constraint dimensions.
		/// </summary>
		protected override Size MeasureOverride(Size constraint)
		{
			var designSize = base.MeasureOverride(constraint);

			var width  = designSize.Width.AtLeast(LastSize.Width);
			var height = designSize.Height.AtLeast(LastSize.Height);
			if (!double.IsInfinity(constraint.Width))  width  = width.AtMost(constraint.Width);
			if (!double.IsInfinity(constraint.Height)) height = height.AtMost(constraint.Height);

			return new Size(width, height);
		}

		protected override Size ArrangeOverride(Size arrangeBounds)
		{
			var arrangeSize = base.ArrangeOverride(arrangeBounds);
			// LastSize is updated from each arranged size through AtLeast, so MeasureOverride sees
			// every earlier arrangement.
			LastSize = new Size(LastSize.Width.AtLeast(arrangeSize.Width), LastSize.Height.AtLeast(arrangeSize.Height));
			return arrangeSize;
		}

		/// <summary>
		/// Window closing is passed on as a cancel request before returning true.
		/// </summary>
		protected internal override bool OnWindowClosing()
		{
			Cancel();
			return true;
		}

		/// <summary>
		/// May be null; OnError checks for this before calling it.
		/// </summary>
		private readonly Func<bool> IsOwnerClosed;

		/* --- Work --- */
		private Timer UpdateTimer;

		/// <summary>
		/// Shared between worker threads and the UI thread. Each value has an int changed flag that
		/// UpdateProperties clears once it has applied the value.
		/// </summary>
		private   string _StatusText;
		private        int StatusTextChanged;

		private readonly bool _IsCancelable;
		private        int IsCancelEnabled;
		private        int IsCancelEnabledChanged;
		private        bool _IsCanceled;

		private        int IsProgressVisible;
		private        int IsProgressVisibleChanged;
		private        double ProgressMinimum;
		private        int ProgressMinimumChanged;
		private        double ProgressMaximum;
		private        int ProgressMaximumChanged;
		private        double ProgressValue;
		private        int ProgressValueChanged;

		public Size LastSize;
	}
}
