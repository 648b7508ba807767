/*
 * Collects sanity-check diagnostics and sends them as telemetry. The CheckNotDeleted overloads
 * report network view nodes and entities that refer to deleted entities.
 * RegisterWorkUnitDiagnostics subscribes to WorkUnit.WorkUnitCompleted and starts a background
 * thread. Work units that commit in a root transaction queue at most one waiting CheckRequest per
 * project session, and the thread takes one request about every five seconds, runs the SanityCheck
 * integrity check and sends a trace on failure. Static state links these parts: IgnoreSanityChecks
 * skips a session's next check, IsTransactionPreparing pauses the thread, and HasReportedTelemetry
 * stops new registrations after the first report.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using static RENVETIX.ElsaTia.Model.IntegrityCheck.IntegrityCheckResult;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair
{
    public static class SanityCheckDiagnostics
    {
        private static Thread RequestCheckingThread;
        private static CancellationTokenSource RequestCheckingCancellation;
        /// <summary>
        /// Set to 1 by any transaction Preparing event and reset to 0 only by RegisterForCheck. It
        /// is read and written through Volatile because the checking thread and the work unit
        /// threads share it.
        /// </summary>
        private static int IsTransactionPreparing;

        /// <summary>
        /// Reports each non-null node whose Entity is null or counts as deleted. A null collection
        /// is ignored, and null nodes are skipped.
        /// </summary>
        public static void CheckNotDeleted(IEnumerable<NetworkViewNode> nodes)
        {
            if (nodes == null)
                return;

            foreach (NetworkViewNode node in nodes)
            {
                if (node == null)
                    continue;

                if (node.Entity == null || IsDeleted(node.Entity))
                {
                    ReportValidationProblem(node.Entity);
                }
            }
        }

        public static void CheckNotDeleted([CanBeNull] IEnumerable<Entity> entities)
        {
            if (entities == null)
                return;

            foreach (Entity entity in entities)
                CheckNotDeleted(entity);
        }

        /// <summary>
        /// Checks the view's nodes; the cast selects the NetworkViewNode overload.
        /// </summary>
        public static void CheckNotDeleted([CanBeNull] NetworkView networkView)
        {
            if (networkView == null)
                return;

            CheckNotDeleted((IEnumerable<NetworkViewNode>)networkView.Nodes);
        }

        public static void CheckNotDeleted(IEnumerable<NetworkView> networkViews)
        {
            if (networkViews == null)
                return;

            foreach (NetworkView networkView in networkViews)
                CheckNotDeleted(networkView);
        }

        private static void CheckNotDeleted(Entity entity)
        {
            if (IsDeleted(entity))
            {
                ReportValidationProblem(entity);
            }
        }

        /// <summary>
        /// An entity counts as deleted when it has lost its Project, which is checked for Tag,
        /// Memo, Document, Quotation and Group. A Link counts as deleted when either end is null
        /// or, checked recursively, deleted. Null and any other type count as not deleted.
        /// </summary>
        private static bool IsDeleted(Entity entity)
        {
            if (entity == null)
                return false;
            if (entity is Tag tag)
                return tag.Project == null;
            if (entity is Memo memo)
                return memo.Project == null;
            if (entity is Document doc)
                return doc.Project == null;
            if (entity is Quotation quotation)
                return quotation.Project == null;
            if (entity is Group group)
                return group.Project == null;
            /* Links don't have their own project.
             * A link counts as deleted if one of its ends is missing or deleted.
             */
            if (entity is Link link)
            {
                if (link.Source == null || link.Target == null)
                    return true;
                return IsDeleted(link.Source) || IsDeleted(link.Target);
            }

            return false;
        }

        /// <summary>
        /// Sends a Critical trace naming the entity; a null entity sends a null value.
        /// </summary>
        private static void ReportValidationProblem(Entity entity)
        {
            ITelemetry.TrackTrace(
                "Sanity check problem. Some NetworkView business action is trying to perform an operation with a deleted entity.".NlsNeutral(),
                SeverityLevel.Critical,
                ("Entity".NlsNeutral(), entity?.ToString()));
        }

        /// <summary>
        /// Removing the handler before adding it keeps a single subscription when this is called
        /// again. Cancelling the previous token lets an earlier checking thread exit at its next
        /// cancellation check, and a new thread starts with its own token source.
        /// </summary>
        public static void RegisterWorkUnitDiagnostics(ApplicationSession session)
        {
            WorkUnit.WorkUnitCompleted -= OnWorkUnitCompleted;
            WorkUnit.WorkUnitCompleted += OnWorkUnitCompleted;

            RequestCheckingCancellation?.Cancel();
            RequestCheckingCancellation = new CancellationTokenSource();
            RequestCheckingThread = new Thread(CheckRequest.ProcessCheckRequests);
            RequestCheckingThread.Start(RequestCheckingCancellation);
        }

        /// <summary>
        /// Holds the ids of sessions whose next sanity check is skipped. An id is added when a
        /// NeverCheck work unit is registered and removed by the check that consumes it. Access is
        /// guarded by locking the set itself.
        /// </summary>
        private static HashSet<Guid> IgnoreSanityChecks = new HashSet<Guid>();

        /// <summary>
        /// Only work units that commit on completion inside a RootTransaction are registered. Any
        /// exception is swallowed so that diagnostics never disturb the work unit.
        /// </summary>
        private static void OnWorkUnitCompleted(object sender, EventArgs e)
        {
            try
            {
                var workUnit = (WorkUnit)sender;
                if (!workUnit.CommitOnCompletion ||
                    workUnit.Transaction == null ||
                    !(workUnit.Transaction.Transaction is RootTransaction))
                    return;

                CheckRequest.RegisterForCheck(workUnit);
            }
            catch (Exception)
            {
                // Do not throw here. If we should fail to perform these sanity checking activities
                // of whatever reason, we should never include this in any negative feedback to
                // to the production systems.
            }
        }

        /// <summary>
        /// Runs on the checking thread. For an open session it runs the SanityCheck integrity check
        /// and, on failure, sends one Verbose trace. The trace holds the work unit's stack trace,
        /// the session's recent stack traces, logged actions, execution statistics and grouped
        /// failure texts.
        /// </summary>
        private static void PerformSanityCheck(WorkUnit workUnit, ProjectSession session)
        {
            if (session == null || session.State != SessionState.Open)
                return;

            string eventName = "X-Sanity-Check-Diagnostic";
            try
            {
                // A pending ignore mark is consumed here, so one NeverCheck registration skips
                // exactly one check for that session.
                lock (IgnoreSanityChecks)
                {
                    if (IgnoreSanityChecks.Contains(session?.Id ?? Guid.Empty))
                    {
                        IgnoreSanityChecks.Remove(session?.Id ?? Guid.Empty);
                        return;
                    }
                }

                IntegrityCheckType checkType = IntegrityCheckType.SanityCheck;
                IntegrityCheckResult[] result = CheckIntegrity(session, checkType, (IWorkClient)null);
                if (result.Length == 0)
                    return;

                #region Check if there is an ongoing transaction/session close

                // If a Preparing event fired after the flag was last reset, nothing is sent for
                // this failure.
                if (Volatile.Read(ref IsTransactionPreparing) != 0)
                    return;

                #endregion

                // We don't need to preserve order here. For anyone interested, we send all that we collected.
                Dictionary<string, string> properties = new Dictionary<string, string>();

                properties.Add("Result".NlsNeutral(), "Failed".NlsNeutral());
                properties.Add("Trace".NlsNeutral(), workUnit.DiagnosticStackTrace ?? string.Empty);

                Queue<string> stacktraces = (Queue<string>)session.GetCustomProperty(CheckRequest.CustomPropertyKey);
                if (stacktraces != null)
                {
                    // Keys run Log 1, Log 2 and so on. The lock is the same one RegisterForCheck
                    // takes on this queue while trimming and enqueueing.
                    int i = 1;
                    lock (stacktraces)
                    {
                        foreach (string stacktrace in stacktraces)
                            properties.Add($"Log {i++}", stacktrace ?? string.Empty);
                    }
                }

                #region Check if there is again an ongoing transaction/session close

                // Checked again because a NeverCheck work unit may have been registered for this
                // session while the integrity check ran; in that case nothing is sent.
                lock (IgnoreSanityChecks)
                {
                    if (IgnoreSanityChecks.Contains(session?.Id ?? Guid.Empty))
                    {
                        IgnoreSanityChecks.Remove(session?.Id ?? Guid.Empty);
                        return;
                    }
                }

                #endregion

                // Action keys start at Action 0, while Log keys start at 1.
                var loggedActions = BusinessAction.Logger.GetLogEntries();
                for (var i = 0; i < loggedActions.Length; i++)
                {
                    var action = loggedActions[i];
                    properties.Add($"Action {i}", action?.ToString() ?? string.Empty);
                }

                var workUnits = new StringBuilder();
                foreach (var workunitStatistics in session.ExecutionStatistics)
                    workUnits.AppendLine(
                        $"{workunitStatistics.Id}: {workunitStatistics.Title} - Added: {workunitStatistics.AddedObjects}, Modified: {workunitStatistics.ModifiedObjects}, Outcome: {workunitStatistics.Outcome}, SC-Failed: {workunitStatistics.SanityCheckFailedObjects}, ms: {workunitStatistics.TotalMilliseconds}");
                properties.Add("Executions".NlsNeutral(), workUnits.ToString());

                // Failures are grouped by object type name, and identical texts collapse through
                // the ordinal set. At most 10 types and 20 texts per type are sent; for example,
                // 25 distinct failures of one type yield 20 joined lines.
                Dictionary<string, HashSet<string>> failureReports = new Dictionary<string, HashSet<string>>();
                foreach (IntegrityCheckResult integrityCheckResult in result)
                {
                    foreach (var objectResult in integrityCheckResult.FailedObjects)
                    {
                        foreach (var failure in objectResult.Failures)
                        {
                            string failureText = string.Format("{0} - {1}".NlsNeutral(), failure.Failure, failure.AdditionalInformation);
                            failureReports.GetOrAddValue(integrityCheckResult.ObjectType.Name, _ => new HashSet<string>(StringComparer.Ordinal)).Add(failureText);
                        }
                    }
                }

                foreach (var kvpFailure in failureReports.Take(10))
                {
                    string joinedFailures = string.Join("\r\n".NlsNeutral(), kvpFailure.Value.Take(20));
                    properties.Add($"SanityCheckFailed-{kvpFailure.Key}", joinedFailures);
                }

                ITelemetry.TrackTrace(eventName, SeverityLevel.Verbose, properties);
                // Once this is set, RegisterForCheck ignores later work units, so no new requests
                // are queued after the first report.
                HasReportedTelemetry = true;

                if (Debugger.IsAttached)
                    Debugger.Break();
            }
            catch (Exception)
            {
                // Any failure while collecting or sending becomes a Critical trace with the result
                // Crashed instead of an exception.
                ITelemetry.TrackTrace(eventName, SeverityLevel.Critical, ("Result".NlsNeutral(), "Crashed".NlsNeutral()));
            }
        }

        private static volatile bool HasReportedTelemetry = false;

        /// <summary>
        /// Pairs a completed work unit with one affected project session. Its static members hold
        /// the request queue and the checking thread's loop.
        /// </summary>
        private class CheckRequest
        {
            public WorkUnit WorkUnit { get; }
            public ProjectSession Session { get; }


            /// <summary>
            /// Key under which each project session keeps its queue of recent work unit stack
            /// traces.
            /// </summary>
            public static readonly object CustomPropertyKey = new object();

            /// <summary>
            /// Skips work units that already have sanity check results or have no affected
            /// libraries. Otherwise it resets the preparing flag, then, for each affected
            /// ProjectLibrary that has a project session, records the stack trace and queues a
            /// check.
            /// </summary>
            public static void RegisterForCheck(WorkUnit wu)
            {
                // No need to check any further. Telemetry was already reported.
                if (HasReportedTelemetry)
                    return;

                // No need to check when sanity checks were already performed
                if (wu.SanityCheckResults != null)
                    return;

                if (wu.AffectedLibraries == null)
                    return;

                Volatile.Write(ref IsTransactionPreparing, 0);
                for (var i = 0; i < wu.AffectedLibraries.Length; i++)
                {
                    var pl = wu.AffectedLibraries[i] as ProjectLibrary;
                    if (pl == null)
                        continue;


                    ProjectSession projectSession = wu.ApplicationSession.GetProjectSession(pl);
                    if (projectSession == null)
                        continue;


                    var stacktraces = (Queue<string>)projectSession.CustomProperties.GetOrAdd(CustomPropertyKey,
                        _ => new Queue<string>());

                    lock (stacktraces)
                    {
                        // Trimming to 20 before enqueueing keeps at most 21 traces: with 21
                        // queued, one is dropped and the new trace brings the count back to 21.
                        while (stacktraces.Count > 20)
                            stacktraces.Dequeue();

                        stacktraces.Enqueue(wu.DiagnosticStackTrace ?? string.Empty);
                    }


                    RegisterForCheck(wu, projectSession);
                }
            }

            private static readonly Queue<CheckRequest> RequestQueue = new Queue<CheckRequest>();

            /// <summary>
            /// Under the queue lock, a NeverCheck work unit marks its session to skip the next
            /// check instead of queuing. A session already waiting in the queue, compared by
            /// reference, is not queued twice.
            /// </summary>
            private static void RegisterForCheck(WorkUnit wu, ProjectSession session)
            {
                /* If the WorkUnit is running in a RecoveryMode guard against sanity checks. */
                lock (RequestQueue)
                {
                    if (wu.RequestedSanityCheck == WorkUnit.SanityCheck.NeverCheck)
                    {
                        lock (IgnoreSanityChecks)
                        {
                            IgnoreSanityChecks.Add(session?.Id ?? Guid.Empty);
                        }

                        return;
                    }

                    if (RequestQueue.Any(req => ReferenceEquals(req.Session, session)))
                        return;

                    RequestQueue.Enqueue(new CheckRequest(wu, session));
                }
            }


            public CheckRequest(WorkUnit workUnit, ProjectSession session)
            {
                WorkUnit = workUnit;
                Session = session;
            }

            /// <summary>
            /// Body of the checking thread. The parameter is expected to be a
            /// CancellationTokenSource; any other value leaves the loop without cancellation.
            /// </summary>
            public static void ProcessCheckRequests(object parameter)
            {
                CancellationToken cancellation = (parameter as CancellationTokenSource)?.Token ?? CancellationToken.None;


                try
                {
                    // Every Preparing event of the transaction manager current at thread start
                    // sets the flag that pauses checking.
                    TransactionManager.Current.Preparing += OnTransactionPreparing;

                    while (true)
                    {
                        if (cancellation.IsCancellationRequested)
                            break;

                        // Wait with the check as long txn is preparing
                        if (Volatile.Read(ref IsTransactionPreparing) != 0)
                        {
                            // Very large projects take very long for this, thus we add a static-timeout, rather
                            // than using the cancellation token here.
                            Thread.Sleep(2500);
                            continue;
                        }

                        if (cancellation.IsCancellationRequested)
                            break;

                        // At most one request is handled per pass, so with the five-second sleep a
                        // queue of three sessions takes about 15 seconds to drain.
                        CheckRequest checkRequest = null;

                        lock (RequestQueue)
                        {
                            if (RequestQueue.Count != 0)
                                checkRequest = RequestQueue.Dequeue();
                        }

                        // Exceptions from a single check are swallowed so that the loop keeps
                        // running.
                        try
                        {
                            if (checkRequest != null)
                                SanityCheckDiagnostics.PerformSanityCheck(checkRequest.WorkUnit, checkRequest.Session);
                        }
                        catch (Exception )
                        {
                            // We don't want to crash anything here.
                        }

                        if (cancellation.IsCancellationRequested)
                            break;

                        Thread.Sleep(5000);
                    }
                }
                catch (Exception)
                {
                    // Do not crash in case sanity checks fail in any way.
                }
            }

            /// <summary>
            /// Sets the flag but never clears it. Only RegisterForCheck writes 0 again, so checking
            /// stays paused until the next committing work unit is registered.
            /// </summary>
            private static void OnTransactionPreparing(object sender, TransactionCancelEventArgs e)
            {
                Volatile.Write(ref IsTransactionPreparing, 1);
            }
        }
    }
}
