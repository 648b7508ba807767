/*
 * Migrates a mobile transfer bundle into a project of the current application session, inside a
 * new transaction. The transfer project is either passed to the constructor or opened from the
 * bundle file path on first use. It is processed once by a builder and processor backed by a
 * temporary content library, then disposed. On success the bundle's folder is registered as a
 * project path, a project session is obtained and its project info is updated in the same ambient
 * transaction. On failure the action returns null with FailureDescription set, or throws when no
 * description exists.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Legacy;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.ProjectTransfer;

namespace RENVETIX.ElsaTia.MobileBundle {
    public class MigrateMobileBundleProjectAction : ApplicationBusinessAction<ProjectSession, NoExecuteParameters> {

        /// <summary>
        /// Set by one constructor or opened from ProjectPath inside UsingProjectInfo; it is
        /// disposed once the migration callback finishes.
        /// </summary>
        private MobileTransferProject ProjectInfo;

        private ISegmentedTextLocationConverter SegmentedTextLocationConverter { get; }
        public string ProjectPath { get; }
        public bool UseLocalLibrary { get; set; } = true;
        /// <summary>
        /// Reset to null at the start of each execution and set only when the processor returns no
        /// project.
        /// </summary>
        public string FailureDescription { get; private set; }

        public MigrateMobileBundleProjectAction(ApplicationSession appSession, string projectBundleFilePath, ISegmentedTextLocationConverter segmentedTextLocationConverter) : base(appSession) {
            ProjectPath = projectBundleFilePath;
            SegmentedTextLocationConverter = segmentedTextLocationConverter;
        }

        public MigrateMobileBundleProjectAction(ApplicationSession appSession, MobileTransferProject projectInfo, ISegmentedTextLocationConverter segmentedTextLocationConverter) : base(appSession) {
            ProjectInfo = projectInfo;
            SegmentedTextLocationConverter = segmentedTextLocationConverter;
        }

        protected override TransactionRequirementEnum TransactionRequirement {
            get { return TransactionRequirementEnum.WithNewTransaction; }
        }

        protected override ProjectSession InternalExecute(BusinessActionExecuteParameters executeParameters) {
            ProjectSession result = null;

            IWorkClient asyncClient = null;
            // A work client is only available when the action runs in an AsyncWorkUnit; otherwise
            // the processor receives null.
            var asyncWU = executeParameters.WorkUnit as AsyncWorkUnit;
            if (asyncWU != null)
                asyncClient = asyncWU.AsyncClient;

            Project project = null;
            FailureDescription = null;

            UsingProjectInfo((transferProject) => {
                // The temporary library and builder are disposed as soon as ProcessProject
                // returns, so the resulting project must not depend on them afterwards.
                using (var temporaryLib = new TemporaryContentLibrary(100000)) {
                    using (var builder = new MobileBundleProjectBuilder(Session, temporaryLib, transferProject)) {
                        var worker = new MobileBundleProjectProcessor(Session, asyncClient, transferProject, builder, SegmentedTextLocationConverter);
                        project = worker.ProcessProject();
                        if (project == null)
                            FailureDescription = worker.FailureDescription;
                    }
                }
            });
            // A null project with a description is an expected failure reported to the caller; a
            // null project without one, including a bundle that could not be opened, is treated as
            // an error.
            if (project == null) {
                if (FailureDescription != null)
                    return null;
                throw new InvalidDataException("failed to load project".NlsNeutral());
            }

            // Only the file-path constructor sets ProjectPath, so the folder is registered only
            // for migrations started from a bundle file.
            if (ProjectPath != null && string.IsNullOrEmpty(ProjectPath) == false) {
                var projectFolder = Path.GetDirectoryName(ProjectPath);
                PathHelper.RegisterPath(Session, TaskType.Project, projectFolder);
            }

            result = Session.GetProjectSession(project);

            // update paths if any got changed
            var updateProjectInfoAction = new UpdateProjectInfoAction(Session, result);
            // Runs in the ambient transaction opened by this action, so the update commits or
            // rolls back with the migration.
            updateProjectInfoAction.Execute(WorkUnit.FromAmbientTransaction());

            return result;
        }

        private void UsingProjectInfo(Action<MobileTransferProject> projectInfoAction) {
            if (ProjectInfo == null) {
                    ProjectInfo = MobileTransferProject.On(ProjectPath);
            }

            // Opening can yield null, in which case the callback never runs and InternalExecute
            // sees no project.
            if (ProjectInfo == null)
                return;
            try {
                projectInfoAction(ProjectInfo);
            }
            finally {
                // The finally block disposes the transfer project even when processing throws.
                ProjectInfo.Dispose();
            }
        }

        protected override void InternalCheckRules() {
            base.InternalCheckRules();
            CheckProjectBase();
        }

        /// <summary>
        /// A missing base directory is recorded as a validation error rather than thrown.
        /// </summary>
        private void CheckProjectBase() {
            if (!Directory.Exists(Session.BaseDirectoryPath)) {
                ValidationErrors.Add(new BaseDirectoryDoesNotExistError(Session.BaseDirectoryPath));
            }
        }
    }
}
