/*
 * Migrates a project stored in a transfer bundle into the session and returns the session for the
 * new project. The rule checks run first: the base directory must exist and the bundle version
 * must be supported. Bundle content must be valid, or its open issues accepted, which gives only a
 * warning. Execution has the bundle's processor build the model in a temporary content library,
 * and the bundle info, library and builder are disposed before the outcome is examined. A
 * cancelled run, or a failed build under an async work unit, returns null, while a failed
 * synchronous build throws.
 */
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive;

namespace RENVETIX.ElsaTia.TransferBundle
{
    public class MigrateTransferBundleProjectAction : ApplicationBusinessAction<ProjectSession, NoExecuteParameters>
    {
        public TransferBundleProject ProjectInfo { get; }
        public LinkedMediaSupportRule LinkingRule { get; }
        /// <summary>
        /// Public field, true by default; when false, InternalExecute returns the project session
        /// without running UpdateProjectInfoAction.
        /// </summary>
        public bool RegisterProject = true;

        public MigrateTransferBundleProjectAction(ApplicationSession appSession, 
            TransferBundleProject projectInfo,
            LinkedMediaSupportRule linkingRule) : base(appSession)
        {
            Contract.RequiresNotNull(projectInfo, nameof(projectInfo));
            UseLocalLibrary = true;
            ProjectInfo = projectInfo;
            LinkingRule = linkingRule;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.OpenRequiredTransaction;
        /// <summary>
        /// Copied from the builder during execution, so callers can read it after Execute even when
        /// no project was produced.
        /// </summary>
        public ProjectImportExceptionHandlerResult LastProjectImportExceptionHandlerResult { get; private set; } 

        protected override ProjectSession InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            ProjectSession projectSession = null;

            // asyncClient stays null unless the work unit is an AsyncWorkUnit, and that null later
            // decides between returning null and throwing on a failed load.
            IWorkClient asyncClient = null;
            if (executeParameters.WorkUnit is AsyncWorkUnit asyncWorkUnit)
                asyncClient = asyncWorkUnit.AsyncClient;

            Project project = null;
            var canceled = false;
            // ProjectInfo itself is disposed when this block ends, so the bundle is released as
            // soon as the model is built.
            using (ProjectInfo)
            using (var temporaryContentLibrary = new TemporaryContentLibrary(100000))
            {
                var bundleProjectProcessor = ProjectInfo.ContentValidator.BundleProjectProcessor;
                // Preparation receives everything the build uses (session, async client, temporary
                // library, linking rule, cloud-sync flag), and the builder is fetched only after
                // it.
                bundleProjectProcessor.PrepareForBuildingModel(Session, asyncClient, temporaryContentLibrary,
                    LinkingRule, AddCloudSyncProjectIgnoreSetting);
                var builder = bundleProjectProcessor.ProjectBuilder;
                using (builder)
                {
                    // Set before ProcessProject so the builder can apply it; it is null unless a
                    // caller assigned DesiredProjectName.
                    builder.DesiredProjectName = DesiredProjectName;
                    project = bundleProjectProcessor.ProcessProject();
                    // The exception-handler result and cancel flag are read while the builder and
                    // processor are still undisposed.
                    LastProjectImportExceptionHandlerResult = builder.LastProjectImportExceptionHandlerResult;
                    canceled = bundleProjectProcessor.Canceled;
                }
            }
            // Cancellation is checked before the null-project case, so a cancelled run never
            // throws.
            if (canceled)
                return null;

            if (project == null)
            {
                // With an async client, a failed load returns null; with a synchronous work unit
                // it becomes an InvalidDataException.
                if (asyncClient != null)
                    return null;

                throw new InvalidDataException("failed to load project".NlsNeutral());
            }

            projectSession = Session.GetProjectSession(project);
            if (RegisterProject)
            {
                var updateAction = new UpdateProjectInfoAction(Session, projectSession);
                // Runs inside the ambient transaction that TransactionRequirement requires to be
                // open.
                updateAction.Execute(WorkUnit.FromAmbientTransaction());
            }

            return projectSession;
        }

        public bool UseLocalLibrary { get; set; }
        public bool AddCloudSyncProjectIgnoreSetting { get; set; }
        public string DesiredProjectName { get; set; }

        /// <summary>
        /// Each check records findings in ValidationErrors or ValidationWarnings instead of
        /// throwing, so all three run and their results accumulate.
        /// </summary>
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            CheckProjectBase();
            CheckVersion();
            CheckContentIssues();
        }

        private void CheckProjectBase()
        {
            if (!Directory.Exists(Session.BaseDirectoryPath))
                ValidationErrors.Add(new BaseDirectoryDoesNotExistError(Session.BaseDirectoryPath));
        }

        private void CheckVersion()
        {
            if (!TransferBundleProjectProcessor.IsVersionSupported(ProjectInfo))
                ValidationErrors.Add(new UnsupportedVersion());
        }

        private void CheckContentIssues()
        {
            TransferBundleContentValidator contentValidator = ProjectInfo.ContentValidator;
            if (contentValidator.IsAllContentValid())
                return;

            // Content that is not all valid but is all accepted gives a warning; anything else
            // gives an error.
            if (contentValidator.IsAllContentAccepted())
            {
                ValidationWarnings.Add(new UnsolvedButAcceptedContentIssues());
                return;
            }
            
            ValidationErrors.Add(new UnsolvedContentIssues());
        }

        #region Error Messages
        
        private class UnsupportedVersion : ValidationError
        {
            public override UiString DefaultErrorText => UiStrings.MigrateTransferBundleProjectAction_UnsupportedVersion__Transfer_Bundle_Format_Not_Supported.UiString();
        }

        private class UnsolvedContentIssues : ValidationError
        {
            public override UiString DefaultErrorText => UiStrings.Global__Not_all_contents_available〳Period〵.UiString();
        }

        /// <summary>
        /// Same text as UnsolvedContentIssues, but reported as a warning so the migration is not
        /// blocked.
        /// </summary>
        private class UnsolvedButAcceptedContentIssues : ValidationWarning
        {
            public override UiString DefaultErrorText => UiStrings.Global__Not_all_contents_available〳Period〵.UiString();
        }

        #endregion
    }
}
