/*
 * Runs a legacy project import as a business action in a new transaction and returns a session for
 * the built project. InternalExecute wires the reader to a LegacyProjectBuilder and a temporary
 * content library, reads the project, then refreshes the project info against the ambient
 * transaction. Cancellation and failure both return null, and failures are recorded in the public
 * fields. ReleaseResources frees the reader afterwards.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Legacy;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.ProjectReader;
using NLog;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import
{
    public class MigrateLegacyProjectAction : ApplicationBusinessAction<ProjectSession, NoExecuteParameters>
    {
        private readonly Logger Log = LogManager.GetCurrentClassLogger();
        private TemporaryContentLibrary TempLibrary;

        public LegacyProjectReader LegacyProjectReader { get; private set; }

        public bool Failed;
        public string FailureMessage = null;
        public string FailureStackTrace = null;

        public MigrateLegacyProjectAction(
            ApplicationSession appSession,
            LegacyProjectReader legacyProjectReader,
            TemporaryContentLibrary tempLibrary)
            : base(appSession)
        {
            Contract.RequiresNotNull(legacyProjectReader, "legacyProjectReader");
            LegacyProjectReader = legacyProjectReader;
            TempLibrary = tempLibrary;
        }

        protected override TransactionRequirementEnum TransactionRequirement =>
            TransactionRequirementEnum.RequireNew;

        protected override ProjectSession InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            IWorkClient workClient = null;
            // A work client is present only for async work units; otherwise the reader gets null.
            if (executeParameters.WorkUnit is AsyncWorkUnit asyncWorkUnit)
            {
                workClient = asyncWorkUnit.AsyncClient;
            }

            Model.CoreModel.Project project = null;

            // Uses the injected library or creates one; the using block disposes whichever is
            // used, including an injected one.
            using (var tempLibrary = TempLibrary ?? new TemporaryContentLibrary(100000))
            {
                using (var builder = new LegacyProjectBuilder(Session, tempLibrary, LegacyProjectReader.CurrentEncoding))
                {
                    try
                    {
                        // The reader must be given the builder before ReadProject, which builds
                        // through it.
                        LegacyProjectReader.UpdateForBuilding(workClient, builder);
                        project = LegacyProjectReader.ReadProject();
                        // Cancellation returns null without setting Failed, so callers can tell it
                        // apart from an error.
                        if (LegacyProjectReader.Canceled)
                            return null;
                    }
                    catch (Exception ex)
                    {
                        // Any exception ends the import: it is logged, recorded in the failure
                        // fields and turned into a null result rather than rethrown.
                        Log.Warn(ex, "Legacy import failed".NlsNeutral());
                        Failed = true;
                        FailureMessage = ex.Message;
                        FailureStackTrace = ex.StackTrace;
                        return null;
                    }
                }
            }

            if (project == null)
            {
                return null;
            }

            var projectSession = Session.GetProjectSession(project);

            var updateProjectInfoAction = new UpdateProjectInfoAction(Session, projectSession);
            // Runs against the ambient transaction rather than opening its own work unit.
            updateProjectInfoAction.Execute(Model.Core.WorkUnit.FromAmbientTransaction());

            return projectSession;
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            CheckProjectBase();
        }

        void CheckProjectBase()
        {
            // Adds a validation error rather than throwing when the session's base directory does
            // not exist.
            if (!Directory.Exists(Session.BaseDirectoryPath))
            {
                ValidationErrors.Add(new BaseDirectoryDoesNotExistError(Session.BaseDirectoryPath));
            }
        }

        public void ReleaseResources()
        {
            // Nulls the reader after release, so repeated calls do nothing.
            if (LegacyProjectReader != null)
            {
                LegacyProjectReader.ReleaseResources();
                LegacyProjectReader = null;
            }
        }
    }
}
