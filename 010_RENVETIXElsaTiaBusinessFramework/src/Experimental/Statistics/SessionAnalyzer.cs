/*
 * Runs a per-project background analysis once a project needs it, and can be cut short when the
 * session closes. Whether it runs depends on the application version stored in a shared project
 * setting. Analyze holds AbortEvent unsignaled while working, and Session_Closing sets the abort
 * flag and waits briefly for that event. Every abort condition surfaces as an AbortException,
 * which Analyze swallows.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Experimental.Statistics
{
	internal class SessionAnalyzer
	{
		private static readonly StringSettingDefinition LastCheckedDef = new StringSettingDefinition(
			new Guid("{926E0BC0-F1A1-48AC-AB7E-40EF3519A46F}".NlsNeutral()),
			string.Empty);

		private static readonly ProjectSetting<string> LastCheckedSetting = new SharedProjectSetting<string>(LastCheckedDef);

		/// <summary>
		/// Stored versions below this one, or missing or unparsable ones, cause a new analysis run.
		/// </summary>
		private static readonly Version MinimumVersion = new Version(8, 3, 19);

		private readonly AnalyzerService Owner;
		private readonly ProjectSession Session;
		/// <summary>
		/// Volatile because the closing handler writes it on one thread while the worker reads it
		/// on another.
		/// </summary>
		private volatile bool Abort;
		/// <summary>
		/// Signaled whenever no analysis is running, so a close with no analysis in progress does
		/// not wait.
		/// </summary>
		private readonly System.Threading.ManualResetEvent AbortEvent = new System.Threading.ManualResetEvent(true); // Initially signaled

		public SessionAnalyzer(AnalyzerService owner, ProjectSession session)
		{
			this.Owner = owner;
			this.Session = session;
			session.Closing += Session_Closing;
		}

		private void Session_Closing(object sender, CloseProjectSessionEventArgs e)
		{
			this.Abort = true;
			// Waits at most one second; if the worker has not stopped by then, closing goes ahead
			// anyway.
			this.AbortEvent.WaitOne(1000);
		}

		private void CheckAbort()
		{
			// A missing session or one that is no longer open counts the same as an explicit
			// abort.
			if (this.Owner.Abort || this.Abort || this.Session == null || this.Session.State != SessionState.Open)
			{
				throw new AbortException();
			}
		}

		public void Analyze()
		{
			// The finally block signals the event again on every exit, so a waiting close is
			// released even after an abort or an error.
			try
			{
				this.AbortEvent.Reset();
				this.AnalyzeWorker();
			}
			catch (AbortException)
			{
			}
			finally
			{
				this.AbortEvent.Set();
			}
		}

		private void AnalyzeWorker()
		{
			this.CheckAbort();
			if (!this.ShouldAnalyze())
				return;

			this.CheckAbort();

			try
			{
				this.AnalyzeMedia();
			}
			catch (Exception)
			{
				// ignored
			}
		}

		private bool ShouldAnalyze()
		{
			this.CheckAbort();

			try
			{
				var lastCheckedString = this.Session.GetSetting(LastCheckedSetting);
				// Example: "8.3.18" parses below 8.3.19, so the analysis runs; "" fails to parse
				// and leaves lastChecked null, so it runs; "8.4" compares above 8.3.19 (minor 4 >
				// 3), so it is skipped.
				Version.TryParse(lastCheckedString, out var lastChecked);
				if (lastChecked != null && lastChecked >= MinimumVersion)
					return false;

				// The current version is written before the analysis runs, so a run that is
				// aborted or fails is not retried while that version is at least 8.3.19.
				this.Session.SetSetting(LastCheckedSetting, ApplicationInformation.VersionString);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void AnalyzeMedia()
		{
			// Five 900 ms waits take about 4.5 seconds in all; each wait is shorter than the
			// one-second close wait, so a sleeping worker normally reaches CheckAbort within it.
			for (var i = 0; i < 5; i++)
			{
				System.Threading.Thread.Sleep(900);

				this.CheckAbort();
			}
		}

		private class AbortException : Exception
		{
			public AbortException() { }
			public AbortException(string message) : base(message) { }
			public AbortException(string message, Exception inner) : base(message, inner) { }
		}
	}
}
