/*
 * Coordinates a delayed progress dialog with other modal dialogs on the UI thread. ShowProgress
 * arms a shared one-second DispatcherTimer and blocks in a nested dispatcher frame until that
 * progress dialog closes. ShowDialog hides the progress dialog while another dialog is open, and
 * Dialog_Closed shows it again if its work is still running. On close, the result picks one of the
 * success, cancel or fail callbacks, and all three are then cleared.
 */
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Internals;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.UI.Framework.Windows
{
	internal class ProgressDialogHub
	{
		/// <summary>
		/// Milliseconds before a progress dialog may appear, so work that completes within a second
		/// never shows one.
		/// </summary>
		private const int ProgressDelay = 1000;

		private readonly Window MainWindow;
		private AtlasProgressDialog CurrentProgressDialog;
		private AtlasDialogBase CurrentDialog;
		private bool HideCurrentProgress = false;
		/// <summary>
		/// Holds the current tick handler so the next ShowProgress call can unsubscribe it, since
		/// each call creates a new local function.
		/// </summary>
		private EventHandler DelayedShowHandler;
		private ProjectUiSession Session { get; set; }
		private Action OnClosingAction { get; set; }
		/// <summary>
		/// These callbacks are cleared by ResetEventData after every progress dialog closes, so a
		/// caller must set them again before each ShowProgress.
		/// </summary>
		public Action<RENVETIX.ElsaTia.Common.Async.IWorker, Model.Core.WorkUnit> OnSuccessAction { get; set; }

		public Action<RENVETIX.ElsaTia.Common.Async.IWorker> OnCancelAction { get; set; }

		public Action<RENVETIX.ElsaTia.Common.Async.IWorker, Exception> OnFailAction { get; set; }

		public ProgressDialogHub(Window mainWindow, ProjectUiSession session)
		{
			MainWindow = mainWindow;
			Session = session;
		}

		public bool? ShowDialog(AtlasDialogBase dialog, Point mousePosition, Window owner = null, ApplicationUiSession applicationSession = null, ProjectUiSession projectSession = null)
		{
			if (CurrentProgressDialog != null) CurrentProgressDialog.Visibility = Visibility.Hidden;
			// With chaining, the new dialog is owned by the dialog already open rather than by the
			// given owner.
			if (CurrentDialog != null && dialog.IsModalBehaviorChained) owner = CurrentDialog;
			CurrentDialog = dialog;
			dialog.Closed += Dialog_Closed;
			var result = AtlasDialogBase.ShowDialog(dialog, new Point(-1, -1), owner, applicationSession, projectSession);
			return result;
		}

		public void ShowProgress(IWorkDialog workDialog, Window owner, Action closingAction, bool enableWindows = true)
		{
			var progressDialog = workDialog as AtlasProgressDialog;
			if (progressDialog == null) return;

			OnClosingAction = closingAction;
			if (enableWindows) progressDialog.Closing += ProgressDialog_Closing;
			progressDialog.Closed += ProgressDialog_Closed;

			// Removing the earlier call's handler before adding keeps the shared timer from holding
			// more than one handler.
			if (DelayedShowHandler != null) Timer.Tick -= DelayedShowHandler;
			DelayedShowHandler = DelayedDialogShow;
			Timer.Tick += DelayedShowHandler;
			Timer.Start();

			// On the first tick the dialog is shown only if it is not silent, not completed and
			// has an owner, and only made visible while no other dialog is open and hiding was not
			// requested.
			void DelayedDialogShow(object sender, EventArgs e)
			{
				Timer.Stop();
				if (!progressDialog.WorkSilently && !progressDialog.IsCompleted && owner != null)
				{
					CurrentProgressDialog = progressDialog;
					progressDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
					progressDialog.Owner = owner;
					progressDialog.Topmost = true;
					if (CurrentDialog == null && !HideCurrentProgress)
						progressDialog.Visibility = Visibility.Visible;
				}
			}

			try
			{
				// Blocks the caller while still pumping UI messages, until ProgressDialog_Closed
				// sets Continue to false; any exception thrown here is ignored.
				Dispatcher.PushFrame(progressDialog.DispatcherFrame);
			}
			catch { }
		}

		public void HideCurrentProgressDialog()
		{
			HideCurrentProgress = true;
			if (CurrentProgressDialog != null) CurrentProgressDialog.Visibility = Visibility.Hidden;
		}

		private void ProgressDialog_Closing(object sender, CancelEventArgs e)
		{
			if (sender is AtlasProgressDialog msgBox) msgBox.Closing -= ProgressDialog_Closing;
			OnClosingAction?.Invoke();
		}

		private DispatcherTimer _Timer;
		private DispatcherTimer Timer
		{
			get
			{
				if (_Timer == null)
				{
					_Timer = new DispatcherTimer();
					_Timer.Interval = TimeSpan.FromMilliseconds(ProgressDelay);
				}
				return _Timer;
			}

			set
			{
				_Timer = value;
			}
		}
		private void ProgressDialog_Closed(object sender, EventArgs e)
		{
			if (sender is AtlasProgressDialog msgBox)
			{
				msgBox.Closed -= ProgressDialog_Closed;
				// At most one callback runs, chosen by the dialog's Result, and none runs if the
				// matching callback is null.
				if (msgBox.Result == ProgressResult.Success && OnSuccessAction != null) OnSuccessAction(msgBox.Worker, msgBox.WorkUnit);
				else if (msgBox.Result == ProgressResult.Canceled && OnCancelAction != null) OnCancelAction(msgBox.Worker);
				else if (msgBox.Result == ProgressResult.Failed && OnFailAction != null) OnFailAction(msgBox.Worker, msgBox.ProcessError);

				msgBox.ResetEventData();
				if (CurrentProgressDialog == msgBox) CurrentProgressDialog = null;
				Timer.Stop();
				msgBox.DispatcherFrame.Continue = false;
			}
			ResetEventData();
		}

		private void Dialog_Closed(object sender, EventArgs e)
		{
			// CurrentDialog is cleared only when the sender is an AtlasDialog and is the dialog
			// being tracked.
			if (sender is AtlasDialog msgBox && CurrentDialog == msgBox) CurrentDialog = null;
			if (CurrentProgressDialog != null && !CurrentProgressDialog.IsCompleted)
				CurrentProgressDialog.Visibility = Visibility.Visible;
		}

		private void ResetEventData()
		{
			OnSuccessAction = null;
			OnCancelAction = null;
			OnFailAction = null;
		}
	}
}
