/*
 * Keeps one background worker per application session, stored under a private key in the session's
 * custom properties, that runs an analyzer for each project session as it is created. Event
 * handlers enqueue analyzers under a lock on the service. The worker wakes every second, dequeues
 * at most one under the same lock and runs it outside the lock. Closing the session sets Abort and
 * waits up to two seconds.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Experimental.Statistics
{
	class AnalyzerService
	{
		private static readonly object PropertyKey = new object();

		private readonly Queue<SessionAnalyzer> Analyzers = new Queue<SessionAnalyzer>();
		private readonly ApplicationSession Session;
		private readonly Thread WorkerThread;
		/// <summary>
		/// Volatile so the worker sees the flag set by the closing handler; it is checked only
		/// after each one-second sleep.
		/// </summary>
		internal volatile bool Abort = false;

		public AnalyzerService(ApplicationSession session)
		{
			Session = session;
			Session.Closing += Session_Closing;
			Session.ProjectSessionCreated += Session_ProjectSessionCreated;
			WorkerThread = new Thread(ThreadStart);
			WorkerThread.SetApartmentState(ApartmentState.STA);
			WorkerThread.IsBackground = true;
			WorkerThread.Name = "Statistics Analyzer Thread".NlsNeutral();
			WorkerThread.Start();
		}

		internal static void ApplicationSessionCreated(ApplicationSession session) 
		{
			((ConcurrentDictionary<object, object>)session.CustomProperties).GetOrAdd(PropertyKey, na => new AnalyzerService(session));
		}

		private void Session_ProjectSessionCreated(object sender, ProjectSessionEventArgs e)
		{
			try
			{
				lock (this) 
				{ 
					var analyzer = new SessionAnalyzer(this, e.Session);
					Analyzers.Enqueue(analyzer);
				}
			}
			catch (Exception)
			{ }
		}

		private void Session_Closing(object sender, CloseApplicationSessionEventArgs e)
		{
			try
			{
				Abort = true;
				WorkerThread.Join(2000);
			}
			catch (Exception)
			{ }
		}

		void ThreadStart()
		{
			try
			{
				for (; ; )
				{
					Thread.Sleep(1000);
					if (Abort)
						break;
					SessionAnalyzer analyzer;
					lock (this)
					{
						if (Analyzers.Count == 0)
							continue;
						analyzer = Analyzers.Dequeue();
					}
					try
					{
						// Runs outside the lock so new project sessions can queue meanwhile; a
						// failing analyzer is skipped and the loop goes on.
						analyzer.Analyze();
					}
					catch (ThreadAbortException)
					{
						break;
					}
					catch (Exception)
					{

					}

				}
			}
			catch (Exception)
			{ }
		}

	}
}
