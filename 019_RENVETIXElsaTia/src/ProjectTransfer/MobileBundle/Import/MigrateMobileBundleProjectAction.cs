using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Builder;
using RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Import.ModelProcessing;
using RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject;

namespace RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Import
{
    /// <summary>
    /// Import action to handle zip-based .ati-bndl MobileApp project files.
    /// </summary>
    /// <seealso cref="RENVETIX.ElsaTia.Model.BusinessModel.ApplicationBusinessAction&lt;RENVETIX.ElsaTia.Model.Core.ProjectSession&gt;" />
    public class MigrateMobileBundleProjectAction : ApplicationBusinessAction<ProjectSession, NoExecuteParameters>
    {
        /// <summary>
        /// Gets the location of the project file on import.
        /// </summary>
        public string ProjectPath { get; }
        
        /// <summary>
        /// Gets or sets a value whether to use a local library as content library or a project library specific to the project being migrated.
        /// </summary>
        public bool UseLocalLibrary { get; set; }
                
        /// <summary>
        /// Gets the failure description if this action has failed.
        /// </summary>
        public string FailureDescription { get; private set; }
        
        /// <summary>
        /// The cached project info instance used instead of reading from ProjectPath file on disc if exists.
        /// </summary>
        private MobileTransferProject.MobileTransferProject ProjectInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="MigrateMobileBundleProjectAction" /> class.
        /// </summary>
        /// <param name="appSession">The app session.</param>
        /// <param name="projectBundleFilePath">The project bundle file path.</param>
        public MigrateMobileBundleProjectAction(ApplicationSession appSession, string projectBundleFilePath) : base(appSession)
        {
            // A new import uses a local library unless the caller changes it before execution.
            UseLocalLibrary = true;
            ProjectPath = projectBundleFilePath;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MigrateMobileBundleProjectAction" /> class.
        /// </summary>
        /// <param name="appSession">The app session.</param>
        /// <param name="projectInfo">The project info of the project to migrate.</param>
        public MigrateMobileBundleProjectAction(ApplicationSession appSession, MobileTransferProject.MobileTransferProject projectInfo) : base(appSession)
        {
            UseLocalLibrary = true;
            ProjectInfo = projectInfo;
        }

        /// <summary>
        /// Defines the TransactionRequirement of the business action.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.RequireNew;

        /// <summary>
        /// When overridden in derived class, contains the action which meets the class goal.
        /// </summary>
        /// <param name="executeParameters">The execute parameters.</param>
        /// <returns>returns the newly migrated project session</returns>
        protected override ProjectSession InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            ProjectSession projectSession = null;
            IWorkClient asyncClient = null;

            // Progress reporting is available only for asynchronous work units; otherwise the
            // client stays null.
            if (executeParameters.WorkUnit is AsyncWorkUnit asyncWorkUnit)
            {
                asyncClient = asyncWorkUnit.AsyncClient;
            }

            Project project = null;
            // Reset so that a failure from an earlier run is not reported again.
            FailureDescription = null;
            UsingProjectInfo(transferProject =>
            {
                // The library and builder are disposed once processing ends, whether it succeeds
                // or throws.
                using (var contentLibrary = new TemporaryContentLibrary(100000))
                using (var builder = new MobileBundleProjectBuilder(Session, contentLibrary, transferProject))
                {
                    var processor = new MobileBundleProjectProcessor(Session, asyncClient, transferProject, builder);
                    project = processor.ProcessProject();
                    if (project == null)
                    {
                        // A processor failure with a description is reported through
                        // FailureDescription rather than thrown.
                        FailureDescription = processor.FailureDescription;
                    }
                }
            });

            // Project is also null if no project info could be opened; that case has no
            // description and throws below.
            if (project == null)
            {
                if (FailureDescription != null)
                {
                    // A described failure returns null, so callers must check FailureDescription
                    // when the result is null.
                    return null;
                }

                throw new InvalidDataException("failed to load project".NlsNeutral());
            }

            projectSession = Session.GetProjectSession(project);

            //Update project information
            var action = new UpdateProjectInfoAction(Session, projectSession);
            // Project info is refreshed inside the ambient transaction, so it commits or rolls
            // back with the import.
            action.Execute(WorkUnit.FromAmbientTransaction());

            return projectSession;
        }

        /// <summary>
        /// Uses the content of ProjectInfo if set. If not, then tries to read the project info from project file specified in project path.
        /// </summary>
        /// <param name="projectInfoAction">The project information action.</param>
        private void UsingProjectInfo(Action<MobileTransferProject.MobileTransferProject> projectInfoAction)
        {
            if (ProjectInfo == null)
            {
                // Opened lazily from the path, so the path constructor reads nothing from disk
                // until execution.
                ProjectInfo = MobileTransferProject.MobileTransferProject.On(ProjectPath);
            }

            if (ProjectInfo == null)
            {
                // An unreadable path skips the action, which makes the caller throw
                // InvalidDataException.
                return;
            }

            try
            {
                projectInfoAction(ProjectInfo);
            }
            finally
            {
                // The project info is always disposed after use, including one passed to the
                // constructor, so a second execution reuses a disposed instance.
                ProjectInfo.Dispose();
            }
        }

        /// <summary>
        /// Checks the rules.
        /// </summary>
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            CheckProjectBase();
        }

        /// <summary>
        /// Checks if project base is set and exists.
        /// </summary>
        private void CheckProjectBase()
        {
            // The import needs an existing base directory; a missing one is reported as a
            // validation error, not an exception.
            if (!Directory.Exists(Session.BaseDirectoryPath))
            {
                ValidationErrors.Add(new BaseDirectoryDoesNotExistError(Session.BaseDirectoryPath));
            }
        }
    }
}
