using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.TransferBundle;
using IBA = RENVETIX.ElsaTia.Model.BusinessModel.BusinessAction;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import
{
    /// <summary>
    /// This action allows to open an external project (a.k.a. a 'bundle') and merge that content into a (master) project,
    /// that is already open.
    /// </summary>
    public class MergeBundleToProjectAction : ApplicationBusinessAction<Dictionary<MergeEntityType, MergeResult>, NoExecuteParameters>, IDisposable
    {
        private ProjectSession MasterProjectSession;
        private TransferBundleProject _BundleProjectInfo;
        private LinkedMediaSupportRule DesiredLinkingRule;
        private byte[] _BundlePasswordHash;
        private ResolveType? _MergeStrategy;

        /// <summary>
        /// Get or set the bundle to be merged.
        /// </summary>
        public TransferBundleProject BundleProjectInfo
        {
            get
            {
                return _BundleProjectInfo;
            }
            set
            {
                _BundleProjectInfo = value;
                // Changing the bundle, password hash or strategy discards earlier validation, so
                // the rules run again against the new values.
                ClearValidationResults();
            }
        }

        /// <summary>
        /// Get or set the password hash for the <see cref="BundleProjectInfo"/>.
        /// </summary>
        public byte[] BundlePasswordHash
        {
            get
            {
                return _BundlePasswordHash;
            }
            set
            {
                _BundlePasswordHash = value;
                ClearValidationResults();
            }
        }

        /// <summary>
        /// Get or set the MergeStrategy to be used to merge project contents (in the case of conflicts).
        /// </summary>
        public ResolveType? MergeStrategy
        {
            get
            {
                return _MergeStrategy;
            }
            set
            {
                _MergeStrategy = value;
                ClearValidationResults();
            }
        }
        /// <summary>
        /// Get the ProjectSession that was created from <see cref="BundleProjectInfo"/>.
        /// This only is available after some merge-related action was invoked/successfully completed.
        /// </summary>
        public ProjectSession ImportProjectSession { get; private set; }

        /// <summary>
        /// When invoking a server-side merge, this client is communicating the server.
        /// </summary>
        public IWorkClient Client { get; set; }

        /// <summary>
        /// A null bundle is accepted here and rejected later as UnspecifiedBundle. Without a
        /// linking rule, migration uses LinkedMediaSupportRule.DefaultForNotLinked().
        /// </summary>
        public MergeBundleToProjectAction(
            ApplicationSession appSession,
            ProjectSession masterProjectSession,
            TransferBundleProject bundleProjectInfo,
            LinkedMediaSupportRule desiredLinkingRule = null) : base(appSession)
        {
            Contract.RequiresNotNull(masterProjectSession, nameof(masterProjectSession));
            this.MasterProjectSession = masterProjectSession;
            this.BundleProjectInfo = bundleProjectInfo;
            this.DesiredLinkingRule = desiredLinkingRule;
        }

        public MergeBundleToProjectAction(
            ApplicationSession appSession,
            ProjectSession masterProjectSession,
            string bundleProjectPath) : this(appSession, masterProjectSession, new TransferBundleProject(bundleProjectPath))
        {
        }


        /// <summary>
        /// Provides the transaction requirement for the action.
        /// Actions with cross session requirements will return <see cref="IBA.TransactionRequirementEnum.Requires"/>; others should return <see cref="IBA.TransactionRequirementEnum.Neutral"/>.
        /// </summary>
        protected override IBA.TransactionRequirementEnum TransactionRequirement { get { return IBA.TransactionRequirementEnum.Requires; } }



        /// <summary>
        /// The checks run in this order: bundle, password, strategy. Checking stops at the first
        /// failure, so at most one error is added. A missing hash passes only for a bundle whose
        /// password is empty.
        /// </summary>
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            if (BundleProjectInfo == null)
            {
                ValidationErrors.Add(new UnspecifiedBundle());
                return;
            }
            // check that bundle and password match
            if (BundlePasswordHash == null)
            {
                if (!BundleProjectInfo.PasswordInfo.IsPasswordEmpty)
                {
                    ValidationErrors.Add(new PasswordRequiredForBundle());
                    return;
                }
            }
            else
            {
                if (!BundleProjectInfo.PasswordInfo.IsPasswordHashValid(BundlePasswordHash))
                {
                    ValidationErrors.Add(new WrongPasswordForBundle());
                    return;
                }
            }
            // strategy must be set
            if (!MergeStrategy.HasValue)
            {
                ValidationErrors.Add(new UnspecifiedMergeStrategy());
                return;
            }
        }


        /// <summary>
        /// Returns null when no import session can be obtained. MergeStrategy.Value throws if no
        /// strategy is set, so this relies on the rule check having run first.
        /// </summary>
        protected override Dictionary<MergeEntityType, MergeResult> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            Dictionary<MergeEntityType, MergeResult> answer = null;
            var importSession = GetImportProjectSession();
            if (importSession == null)
                return answer;
            // The merge runs inside this action's work unit, which gives it the transaction this
            // action declares as required.
            Session.ExecuteWork(wu =>
            {
                var mergeAction = new MergeProjectAction(MasterProjectSession, importSession, MergeStrategy.Value, wu);
                mergeAction.Client = Client;
                answer = mergeAction.Execute(wu);
            });


            return answer;
        }

        /// <summary>
        /// Get/load a <see cref="ProjectSession"/> that reflects the bundle
        /// that was selected via the <c>BundleProjectInfo</c> property.
        /// This is what is being merged into the master project.
        /// </summary>
        public ProjectSession GetImportProjectSession(WorkUnit wu = null)
        {
            // The session is loaded once and cached. Changing BundleProjectInfo afterwards does
            // not replace an already loaded session. Without a work unit, a transactionless one is
            // used.
            if (ImportProjectSession == null && BundleProjectInfo != null)
            {
                wu = wu ?? WorkUnit.CreateTransactionless();
                // we need to make sure to use the right rule (and version)
                var migrateTransferBundleProjectAction = new MigrateTransferBundleProjectAction(this.Session, BundleProjectInfo, DesiredLinkingRule ?? LinkedMediaSupportRule.DefaultForNotLinked());
                // The migrated copy is not registered as a project. ReleaseImportProjectSession
                // disposes it and deletes its folder.
                migrateTransferBundleProjectAction.RegisterProject = false;
                ImportProjectSession = migrateTransferBundleProjectAction.Execute(wu);
            }
            return ImportProjectSession;
        }

        public IEnumerable<MergeConflict> GetProjectMergeConflicts(AsyncWorkUnit wu)
        {
            wu = wu ?? (AsyncWorkUnit)WorkUnit.CreateTransactionless();
            var session = GetImportProjectSession(wu);
            // Null only when no bundle has been set.
            if (session == null)
                return null;
            var answer = new CollectProjectMergeConflictsAction(MasterProjectSession, session)
            {
                Client = wu.AsyncClient,
            }.Execute(wu);

            return answer;
        }

        #region IDisposable pattern

        private bool Disposed;

        /// <summary>
        /// The finalizer does the same cleanup as Dispose, so the import session and its folder are
        /// released even if Dispose is never called.
        /// </summary>
        ~MergeBundleToProjectAction()
        {
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                ReleaseResources();
                Disposed = true;
            }
        }

        private void ReleaseResources()
        {
            ReleaseImportProjectSession();
        }

        /// <summary>
        /// The property is cleared before disposal, so a repeated call does nothing. The Uuid is
        /// read while the session is still open, and the folder is deleted only after the session
        /// is disposed.
        /// </summary>
        private void ReleaseImportProjectSession()
        {
            if (ImportProjectSession == null)
                return;
            var session = ImportProjectSession;
            ImportProjectSession = null;
            var bundleProjectUuid = session.CurrentLibrary.Uuid;
            // disconnect and dispose
            session.Dispose();

            // delete project dir
            DeleteProjectAction.DeleteProjectFolder(this.Session, bundleProjectUuid);
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Promotable error classes

        /// <summary>
        /// Each validation error supplies only its default message text.
        /// </summary>
        public class UnspecifiedBundle : ValidationError
        {
            public override Common.UiString DefaultErrorText { get => RENVETIX.ElsaTia.I18N.UiStrings.MergeBundleToProjectAction_UnspecifiedBundle__Unspecified_Bundle.UiString(); }
        }

        public class UnspecifiedMergeStrategy : ValidationError
        {
            public override Common.UiString DefaultErrorText { get => RENVETIX.ElsaTia.I18N.UiStrings.MergeBundleToProjectAction_UnspecifiedBundle_UnspecifiedMergeStrategy__Unspecified_Merge_Strategy.UiString(); }
        }

        public class PasswordRequiredForBundle : ValidationError
        {
            public override Common.UiString DefaultErrorText { get => RENVETIX.ElsaTia.I18N.UiStrings.MergeBundleToProjectAction_UnspecifiedBundle_UnspecifiedMergeStrategy_PasswordRequiredForBundle__Missing_Bundle_Password.UiString(); }
        }
        public class WrongPasswordForBundle : ValidationError
        {
            public override Common.UiString DefaultErrorText { get => RENVETIX.ElsaTia.I18N.UiStrings.MergeBundleToProjectAction_UnspecifiedBundle_UnspecifiedMergeStrategy_PasswordRequiredForBundle_WrongPasswordForBundle__Incorrect_Bundle_Password.UiString(); }
        }
        #endregion
    }
}
