/*
 * Sends telemetry through a lazily created Application Insights client, either directly on the
 * caller's thread or through a queue drained by background tasks. Direct calls pass through the
 * global SendTelemetry check and a null-client check, and any failure is swallowed. Queued actions
 * take the same path when a worker runs them. FlushAsyncQueue lets a caller drain the queue
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.Extensibility.Implementation;

namespace RENVETIX.ElsaTia.Common.Telemetry
{
	/// <inheritdoc />
	public class ApplicationInsightTelemetry
	{
		private TelemetryClient TelemetryClient => _TelemetryClient.Value;

		private readonly Lazy<TelemetryClient> _TelemetryClient;
		private readonly Queue<Action<TelemetryClient>> AsyncActions = new Queue<Action<TelemetryClient>>();

		public ApplicationInsightTelemetry()
		{
			// The client is built on first use; Lazy's default mode runs the factory once even
			// under concurrent access.
			_TelemetryClient = new Lazy<TelemetryClient>(InitializeTelemetryClient);
		}

		private TelemetryClient InitializeTelemetryClient()
		{
			var telemetryClient = new TelemetryClient(new TelemetryConfiguration
			{
				TelemetryInitializers =
				{
					new ApplicationInsightTelemetryInitializer()
				}
			});

			TelemetryDebugWriter.IsTracingDisabled = true;
			try
			{
				return telemetryClient;
			}
			catch(Exception)
			{
				return null;
			}
		}

		/// <inheritdoc />
		public void AccessTelemetryClient(Action<TelemetryClient> action, bool ignoreParameters = false)
		{
			if(action == null)
				return;

			try
			{
				// With ignoreParameters true, the action runs even when the global setting
				// disables telemetry.
				if(!ignoreParameters && !GlobalParameters.Current.SendTelemetry)
					return;

				if(TelemetryClient == null)
					return;

				action(TelemetryClient);
			}
			catch
			{
				// ignoring as nothing else to do
			}
		}

		/// <inheritdoc />
		public void AsyncAccessTelemetryClient(Action<TelemetryClient> action)
		{
			if(action == null)
				return;

			lock(AsyncActions)
			{
				AsyncActions.Enqueue(action);
				// A worker is started only when the queue goes from empty to one item; later items
				// wait for the running chain.
				if(AsyncActions.Count == 1)
					Task.Run(ExecuteSingleAsyncTask);
			}
		}

		/// <summary>
		/// Used in <see cref="AsyncAccessTelemetryClient"/>.
		/// </summary>
		private void ExecuteSingleAsyncTask()
		{
			Action<TelemetryClient> action;
			lock(AsyncActions)
				action = AsyncActions.Count == 0 ? null : AsyncActions.Dequeue();

			try
			{
				AccessTelemetryClient(action);
			}
			finally
			{
				// Each worker runs one action, then schedules the next worker while items remain.
				lock(AsyncActions)
					if(AsyncActions.Count > 0)
						Task.Run(ExecuteSingleAsyncTask);
			}
		}

		/// <summary>
		/// Calling the TelemetryClient methods is potentially slow, so they are outsourced to an asynchronous queue.
		/// In critical situations, this method allows to execute the remaining telemetry in that queue.
		/// </summary>
		/// <param name="maxMilliseconds">Stop after this many milliseconds.</param>
		public void FlushAsyncQueue(int maxMilliseconds = int.MaxValue)
		{
			DateTime startTime = DateTime.Now;
			Action<TelemetryClient> action = null;

			while (true)
			{
				// The limit is checked only before each action, so a slow action can overrun it;
				// the default is effectively unlimited.
				if(DateTime.Now.Subtract(startTime).TotalMilliseconds > maxMilliseconds)
					break;

				lock(AsyncActions)
				{
					if(AsyncActions.Count == 0)
						break;

					action = AsyncActions.Dequeue();
				}

				AccessTelemetryClient(action);
			}
		}
	}
}
