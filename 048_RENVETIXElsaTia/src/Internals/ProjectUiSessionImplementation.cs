/*
 * Runs the project integrity check at load time and, when that check fails, tries an automatic
 * repair that loses no data. It also migrates the project library and then saves it. The integrity
 * check runs on the calling thread or on a worker. The migration and the save both run as work
 * units, and the calling thread waits for each in a nested dispatcher frame that a completion
 * callback ends. The repair path reads and clears IntegrityCheckResults, and it restores
 * CurrentLibrary's change flag so the repair alone does not leave it set. Telemetry records why a
 * repair did not run, crashed or succeeded.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Internals.ProjectIntegrity;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Migration;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Backstage;
using RENVETIX.ElsaTia.ApplicationModules.Common.Backstage.Saving;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Framework;
using Windows = System.Windows;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.Internals
{
    /// <summary>
    /// Project session that replaces the base load-time integrity check and library migration with
    /// versions that wait for asynchronous work on the calling thread.
    /// </summary>
    public class ProjectUiSessionImplementation : ProjectUiSession
    {
        #region protected override IntegrityCheckOutcome CheckIntegrityOnLoad(... )

        /// <inheritdoc />
        protected internal override IntegrityCheckOutcomeEnum CheckIntegrityOnLoad(Version lastRunOnVersion, IntegrityCheckOutcomeEnum lastOutcome, ProjectSessionStartupParameters startupParameters)
        {
            // The check is skipped only when it already ran on this exact application version and
            // crashed or succeeded; a failed or never-run check, or a newer version, runs it
            // again.
            if (lastRunOnVersion == ApplicationInformation.Version &&
                (lastOutcome == IntegrityCheckOutcomeEnum.Crashed || lastOutcome == IntegrityCheckOutcomeEnum.Succeded))
            {
                // The check already ran on this version previously and either crashed or succeeded.
                return IntegrityCheckOutcomeEnum.NeverRun;
            }

            IntegrityCheckOutcomeEnum outcome = IntegrityCheckOutcomeEnum.NeverRun;

            // In an asynchronous context the check runs on a worker while this thread waits for
            // it. Otherwise it runs inline on the calling thread.
            if (startupParameters.InAsyncContext)
            {
                // A nested frame keeps the dispatcher processing messages, including the worker's
                // completion callbacks, while this method has not yet returned.
                var frame = new DispatcherFrame();

                // The success, cancel and error callbacks all do the same thing: they end the
                // nested frame so that PushFrame returns.
                Action<IntegrityCheckOutcomeEnum, IWorker, AsyncCompletedEventArgs> onSuccess = (result, worker, args) =>
                {
                    frame.Continue = false;
                };

                Action<IWorker, AsyncCompletedEventArgs> onCancel = (worker, args) =>
                {
                    frame.Continue = false;
                };

                Action<IWorker, AsyncCompletedEventArgs> onError = (worker, args) =>
                {
                    frame.Continue = false;
                };

                // The worker writes outcome through the closure; the onSuccess result argument is
                // not used. On cancel or error, outcome keeps NeverRun unless the worker
                // already assigned it.
                AsyncWorker.ExecuteAsynchronously<IntegrityCheckOutcomeEnum>(null, (d, __) => outcome = this.CheckIntegrityOnLoadWorker(startupParameters), onSuccess, onCancel, onError);
                // Blocks until one callback sets Continue to false. Only after that is outcome
                // read.
                Dispatcher.PushFrame(frame);

                return outcome;
            }
            else
            {
                outcome = CheckIntegrityOnLoadWorker(startupParameters);
            }

            return outcome;
        }

        /// <summary>
        /// Runs the base check under the name "IntegrityCheck", then passes its outcome to the
        /// auto-repair step. A failed check can therefore come back as Succeded, Crashed or the
        /// result of a second check.
        /// </summary>
        private IntegrityCheckOutcomeEnum CheckIntegrityOnLoadWorker(ProjectSessionStartupParameters startupParameters)
        {
            IntegrityCheckOutcomeEnum outcome = base.CheckIntegrityOnLoadWorker("IntegrityCheck", true, startupParameters);
            outcome = AutoFixProjectIntegrity(outcome, startupParameters);
            return outcome;
        }

        /// <summary>
        /// Returns Failed without repairing when repair would lose data, and Crashed when the
        /// repair throws. It returns Succeded when the repair result counts as success; otherwise
        /// it returns the outcome of a second check named "IntegrityAutoFix".
        /// </summary>
        private IntegrityCheckOutcomeEnum AutoFixProjectIntegrity(IntegrityCheckOutcomeEnum outcome, ProjectSessionStartupParameters startupParameters)
        {
            // Only a failed check with results is a candidate for repair; Succeded, Crashed and
            // NeverRun pass through unchanged.
            if (outcome != IntegrityCheckOutcomeEnum.Failed || IntegrityCheckResults == null)
            {
                return outcome;
            }

            if (!Utilities.IsAutomaticallyReparableWithoutDataLoss(this))
            {
                ITelemetry.TrackTrace("IntegrityAutoFix-Impossible", SeverityLevel.Warning);
                return IntegrityCheckOutcomeEnum.Failed;
            }

            // Records whether the library was already modified before the repair, so the flag can
            // be reset below when only the repair changed it.
            bool hadChanges = CurrentLibrary.HadChanges;

            // Set options.
            var workUnitOptions = new WorkUnit.ExecuteParameters(ApplicationSession)
            {
                SanityCheck = WorkUnit.SanityCheck.None,
                ThrowExceptionIfSanityCheckFails = false,
                WorkClient = startupParameters.GetWorkClientForAutoFixProjectIntegrity()
            };

            // The startup parameters may supply no work client, so the status text is set only
            // when one exists.
            if (workUnitOptions.WorkClient != null)
            {
                workUnitOptions.WorkClient.StatusText = UiStrings.ProjectUiSessionImplementation__Repairing_Project〳Ellipsis〵.UiString();
            }

            // Auto-Repair Project Library.
            var action = new RepairProjectAction(this, false, true, false);

            ProjectRepairResult repairResult;

            try
            {
                // Runs the repair outside a transaction with sanity checks turned off. Any
                // exception it throws is caught below.
                repairResult = WorkUnit.ExecuteWorkTransactionless(workUnitOptions, _ => action.Execute(_));
            }
            catch (Exception e)
            {
                // Only the exception message goes into the trace, not the stack.
                ITelemetry.TrackTrace("IntegrityAutoFix-Crashed", SeverityLevel.Error, ("Exception", e.Message));

                // A crashed repair reports Crashed rather than Failed; on the next load for this
                // version the check is then skipped.
                return IntegrityCheckOutcomeEnum.Crashed;
            }

            // The exception path returns before reaching this point, so after a crashed repair the
            // change flag is not restored.
            if (!hadChanges)
            {
                // Reset Library.HadChanges
                CurrentLibrary.ResetHadChanges();
            }

            if (Utilities.IsSuccess(repairResult))
            {
                ITelemetry.TrackEvent("IntegrityAutoFix-OK");

                // Clearing the results marks the issues as resolved along with the Succeded outcome.
                IntegrityCheckResults = null;

                return IntegrityCheckOutcomeEnum.Succeded;
            }
            else
            {
                // The repair did not count as success, so the check runs again under a separate
                // telemetry name and its outcome is returned as is.
                return base.CheckIntegrityOnLoadWorker("IntegrityAutoFix", true, startupParameters);
            }
        }
        #endregion

        /// <summary>
        /// Set to -1 in the constructor, meaning no time has been assigned yet.
        /// </summary>
        public long LoadTimeMilliseconds { get; internal set; }

        /// <summary>
        /// The cast requires ApplicationUiSession to be an ApplicationUiSessionImplementation; any
        /// other type throws InvalidCastException.
        /// </summary>
        internal void OnClipboardUpdated()
        {
            ((ApplicationUiSessionImplementation)ApplicationUiSession).OnClipboardUpdated();
        }

        public ProjectUiSessionImplementation(ApplicationUiSession applicationSession, ProjectLibrary projectLibrary, User user, IMainWindow mainWindow) : base(applicationSession, projectLibrary, user, mainWindow)
        {
            LoadTimeMilliseconds = -1;
        }

        #region protected override void MigrateProjectLibrary(ProjectSessionStartupParameters startupParameters)

        /// <summary>
        /// Connects work-unit completion to a nested dispatcher frame. Each outcome callback
        /// records Success and ends the frame, while the status and progress members pass through
        /// to the outer work client.
        /// </summary>
        private class AsyncClient : WorkUnit.IAsyncExecutionClient
        {
            private readonly IWorkClient OuterClient;
            /// <summary>
            /// Only OnSuccess sets this to true; OnCancel and OnError set it to false.
            /// </summary>
            public volatile bool Success;

            /// <summary>
            /// One frame serves both the migration and the later save. Continue must be set back to
            /// true before the frame is pushed a second time.
            /// </summary>
            public readonly DispatcherFrame DispatcherFrame = new DispatcherFrame();

            public AsyncClient(IWorkClient outerClient)
            {
                // NullWorkClient stands in when startup supplies no client, so the forwarding
                // members below need no null checks.
                OuterClient = outerClient ?? new NullWorkClient();
            }

            public UiString StatusText { get => OuterClient.StatusText; set => OuterClient.StatusText = value; }
            public bool IsCancelable => OuterClient.IsCancelable;
            public bool IsCancelEnabled { get => OuterClient.IsCancelEnabled; set => OuterClient.IsCancelEnabled = value; }
            public bool IsCanceled => OuterClient.IsCanceled;
            public bool IsProgressVisible { get => OuterClient.IsProgressVisible; set => OuterClient.IsProgressVisible = value; }
            public bool WorkSilently => OuterClient.WorkSilently;
            public double ProgressMinimum => OuterClient.ProgressMinimum;
            public double ProgressMaximum => OuterClient.ProgressMaximum;
            public double ProgressValue => OuterClient.ProgressValue;

            public void OnCancel(IWorker worker)
            {
                Success = false;
                DispatcherFrame.Continue = false;
            }

            public void OnError(IWorker worker, Exception error)
            {
                Success = false;
                DispatcherFrame.Continue = false;
            }

            public void OnSuccess(IWorker worker, RENVETIX.ElsaTia.Model.Core.WorkUnit result)
            {
                Success = true;
                DispatcherFrame.Continue = false;
            }

            public bool SetProgress(double value)
            {
                return OuterClient.SetProgress(value);
            }

            public bool SetProgress(double min, double max, double value)
            {
                return OuterClient.SetProgress(min, max, value);
            }
        }

        /// <summary>
        /// Migrates the library in one work unit and waits for it. It then saves through a second
        /// work unit when migration happened and saving is possible. Otherwise it flags a recovery
        /// work copy as changed.
        /// </summary>
        protected internal override void MigrateProjectLibrary(ProjectSessionStartupParameters startupParameters)
        {
            var client = new AsyncClient(startupParameters.GetWorkClientForMigrateProjectLibrary());
            var execParams = new WorkUnit.AsyncExecuteParameters(ApplicationSession, client)
            {
                SanityCheck = WorkUnit.SanityCheck.None,
                ThrowExceptionIfSanityCheckFails = false,
                CompleteWorkText = UiStrings.ProjectUiSessionImplementation__Saving_updated_project.UiString()
            };

            
            // Keeps this default if the work delegate never runs. It is written inside the
            // delegate and read only after the frame returns.
            var migrationResult = ProjectMigrationPlan.ExecuteResult.NothingToMigrate;

            WorkUnit.ExecuteWork(execParams, (wu) =>
            {
                migrationResult = MigrateProjectLibraryWorker(wu);

                // Any migration result other than ProjectMigrated is reported to the work unit as
                // Canceled.
                return migrationResult == ProjectMigrationPlan.ExecuteResult.ProjectMigrated ? WorkUnit.WorkOutcome.Success : WorkUnit.WorkOutcome.Canceled;
            });

            
            // Waits until an AsyncClient callback ends the frame for the migration work unit.
            Dispatcher.PushFrame(client.DispatcherFrame);

            if (migrationResult == ProjectMigrationPlan.ExecuteResult.ProjectMigrated &&
                SaveHelper.CanSave(this))
            {
                SaveProjectLibraryAction action = new SaveProjectLibraryAction(CurrentLibrary, ApplicationSession, true);
                
                // The frame already ended after migration. Without this reset, the PushFrame below
                // would return at once instead of waiting for the save.
                client.DispatcherFrame.Continue = true;
                // Reuses execParams, so the save uses the same client and completion text as the
                // migration. A false return from the save action counts as Canceled.
                WorkUnit.ExecuteWorkTransactionless(execParams, (wu) => action.Execute(wu) ? WorkUnit.WorkOutcome.Success : WorkUnit.WorkOutcome.Canceled);

                
                Dispatcher.PushFrame(client.DispatcherFrame); 
            }
            else
            {
                // Reached when migration did not report ProjectMigrated, or when it did but
                // SaveHelper.CanSave refused.
                ProjectLibrary projectLibrary = CurrentLibrary;
                WorkCopyInfo workCopyInfo = projectLibrary?.WorkCopyInfo;

                // Null-conditional access covers a missing library or missing work-copy info. Only
                // a Recovery work copy is flagged through SetHadChanged.
                if (workCopyInfo?.WorkCopyType == WorkCopyType.Recovery)
                {
                    projectLibrary.SetHadChanged();
                }
            }
        }
        #endregion
    }
}
