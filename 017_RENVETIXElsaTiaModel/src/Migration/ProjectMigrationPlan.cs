using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Migration
{
    /// <summary>
    /// A project migration plan records all actions that must execute on a project to migrate it to another project format.
    /// </summary>
    public sealed class ProjectMigrationPlan
    {
        #region Object Creation

        /// <summary>
        /// Creates a <see cref="ProjectMigrationPlan"/> instance and initializes it by calling all classes that register to provide services.
        /// </summary>
        /// <param name="session">The project session for which the plan should be created.</param>
        /// <returns>An initialized <see cref="ProjectMigrationPlan"/> instance.</returns>
        public static ProjectMigrationPlan CreateProjectMigrationPlan(ProjectSession session)
        {
            // Providers add items through RegisterItem while this call runs, so the returned plan
            // already holds every registered step.
            Contract.RequiresNotNull(session, nameof(session));
            ProjectMigrationPlan plan = new ProjectMigrationPlan(session);
            session.ExecuteMultipleProviderService<GenerateProjectMigrationPlanService, ProjectMigrationPlan>(plan);
            return plan;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectMigrationPlan"/> class for the given project session.
        /// </summary>
        /// <param name="session">The project session.</param>
        internal ProjectMigrationPlan(ProjectSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Session = session;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the project session.
        /// </summary>
        public ProjectSession Session { get; }

        /// <summary>
        /// Gets the items of this migration plan.
        /// </summary>
        private List<ProjectMigrationItem> Items { get; } = new List<ProjectMigrationItem>();

        /// <summary>
        /// Temporary diag list of durations spent analyzing the project to create the migration plan.
        /// </summary>
        private readonly List<(string, long)> DiagAnalyzeDurations = new List<(string, long)>();

        /// <summary>
        /// Temporary diag value of the duration required to execute the migration plan.
        /// </summary>
        private long DiagExecuteDuration = 0;
        #endregion

        #region Methods

        /// <summary>
        /// Registers a new migration item.
        /// </summary>
        /// <param name="heading">Brief heading used in UI for this item.</param>
        /// <param name="action">Callback selector invoked when the read-write transaction is committed.</param>
        public void RegisterItem(UiString heading, ProjectMigrationItem.ActionDelegate action)
        {
            RegisterItem(majorOrder: 0, minorOrder: 0, heading: heading, action: action);
        }

        /// <summary>
        /// Registers a new migration item.
        /// </summary>
        /// <param name="majorOrder">Order used to sort items.</param>
        /// <param name="heading">Brief heading used in UI for this item.</param>
        /// <param name="action">Callback selector invoked when the read-write transaction is committed.</param>
        public void RegisterItem(int majorOrder, UiString heading, ProjectMigrationItem.ActionDelegate action)
        {
            RegisterItem(majorOrder: majorOrder, minorOrder: 0, heading: heading, action: action);
        }

        /// <summary>
        /// Registers a new migration item.
        /// </summary>
        /// <param name="majorOrder">Order used to sort items.</param>
        /// <param name="minorOrder">Order used to sort items.</param>
        /// <param name="heading">Brief heading used in UI for this item.</param>
        /// <param name="action">Callback selector invoked when the read-write transaction is committed.</param>
        public void RegisterItem(int majorOrder, int minorOrder, UiString heading, ProjectMigrationItem.ActionDelegate action)
        {
            // The lock lets providers register concurrently; only registration is locked, and
            // DiagReportDuration is not.
            lock (Items)
            {
                Items.Add(new ProjectMigrationItem(majorOrder, minorOrder, heading, action));
            }
        }

        /// <summary>
        /// Records a duration of analysis on the migration plan to diag values.
        /// </summary>
        /// <param name="serviceName">The name of the service whose duration will be recorded.</param>
        /// <param name="elapsedMilliseconds">The number of milliseconds the service took to perform the analysis.</param>
        public void DiagReportDuration(string serviceName, long elapsedMilliseconds)
        {
            // This is not locked, unlike RegisterItem, so concurrent reports are not serialized.
            DiagAnalyzeDurations.Add((serviceName, elapsedMilliseconds));
        }

        /// <summary>
        /// <para>Sends performance data to the telemetry service.</para>
        /// <para>The names of the recorded metrics are as follows:</para>
        /// <para>
        /// MigrateProject.AnalyzeDuration The total number of milliseconds analysis took<br/>
        /// </para>
        /// <para>
        /// MigrateProject.ExecuteDuration The total number of milliseconds an actual migration took.<br/>
        /// </para>
        /// <para>
        /// The total values can be displayed in Splunk by selecting metric_name="MigrateProject.AnalyzeDuration".
        /// </para>
        /// </summary>
        internal void ReportTelemetry()
        {
            // Telemetry is skipped when there is no session or no application session.
            if (Session?.ApplicationSession == null)
            {
                return;
            }
            // ToDictionary throws on a duplicate service name, so each service may report only
            // once per plan.
            ITelemetry.TrackMetric("MigrateProject.AnalyzeDuration", DiagAnalyzeDurations.Sum(t => t.Item2),
                                   DiagAnalyzeDurations.ToDictionary(t => t.Item1, 
                                                                     t => t.Item2.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            // DiagExecuteDuration stays 0 if ExecutePlan was never called.
            ITelemetry.TrackMetric("MigrateProject.ExecuteDuration", DiagExecuteDuration);
        }

        /// <summary>
        /// Result of executing a project migration plan.
        /// </summary>
        public enum ExecuteResult
        {
            /// <summary>
            /// No migration was performed because migration plan had no items.
            /// </summary>
            NothingToMigrate,

            /// <summary>
            /// Project was successfully migrated.
            /// </summary>
            ProjectMigrated,

            /// <summary>
            /// Project was not migrated, because the user canceled.
            /// </summary>
            Canceled,
        }

        /// <summary>
        /// Executes the given migration plan.
        /// </summary>
        /// <param name="workUnit">Work unit that can be used to inform the user about progress and allow them to cancel.</param>
        /// <returns>Result of executing the migration plan.</returns>
        internal ExecuteResult ExecutePlan(WorkUnit workUnit)
        {
            if (Items.Count == 0)
            {
                return ExecuteResult.NothingToMigrate;
            }

            // A plain work unit gets a NullWorkClient, so progress and cancel calls below never
            // need null checks.
            IWorkClient workClient = (workUnit as AsyncWorkUnit)?.AsyncClient ?? new NullWorkClient();

            // A cancel requested before anything starts returns before any step runs.
            if (workClient.IsCanceled)
            {
                return ExecuteResult.Canceled;
            }

            // The previous cancel state is saved so the finally block can restore it; it is
            // changed only when the client allows cancelling.
            bool oldCancelable = workClient.IsCancelEnabled;
            if (workClient.IsCancelable)
            {
                workClient.IsCancelEnabled = true;
            }

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            try
            {
                // Sorting happens at execution time, so items registered in any order still run by
                // major order, then minor order, then heading.
                Items.Sort();

                bool oldProgressVisible = workClient.IsProgressVisible;
                workClient.IsProgressVisible = true;
                // The previous progress range and value are saved so the caller's progress display
                // is restored after the steps.
                double oldProgressMaximum = workClient.ProgressMaximum;
                double oldProgressMinimum = workClient.ProgressMinimum;
                double oldProgressValue = workClient.ProgressValue;
                try
                {
                    // Progress counts steps; for example 4 items give a range of 0 to 4 that
                    // advances by 1 after each step.
                    workClient.SetProgress(minimumValue: 0, maximumValue: Items.Count, currentValue: 0);

                    foreach (ProjectMigrationItem item in Items)
                    {
                        // Cancellation is checked only between steps; a running step is not
                        // interrupted, and steps already done stay applied.
                        if (workClient.IsCanceled)
                        {
                            return ExecuteResult.Canceled;
                        }

                        workClient.StatusText = item.Heading;
                        // An exception from a step ends the loop; the finally blocks still restore
                        // the UI state and record the elapsed time.
                        item.Action(workUnit);

                        workClient.SetProgress(value: workClient.ProgressValue + 1);
                    }

                    return ExecuteResult.ProjectMigrated;
                }
                finally
                {
                    workClient.IsProgressVisible = oldProgressVisible;
                    workClient.SetProgress(minimumValue: oldProgressMinimum, maximumValue: oldProgressMaximum, currentValue: oldProgressValue);
                }
            }
            finally
            {
                // This restores the cancel state only under the same condition that changed it.
                if (workClient.IsCancelable)
                {
                    workClient.IsCancelEnabled = oldCancelable;
                }

                stopwatch.Stop();
                // The recorded duration covers canceled and failed runs as well as completed ones.
                DiagExecuteDuration = stopwatch.ElapsedMilliseconds;
            }
        }
        #endregion
    }
}
