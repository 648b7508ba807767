/*
 * Runs a one-time background analysis of the text media in each opened project. One
 * DocumentAnalyzerService per application session owns a worker thread and a queue. Each project
 * session created enqueues a DocumentSessionAnalyzer, and the worker runs them one at a time,
 * polling once per second. Application and project closing set abort flags, which CheckAbort turns
 * into an AbortException at each checkpoint. Helper buckets numbers into labels and forwards
 * reports to the usage counter.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Experimental.Statistics
{
    internal class DocumentAnalyzerService
    {
        /// <summary>
        /// A private key object, so no other code can collide with this service's entry in the
        /// session's custom properties.
        /// </summary>
        private static readonly object PropertyKey = new object ();

        private readonly ApplicationSession Session;
        private readonly Thread WorkerThread;

        /// <summary>
        /// GetOrAdd creates the service only when the key is missing, so a second call for the same
        /// application session does not start a second worker thread.
        /// </summary>
        internal static void ApplicationSessionCreated (ApplicationSession session)
        {
            ((Session)session).CustomProperties.GetOrAdd (PropertyKey, na => new DocumentAnalyzerService (session));
        }

        /// <summary>
        /// Set by Session_Closing and read by the worker loop and by every
        /// DocumentSessionAnalyzer.CheckAbort. It is volatile so those threads see the change
        /// without locking.
        /// </summary>
        internal volatile bool Abort = false;

        /// <summary>
        /// Shared by the ProjectSessionCreated handler and the worker thread. Every access is
        /// guarded by lock(this).
        /// </summary>
        private readonly Queue<DocumentSessionAnalyzer> Analyzers = new Queue<DocumentSessionAnalyzer> ();

        public DocumentAnalyzerService (ApplicationSession session)
        {
            Session = session;

            Session.Closing += this.Session_Closing;
            Session.ProjectSessionCreated += this.Session_ProjectSessionCreated;

            // Started in the constructor. As a background thread it does not keep the process
            // alive on exit.
            WorkerThread = new Thread (ThreadStart);
            WorkerThread.SetApartmentState(ApartmentState.MTA);
            WorkerThread.IsBackground = true;
            WorkerThread.Name = "AHTML Document Analyzer Thread".NlsNeutral();
            WorkerThread.Start();
        }

        private void Session_ProjectSessionCreated(object sender, ProjectSessionEventArgs e)
        {
            try
            {
                lock (this)
                {
                    this.Analyzers.Enqueue (new DocumentSessionAnalyzer(this, e.Session));
                }
            }
            catch (Exception)
            {
            }
        }

        private void Session_Closing(object sender, CloseApplicationSessionEventArgs e)
        {
            try
            {
                this.Abort = true;

                // Gives the worker up to two seconds to leave on its own before ending it. The
                // worker notices the Abort flag at its next one-second check or at an analyzer's
                // CheckAbort.
                this.WorkerThread.Join (2000);
                this.WorkerThread.Abort ();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sleeps one second, stops if Abort is set, otherwise dequeues at most one analyzer and
        /// runs it outside the lock, so new sessions can still be enqueued. Other exceptions from
        /// an analyzer are swallowed so the loop continues, while a ThreadAbortException ends the
        /// loop.
        /// </summary>
        private void ThreadStart ()
        {
            try
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    if (Abort) break;

                    DocumentSessionAnalyzer analyzer;

                    lock (this)
                    {
                        // The continue releases the lock and starts the next iteration, so an
                        // empty queue just wakes the thread once per second.
                        if (this.Analyzers.Count == 0)
                            continue;

                        analyzer = this.Analyzers.Dequeue ();
                    }

                    try
                    {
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
            {
            }
        }
    }
    internal class DocumentSessionAnalyzer
    {
        /// <summary>
        /// A shared project setting that stores the application version string recorded by the last
        /// analysis run.
        /// </summary>
        private static readonly ProjectSetting<string> LastCheckedSetting = new SharedProjectSetting<string>(new StringSettingDefinition (new Guid ("{926E0BC0-F1A1-48AC-AB7E-40EF3519A46F}".NlsNeutral()), String.Empty));

        private static readonly Version MinimumVersion = new Version (8, 3, 19);

        public DocumentSessionAnalyzer (DocumentAnalyzerService owner, ProjectSession session)
        {
            Owner = owner;
            Session = session;

            // The text media are captured once, when the project session is created. Media added
            // later are not seen by this instance.
            Media = session.CurrentLibrary.Media.Where(medium => medium.MediaType == MediaContentType.Text).ToArray ();

            session.Closing += this.Session_Closing;
        }

        /// <summary>
        /// Flags the abort and waits up to one second for a running Analyze to set AbortEvent.
        /// Closing is therefore delayed by at most a second.
        /// </summary>
        private void Session_Closing(object sender, CloseProjectSessionEventArgs e)
        {
            this.Abort = true;
            this.AbortEvent.WaitOne(1000);
        }

        private readonly DocumentAnalyzerService Owner;
        private readonly ProjectSession Session;
        private readonly Medium[] Media;

        /// <summary>
        /// Starts signaled, so closing a project that has no analysis running does not wait.
        /// Analyze resets it for the duration of a run.
        /// </summary>
        private readonly ManualResetEvent AbortEvent = new ManualResetEvent (true);

        private volatile bool Abort = false;

        /// <summary>
        /// Throws AbortException if the service or this project is aborting, or if the session is
        /// null or no longer open.
        /// </summary>
        private void CheckAbort ()
        {
            if (!this.Owner.Abort && !this.Abort && this.Session != null && this.Session.State == SessionState.Open)
                return;

            throw new AbortException();
        }

        /// <summary>
        /// An AbortException ends the run quietly. The finally sets AbortEvent on every exit, which
        /// releases a waiting Session_Closing.
        /// </summary>
        public void Analyze ()
        {
            try
            {
                AbortEvent.Reset ();

                AnalyzeWorker ();
            }
            catch (AbortException)
            {
            }
            finally
            {
                AbortEvent.Set ();
            }
        }

        private void AnalyzeWorker ()
        {
            this.CheckAbort ();

            if (!this.ShouldAnalyze())
                return;

            this.CheckAbort();

            try
            {
                AnalyzeMedia();
            }
            catch (Exception)
            {
                Helper.Report ("XX - Media - Error: ".NlsNeutral());
            }
        }

        /// <summary>
        /// Returns true, and records the current application version, only when the stored value
        /// does not parse or is below MinimumVersion. For example, a stored 8.3.19 or 9.0 returns
        /// false, while 8.2.5 returns true and is overwritten. The setting is written before the
        /// analysis runs, so a failed or aborted run is not repeated. Any settings error counts as
        /// false.
        /// </summary>
        private bool ShouldAnalyze ()
        {
            CheckAbort ();

            try
            {
                var lastCheckedString = Session.GetSetting(LastCheckedSetting);
                Version lastChecked = null;

                Version.TryParse (lastCheckedString, out lastChecked);

                if (lastChecked != null && lastChecked >= MinimumVersion)
                    return false;

                Session.SetSetting(LastCheckedSetting, ApplicationInformation.VersionString);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void AnalyzeMedia ()
        {
            // Waits about 4.5 seconds (five sleeps of 900 ms) before starting. It checks for abort
            // after each sleep, so closing is not held up.
            for (int i = 0; i < 5; i++)
            {
                Thread.Sleep (900);
                CheckAbort ();
            }

            // A failure on one medium is reported and the loop moves on. Thread.Yield lets other
            // threads run between media.
            foreach (var medium in Media)
            {
                CheckAbort ();
                try
                {
                    var analyzer = new DocumentAnalyzer(Session, medium);
                    analyzer.Analyze ();
                }
                catch (Exception)
                {
                    Helper.Report("XX - Media - Error: ".NlsNeutral());
                }
                Thread.Yield ();
            }
        }

        /// <summary>
        /// Thrown by CheckAbort to unwind a running analysis.
        /// </summary>
        [Serializable]
        private class AbortException : Exception
        {
            public AbortException () {}

            public AbortException (string message) : base(message) { }
            public AbortException (string message, Exception inner) : base(message, inner) { }

            protected AbortException (
                SerializationInfo info, 
                StreamingContext context) : base(info, context) { }
        }
    }

    internal static class Helper
    {
        /// <summary>
        /// Maps a value to a bucket label whose two-digit prefix keeps the labels in numeric order
        /// when sorted as text. For example, 7 fails the tests up to &lt;= 5, passes &lt;= 10 and
        /// returns "[05] 6..10".
        /// </summary>
        public static string Categorize (int value)
        {
            if (value < 0) return "[00] < 0".NlsNeutral();
            else if (value == 0) return "[01] 0".NlsNeutral ();
            else if (value == 1) return "[02] 1".NlsNeutral ();
            else if (value == 2) return "[03] 2".NlsNeutral ();
            else if (value <= 5) return "[04] 3..5".NlsNeutral();
            else if (value <= 10) return "[05] 6..10".NlsNeutral();
            else if (value <= 20) return "[06] 11..20".NlsNeutral();
            else if (value <= 50) return "[07] 21..50".NlsNeutral();
            else if (value <= 100) return "[08] 51..100".NlsNeutral();
            else if (value <= 200) return "[09] 101..200".NlsNeutral();
            else if (value <= 500) return "[10] 201..500".NlsNeutral();
            else if (value <= 1000) return "[11] 501..1000".NlsNeutral();
            else if (value <= 2000) return "[12] 1.001..2.000".NlsNeutral();
            else if (value <= 5000) return "[13] 2.001..5.000".NlsNeutral();
            else if (value <= 10000) return "[14] 5.001..10.000".NlsNeutral();
            else if (value <= 20000) return "[15] 10.001..20.000".NlsNeutral();
            else if (value <= 50000) return "[16] 20.001..50.000".NlsNeutral();
            else if (value <= 100000) return "[17] 50.001..100.000".NlsNeutral();
            else if (value <= 200000) return "[18] 100.001..200.000".NlsNeutral();
            else if (value <= 500000) return "[19] 200.001..500.000".NlsNeutral();
            else if (value <= 1000000) return "[20] 500.001..1.000.000".NlsNeutral();
            else if (value <= 2000000) return "[21] 1.000.001..2.000.000".NlsNeutral();
            else if (value <= 5000000) return "[22] 2.000.001..5.000.000".NlsNeutral();
            else if (value <= 10000000) return "[23] 5.000.001..10.000.000".NlsNeutral();
            else if (value <= 20000000) return "[24] 10.000.001..20.000.000".NlsNeutral();
            else if (value <= 50000000) return "[25] 20.000.001..50.000.000".NlsNeutral();
            else if (value <= 100000000) return "[26] 50.000.001..100.000.000".NlsNeutral();
            else if (value <= 200000000) return "[27] 100.000.001..200.000.000".NlsNeutral();
            else if (value <= 500000000) return "[28] 200.000.001..500.000.000".NlsNeutral();
            else if (value <= 1000000000) return "[29] 500.000.001..1.000.000.000".NlsNeutral();
            else return "[30] >1.000.000.000".NlsNeutral();
        }

        /// <summary>
        /// Report and ReportAhtml both pass the text unchanged to UsageCounter.ReportUsage.
        /// </summary>
        public static void Report (string txt)
        {
            UsageCounter.ReportUsage (txt);
        }
        public static void ReportAhtml (string txt)
        {
            UsageCounter.ReportUsage (txt);
        }
    }
}
