/*
 * Merges a transfer bundle into a master project session by first turning the bundle into a
 * temporary import project and then running a project merge between the two. Rule checking
 * requires a bundle, a password hash that matches the bundle's password unless that password is
 * empty, and a merge strategy. The bundle, password hash and strategy setters each clear earlier
 * validation results, so the rules are checked again after any change. GetImportProjectSession
 * migrates the bundle lazily and caches the session, so conflict collection and execution share
 * one import project. Disposing the action or finalizing it disposes that import session and
 * deletes its project folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.TransferBundle;
using RENVETIX.ElsaTia.ProjectTransfer;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge
{
    /// <summary>
    /// Executes inside a transaction and returns one MergeResult per merged entity type. Callers
    /// must dispose it so the temporary import project is removed.
    /// </summary>
    public class MergeBundleToProjectAction :
        ApplicationBusinessAction<Dictionary<MergeEntityType, MergeResult>, NoExecuteParameters>, IDisposable
    {

        private ProjectSession MasterProjectSession;
        private TransferBundleProject _BundleProjectInfo = null;
        private string BundleProjectDirectoryPath = null;     // When not null, we did load the bundle and the directory it returned should eventually be valid and added to project (if migration proceeded beyond some point)
        /// <summary>
        /// When null, GetImportProjectSession migrates the bundle with
        /// LinkedMediaSupportRule.DefaultForNotLinked().
        /// </summary>
        private Documents.LinkedMediaSupportRule DesiredLinkingRule = null;
        /// <summary>
        /// Stays null until a caller picks a strategy. InternalCheckRules reports
        /// UnspecifiedMergeStrategy while it is null, and InternalExecute reads its Value.
        /// </summary>
        private Nullable<ResolveType> _MergeStrategy = null;
        private byte[] _BundlePasswordHash = null;

        /// <summary>
        /// If not null, the import bundle that will be merged with the <see cref="MasterProjectSession"/>
        /// </summary>
        public TransferBundleProject BundleProjectInfo
        {
            get
            {
                return (_BundleProjectInfo);
            }
            set
            {
                _BundleProjectInfo = value;
                ClearValidationResults();
            }
        }

        /// <summary>
        /// Max length: <see cref="DomainValueLengths.HashBytesLength"/>
        /// </summary>
        public byte[] BundlePasswordHash
        {
            get
            {
                return (_BundlePasswordHash);
            }
            set
            {
                _BundlePasswordHash = value;
                ClearValidationResults();
            }
        }

        /// <summary>
        /// The resolve type passed to MergeProjectAction when the merge runs.
        /// </summary>
        public Nullable<ResolveType> MergeStrategy
        {
            get
            {
                return (_MergeStrategy);
            }
            set
            {
                _MergeStrategy = value;
                ClearValidationResults();
            }
        }

        /// <summary>
        /// Set by GetImportProjectSession and cleared only by ReleaseImportProjectSession. A
        /// non-null value means a migrated import project exists on disk that must be deleted
        /// later.
        /// </summary>
        public ProjectSession ImportProjectSession { get; private set; }

        /// <summary>
        /// Handed to the MergeProjectAction created in InternalExecute.
        /// </summary>
        public Common.Async.IWorkClient Client { get; set; }

        public MergeBundleToProjectAction(ApplicationSession appSession, ProjectSession masterProjectSession, TransferBundleProject bundleProjectInfo, Documents.LinkedMediaSupportRule desiredLinkingRule = null)
            : base(appSession)
        {
            // Only the master session is mandatory here. A null bundle is allowed and is reported
            // later as UnspecifiedBundle.
            Common.Contract.RequiresNotNull(masterProjectSession, "masterProjectSession");
            this.MasterProjectSession = masterProjectSession;
            // Assigned through the property so that its setter clears any earlier validation
            // results.
            this.BundleProjectInfo = bundleProjectInfo;
            this.DesiredLinkingRule = desiredLinkingRule;
        }

        public MergeBundleToProjectAction(ApplicationSession appSession, ProjectSession masterProjectSession, string bundleProjectPath)
            : this(appSession, masterProjectSession, new TransferBundleProject(bundleProjectPath))
        {
        }

        protected override BusinessAction.TransactionRequirementEnum TransactionRequirement
        {
            get
            {
                return (BusinessAction.TransactionRequirementEnum.WantsToBeInTransaction);
            }
        }

        /// <summary>
        /// Without a bundle, only UnspecifiedBundle is reported and the other checks are skipped. A
        /// password failure returns early, so a missing strategy is not reported alongside it.
        /// </summary>
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            if (this.BundleProjectInfo == null)
            {
                this.ValidationErrors.Add(new UnspecifiedBundle());
            }
            else
            {
                // A null hash is accepted only when the bundle's password is empty. Otherwise the
                // hash must pass IsPasswordHashValid.
                if (this.BundlePasswordHash == null)
                {
                    if (!this.BundleProjectInfo.PasswordInfo.IsPasswordEmpty)
                    {
                        this.ValidationErrors.Add(new PasswordRequiredForBundle());
                        return;  // nothing more we can check (since we don't know the proper Library - which is otherwise an error too)
                    }
                }
                else
                {
                    if (!this.BundleProjectInfo.PasswordInfo.IsPasswordHashValid(this.BundlePasswordHash))
                    {
                        this.ValidationErrors.Add(new WrongPasswordForBundle());
                        return;  // nothing more we can check (since we don't know the proper Library - which is otherwise an error too)
                    }
                }
                // Checked only after the bundle and password checks pass.
                if (!this.MergeStrategy.HasValue)
                {
                    this.ValidationErrors.Add(new UnspecifiedMergeStrategy());
                }
            }
        }

        protected override Dictionary<MergeEntityType, MergeResult> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            Dictionary<MergeEntityType, MergeResult> answer = null;
                    // Called without a work unit, so the migration runs in its own transactionless
                    // work unit unless an earlier call, such as GetProjectMergeConflicts, already
                    // built the session.
                    ProjectSession desiredImportSession = this.GetImportProjectSession();
                    if (desiredImportSession == null) return (null); // no point in continuing
                    Session.ExecuteWork((wu) =>
                    {
                        // The merge runs inside the session's work unit, and the strategy's Value
                        // is safe to read here only because rule checking rejected a null
                        // strategy.
                        MergeProjectAction action = new MergeProjectAction(this.MasterProjectSession, desiredImportSession, this.MergeStrategy.Value, wu);
                        action.Client = this.Client;
                        answer = action.Execute(wu);
                    });
                    // The bundle directory is registered as a save path only when the merge
                    // produced a result and a migration recorded a directory.
                    if (answer != null && !string.IsNullOrEmpty(this.BundleProjectDirectoryPath))
                    {
                        PathHelper.RegisterPath(Session, TaskType.save, BundleProjectDirectoryPath);
                    }
            return (answer);
        }

        /// <summary>
        /// Creates the import project for the bundle - from the <see cref="BundleProjectInfo"/>, if need be.
        /// </summary>
        /// <returns><see cref="ImportProjectSession"/></returns>
        public ProjectSession GetImportProjectSession(WorkUnit wu = null)
        {
            // The session is cached after the first call. Later calls return it unchanged,
            // whatever work unit they pass.
            if (this.ImportProjectSession == null)
            {
                if (this.BundleProjectInfo != null)
                {
                    // A work unit passed in by the caller is used as given; otherwise a
                    // transactionless one is created.
                    wu = wu ?? WorkUnit.CreateTransactionless();  // in case we don't have one already
                    MigrateTransferBundleProjectAction migrateAction = new MigrateTransferBundleProjectAction(this.Session, this.BundleProjectInfo,
                        this.DesiredLinkingRule ?? Documents.LinkedMediaSupportRule.DefaultForNotLinked(), new Legacy.SegmentedTextLocationConverter());
                    // We don't want the projectS directory to be registered in the app domain
                    // After all, it will be deleted once the merge is complete, so there is no point to register this directory
                    migrateAction.RegisterProject = false;
                    // The migrated directory path is not persisted either, which matches the
                    // decision not to register the project.
                    migrateAction.PersistDirectoryPathWhenFinished = false;
                    // Read before Execute, so the path is known even if the migration fails
                    // partway. InternalExecute later uses it to register the path.
                    this.BundleProjectDirectoryPath = migrateAction.DesiredBundleDirectoryPath;
                    // Stays null when BundleProjectInfo is null, and callers treat a null session
                    // as nothing to merge.
                    this.ImportProjectSession = migrateAction.Execute(wu);
                }
            }
            return (this.ImportProjectSession);
        }

        /// <summary>
        /// Builds or reuses the import session, then collects conflicts against the master project
        /// without merging. Returns null when there is no bundle. The collector reports to the work
        /// unit's AsyncClient.
        /// </summary>
        public IEnumerable<MergeConflict> GetProjectMergeConflicts(Core.AsyncWorkUnit wu)
        {
            wu = wu ?? ((Core.AsyncWorkUnit)Core.WorkUnit.CreateTransactionless());
            ProjectSession importSession = this.GetImportProjectSession(wu);
            if (importSession == null) return (null); 

            CollectProjectMergeConflictsAction action = new CollectProjectMergeConflictsAction(this.MasterProjectSession, importSession);
            action.Client = wu.AsyncClient;
            return(action.Execute(wu));
        }

        /// <summary>
        /// Prefers the save path registered for the project and falls back to the migration
        /// action's recommendation for the application session when that path is null or blank.
        /// </summary>
        public static string RecommendedDirectoryPath(ProjectSession projectSession)
        {
            string result = PathHelper.GetPath(projectSession, TaskType.save, true);
            if (!string.IsNullOrWhiteSpace(result)) return (result);
            return (MigrateTransferBundleProjectAction.RecommendedDirectoryPath(projectSession.ApplicationSession));
        }

        #region IDisposable Members

        private bool Disposed;

        /// <summary>
        /// Safety net for callers that never call Dispose, so the import project folder is still
        /// deleted.
        /// </summary>
        ~MergeBundleToProjectAction()
        {
            Dispose(false);
        }

        /// <summary>
        /// The Disposed flag makes repeated calls do nothing. The import session is released
        /// whether the call comes from Dispose or from the finalizer.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    // Dispose only managed resources.
                }
                // Release any unmanaged resources.
                ReleaseResources();

                Disposed = true;
            }
        }

        private void ReleaseResources()
        {
            this.ReleaseImportProjectSession();
        }

        private void ReleaseImportProjectSession()
        {
            // Nothing to release when no import session was ever created or it was already
            // released.
            if (this.ImportProjectSession == null) return;
            ProjectSession importSession = this.ImportProjectSession;
            // The property is cleared before disposal, so a later call finds null and returns at
            // once.
            this.ImportProjectSession = null;

            // The library id is captured before the session is disposed, because
            // DeleteProjectFolder needs it afterwards.
            Guid projectId = importSession.CurrentLibrary.Uuid;
            importSession.Dispose();
            Projects.DeleteProjectAction.DeleteProjectFolder(Session, projectId);
        }

        /// <summary>
        /// Releases the import project now and suppresses the finalizer, since nothing remains for
        /// it to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region ValidationErrors
        /// <summary>
        /// Raised by InternalCheckRules when BundleProjectInfo is null. Each nested error supplies
        /// only its localized default text.
        /// </summary>
        public class UnspecifiedBundle : ValidationError
        {
            public override Common.UiString DefaultErrorText
            {
                get
                {
                    return (RENVETIX.ElsaTia.TransferBundle.Migration.I18N.UiStrings.MergeBundleToProjectAction_UnspecifiedBundle__get_DefaultErrorText.UiString());
                }
            }
        }

        /// <summary>
        /// Raised when the bundle and password checks pass but no MergeStrategy was chosen.
        /// </summary>
        public class UnspecifiedMergeStrategy : ValidationError
        {
            public override Common.UiString DefaultErrorText
            {
                get
                {
                    return (RENVETIX.ElsaTia.TransferBundle.Migration.I18N.UiStrings.MergeBundleToProjectAction_UnspecifiedMergeStrategy__get_DefaultErrorText.UiString());
                }
            }
        }

        /// <summary>
        /// Raised when no hash was supplied but the bundle has a non-empty password.
        /// </summary>
        public class PasswordRequiredForBundle : ValidationError
        {
            public override Common.UiString DefaultErrorText
            {
                get
                {
                    return (RENVETIX.ElsaTia.TransferBundle.Migration.I18N.UiStrings.MergeBundleToProjectAction_PasswordRequiredForBundle__get_DefaultErrorText.UiString());
                }
            }
        }

        /// <summary>
        /// Raised when the supplied hash fails the bundle's IsPasswordHashValid check.
        /// </summary>
        public class WrongPasswordForBundle : ValidationError
        {
            public override Common.UiString DefaultErrorText
            {
                get
                {
                    return (RENVETIX.ElsaTia.TransferBundle.Migration.I18N.UiStrings.MergeBundleToProjectAction_WrongPasswordForBundle__get_DefaultErrorText.UiString());
                }
            }
        }

        #endregion
    }


}
