/*
 * Opens the model download manager as a floating window and keeps at most one of them open through
 * a static field shared by every instance of this service. The first request builds the manager,
 * subscribes to its main-window-closed event and opens it for the project session if there is one,
 * otherwise for the application session. Later requests only activate the manager that is already
 * open. When its window closes, the event handler clears the field, so the next request builds a
 * new manager.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.Services
{
    public class ModelDownloadManagerServiceImplementation : ModelDownloadManagerService
    {
        /// <summary>
        /// Static, so every session and service instance in the process sees the same open manager.
        /// </summary>
        private static ModelDownloadManager OpenManager;

        public ModelDownloadManagerServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        public ModelDownloadManagerServiceImplementation(ApplicationUiSession session) : base(session)
        {
        }

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            // Only the parameters object and UsedLanguages are required here. Service and
            // MachineLearningModels are used without a check.
            Contract.RequiresNotNull(parameters.UsedLanguages, nameof(parameters.UsedLanguages));
        }

        protected override void InternalExecute(Parameters parameters)
        {
            if (OpenManager is null)
            {
                ModelDownloadManager manager = new ModelDownloadManager(parameters.Service, parameters.MachineLearningModels, parameters.UsedLanguages);
                // The handler is subscribed before the manager is stored. Closing the window
                // clears OpenManager, and without this a closed manager would be activated again
                // instead of a new one being built.
                manager.MainWindowClosed += Manager_MainWindowClosing;
                OpenManager = manager;

                // A project session takes precedence when both sessions are available.
                if (ProjectSession != null)
                {
                    parameters.Service.OpenFloatingWindow(manager, ProjectSession);
                }
                else if (ApplicationSession != null)
                {
                    parameters.Service.OpenFloatingWindow(manager, ApplicationSession);
                }
            }
            else
            {
                // An existing manager is only brought forward, so the languages and models passed
                // in this call are not applied to it.
                OpenManager.Activate();
            }
        }

        private void Manager_MainWindowClosing()
        {
            OpenManager = null;
        }


        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.Specialist);
        }
    }
}
