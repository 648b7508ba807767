/*
 * Wraps an optional work client so export code can report progress and status without its own null
 * checks, and every call does nothing when no client is present. SetProgress remembers the last
 * main status so that ExtendStatusText can add a suffix to it without losing it.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export
{
	public class ProgressClient
	{
		public IWorkClient AsyncClient { get; }
		public bool IsCanceled => AsyncClient?.IsCanceled ?? false;

		private string CurrentMainStatus;

		public ProgressClient(IWorkClient asyncClient)
		{
			AsyncClient = asyncClient;
		}

		public void SetProgress(double value, double total, string statusText)
		{
			if (AsyncClient == null)
				return;

			// A total of zero or less hides the bar, and SetStatusText relies on this by passing 0
			// and 0.
			if (total > 0)
			{
				AsyncClient.IsProgressVisible = true;
				AsyncClient.SetProgress(0, total, value);
			}
			else
			{
				AsyncClient.IsProgressVisible = false;
			}

			SetAsyncClientStatusText(statusText);
			CurrentMainStatus = statusText;
		}

		public void IncrementProgress()
		{
			if (AsyncClient != null)
				AsyncClient.SetProgress(AsyncClient.ProgressValue + 1);
		}

		public void SetStatusText(string statusText)
		{
			SetProgress(0, 0, statusText);
		}

		public void ExtendStatusText(Func<string> additionalStatusAction)
		{
			if (AsyncClient == null)
				return;

			// For example, main status "Exporting" with suffix "3 of 10" shows "Exporting - 3 of
			// 10". The suffix delegate is only invoked when a client exists.
			string extendedStatus = "{0} - {1}".NlsNeutral().FormatWith(CurrentMainStatus ?? string.Empty, additionalStatusAction.Invoke());
			SetAsyncClientStatusText(extendedStatus);
		}

		private void SetAsyncClientStatusText(string statusText)
		{
			if (AsyncClient == null)
				return;

			AsyncClient.StatusText = (UiString)(statusText ?? string.Empty);
		}
	}
}
